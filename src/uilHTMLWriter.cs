/*
 * Builds an HTML report as one string by appending every fragment to the Output of the current
 * Chapter. Three counters track chapter numbering at levels 1 to 3. The heading methods write ids
 * such as lv2_1_3, and the contents methods build links such as #lv2_1_3 from the same counters.
 * Links and ids therefore line up only when both passes start from the same counter values and
 * visit sections in the same order; RefreshChaptersCounter sets the counters back to zero. The
 * settings map decides which level-2 contents entries are written.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Veltelio.Postprocessor.Dom.Fundamental;

namespace Veltelio.Postprocessor.Dom.UILogic
{
  public class uilHTMLWriter
  {
    /// <summary>
    /// Chapter numbers for levels 1, 2 and 3, all zero on construction; each title or contents
    /// method advances one of them and reads all three to build ids and numbers.
    /// </summary>
    protected int m_iChapterLv1;
    protected int m_iChapterLv2;
    protected int m_iChapterLv3;
    /// <summary>
    /// Report settings keyed by enum; AddContentsLine uses it to drop entries whose setting is
    /// present but switched off.
    /// </summary>
    protected Dictionary<eReportSettings, uilReportContextItem> m_settings;
    /// <summary>
    /// Receives every append; it stays null until Chapter is set, so appending before that throws
    /// NullReferenceException.
    /// </summary>
    protected uilChapter m_chapter;

    public uilHTMLWriter(Dictionary<eReportSettings, uilReportContextItem> a_settings)
    {
      m_iChapterLv1 = 0;
      m_iChapterLv2 = 0;
      m_iChapterLv3 = 0;
      m_settings = a_settings;
    }

    public uilChapter Chapter
    {
      get { return m_chapter; }
      set { m_chapter = value; }
    }


    /// <summary>
    /// Inserts a_html verbatim, with no newline added.
    /// </summary>
    public void Append(string a_html)
    {
      m_chapter.Output += a_html;
    }

    /// <summary>
    /// Emits a visible &lt;br/&gt; line break, unlike the overload below, which adds only a source
    /// newline.
    /// </summary>
    public void AppendLine()
    {
      m_chapter.Output += "<br/>" + Environment.NewLine;
    }

    public void AppendLine(string a_text)
    {
      m_chapter.Output += a_text + Environment.NewLine;
    }

    /// <summary>
    /// Example: with counters 2,1,0 this writes &lt;h5 id="lv2_1_1"&gt;2.1.1. text&lt;/h5&gt;.
    /// </summary>
    public void AddThirdTitle(string a_text)
    {
      m_iChapterLv3++;
      AppendLine("<h5 id=\"lv" + m_iChapterLv1.ToString() + "_" + m_iChapterLv2.ToString() + "_" + m_iChapterLv3.ToString() + "\">" + m_iChapterLv1.ToString() + "." + m_iChapterLv2.ToString() + "." + m_iChapterLv3.ToString() + ". " + a_text + "</h5>");
    }

    /// <summary>
    /// Writes a table header row spanning a_iColumns cells instead of a heading, with id lv{1}_{2}
    /// after advancing level 2; level 3 is left as it is.
    /// </summary>
    public void AddCommandCategoryTitle(string a_sText, int a_iColumns)
    {
      m_iChapterLv2++;
      AppendLine("<tr class=\"th2\" id=\"lv" + m_iChapterLv1.ToString() + "_" + m_iChapterLv2.ToString() + "\"><th colspan=\"" + a_iColumns.ToString() + "\"><div>" + a_sText + "</div></th></tr>");
    }

    /// <summary>
    /// Starts a new level-2 section; level 3 restarts, so the next AddThirdTitle yields .1.
    /// </summary>
    public void AddSecondTitle(string a_text)
    {
      m_iChapterLv3 = 0;
      m_iChapterLv2++;
      AppendLine("<h4 id=\"lv" + m_iChapterLv1.ToString() + "_" + m_iChapterLv2.ToString() + "\">" + m_iChapterLv1.ToString() + "." + m_iChapterLv2.ToString() + ". " + a_text + "</h4>");
    }

    /// <summary>
    /// Example: after 1.2.3, this writes "2." with id lv2 and resets the lower levels, so the next
    /// AddSecondTitle gives 2.1.
    /// </summary>
    public void AddFirstTitle(string a_text)
    {
      m_iChapterLv1++;
      m_iChapterLv2 = m_iChapterLv3 = 0;
      AppendLine("<h3 id=\"lv" + m_iChapterLv1.ToString() + "\">" + m_iChapterLv1.ToString() + ". " + a_text + "</h3>");
    }

    public void AddRow(string[] a_list)
    {
      BeginRow();
      foreach (string str in a_list)
        AddCell(str);
      EndRow();
    }

    public void AddRow(string a_text1, string a_text2)
    {
      BeginRow();
      AddCell(a_text1);
      AddCell(a_text2);
      EndRow();
    }

    public void AddRow(string a_text1, string a_text2, string a_text3)
    {
      BeginRow();
      AddCell(a_text1);
      AddCell(a_text2);
      AddCell(a_text3);
      EndRow();
    }

    /// <summary>
    /// With a_title set, every entry becomes a th header cell; otherwise it behaves exactly like
    /// AddRow(a_list).
    /// </summary>
    public void AddRow(string[] a_list, bool a_title)
    {
      if (a_title)
      {
        BeginRow();
        foreach (string str in a_list)
          AddTitleCell(str);
        EndRow();
      }
      else
        AddRow(a_list);
    }

    public void BeginTable()
    {
      AppendLine("<table>");
    }

    /// <summary>
    /// Ends with a &lt;br/&gt; line after the closing table tag.
    /// </summary>
    public void EndTable()
    {
      AppendLine("</table>");
      AppendLine();
    }

    public void BeginRow()
    {
      Append("<tr>");
    }

    /// <summary>
    /// Inline mouse handlers change the row background on hover and set it to #f0f0FF when the
    /// mouse leaves.
    /// </summary>
    public void BeginHighlitedRow()
    {
      Append("<tr onmouseover=\"this.style.background='#E8E8F5'\" onmouseout=\"this.style.background='#f0f0FF'\">");
    }

    public void EndRow()
    {
      AppendLine("</tr>");
    }

    /// <summary>
    /// Null or empty text yields a cell holding a non-breaking space, so the cell is never empty.
    /// </summary>
    public void AddCell(string a_text)
    {
      Append(string.IsNullOrEmpty(a_text) ? "<td>&nbsp;</td>" : "<td>" + Text2Html(a_text) + "</td>");
    }

    /// <summary>
    /// Turns each \n into &lt;br/&gt; while keeping the newline in the source; all other characters
    /// pass through unchanged.
    /// </summary>
    private string Text2Html(string a_text)
    {
      if (string.IsNullOrEmpty(a_text))
        return "&nbsp;";
      else
        return a_text.Replace("\n", "<br/>\n");
    }

    /// <summary>
    /// Counts of 1 or less fall back to a plain cell without colspan.
    /// </summary>
    public void AddCellHSpan(string a_text, int a_count)
    {
      if (a_count > 1)
        Append("<td colspan=\"" + a_count.ToString() + "\">" + Text2Html(a_text) + "</td>");
      else
        AddCell(a_text);
    }

    /// <summary>
    /// Counts of 1 or less fall back to a plain cell without rowspan.
    /// </summary>
    public void AddCellVSpan(string a_text, int a_count)
    {
      if (a_count > 1)
        Append("<td rowspan=\"" + a_count.ToString() + "\">" + Text2Html(a_text) + "</td>");
      else
        AddCell(a_text);
    }

    public void AddTitleCell(string a_text)
    {
      Append("<th>" + Text2Html(a_text) + "</th>");
    }

    public void AddTitleCellHSpan(string a_text, int a_count)
    {
      if (a_count > 1)
        Append("<th colspan=" + a_count.ToString() + ">" + Text2Html(a_text) + "</th>");
      else
        AddTitleCell(a_text);
    }

    public void AddTitleCellVSpan(string a_text, int a_count)
    {
      if (a_count > 1)
        Append("<th rowspan=" + a_count.ToString() + ">" + Text2Html(a_text) + "</th>");
      else
        AddTitleCell(a_text);
    }

    /// <summary>
    /// Returns "0" for null or empty text, otherwise the text itself.
    /// </summary>
    public string convert(string a_text)
    {
      string str = "0";
      if (!string.IsNullOrEmpty(a_text))
        str = a_text;
      return str;
    }

    /// <summary>
    /// Zeroes all three counters, so the next title or contents pass numbers from 1 again.
    /// </summary>
    public void RefreshChaptersCounter()
    {
      m_iChapterLv1 = 0;
      m_iChapterLv2 = 0;
      m_iChapterLv3 = 0;
    }

    /// <summary>
    /// Writes one &lt;li&gt; that holds the number prefix followed by a link.
    /// </summary>
    public void AddContentsText(string a_address, string a_text, string a_number)
    {
      Append("<li>" + a_number);
      AddLink(a_address, a_text);
      AppendLine("</li>");
    }

    /// <summary>
    /// Skips the entry only when the setting is present and false; ids missing from m_settings are
    /// still listed. A skipped entry leaves the counters alone, so numbering stays consecutive. Any
    /// level other than 2 is treated as level 3. Example: with counters 2,1, level 2 sets Lv2 to 2
    /// and writes #lv2_2 with number "2.2. ", and a following level-3 call writes #lv2_2_1 with
    /// "2.2.1. ".
    /// </summary>
    public void AddContentsLine(eReportSettings a_id, int a_level)
    {
      if (m_settings.ContainsKey(a_id) && !m_settings[a_id].Value)
        return;
      string sAddress;
      string sNumber;
      if (a_level == 2)
      {
        m_iChapterLv2++;
        m_iChapterLv3 = 0;
        sAddress = "";
        sNumber = ". ";
      }
      else
      {
        m_iChapterLv3++;
        sAddress = "_" + m_iChapterLv3.ToString();
        sNumber = "." + m_iChapterLv3.ToString() + ". ";
      }
      AddContentsText("#lv" + m_iChapterLv1.ToString() + "_" + m_iChapterLv2.ToString() + sAddress, domEnumConverterBase<DescriptionLocalisedAttribute>.GetString(typeof(eReportSettings), a_id), m_iChapterLv1.ToString() + "." + m_iChapterLv2.ToString() + sNumber);
    }

    /// <summary>
    /// Level-3 entry with free title text; it does not consult m_settings.
    /// </summary>
    public void AddContentsLine(string a_sTitle)
    {
      m_iChapterLv3++;
      AddContentsText("#lv" + m_iChapterLv1.ToString() + "_" + m_iChapterLv2.ToString() + "_" + m_iChapterLv3.ToString(), a_sTitle, m_iChapterLv1.ToString() + "." + m_iChapterLv2.ToString() + "." + m_iChapterLv3.ToString() + ". ");
    }

    /// <summary>
    /// Level 1 advances Lv1 and zeroes Lv2; any other level advances Lv2 and zeroes Lv3. Unlike
    /// AddContentsLine, this method ignores m_settings.
    /// </summary>
    public void AddContentsTitle(eReportSettings a_id, int a_level)
    {
      string sAddress;
      string sNumber;
      if (a_level == 1)
      {
        m_iChapterLv1++;
        m_iChapterLv2 = 0;
        sAddress = "";
        sNumber = ". ";
      }
      else
      {
        m_iChapterLv2++;
        m_iChapterLv3 = 0;
        sAddress = "_" + m_iChapterLv2.ToString();
        sNumber = "." + m_iChapterLv2.ToString() + ". ";
      }
      Append("<li>" + m_iChapterLv1.ToString() + sNumber);
      AddLink("#lv" + m_iChapterLv1.ToString() + sAddress, domEnumConverterBase<DescriptionLocalisedAttribute>.GetString(typeof(eReportSettings), a_id));
      // The <li> and the nested <ul> opened here are left open, so their closing tags have to be
      // appended separately.
      AppendLine("<ul>");
    }

    /// <summary>
    /// Address and text are inserted exactly as given.
    /// </summary>
    public void AddLink(string a_address, string a_text)
    {
      Append("<a href=\"" + a_address + "\">" + a_text + "</a>");
    }

    public void AppendDocumentEnd()
    {
      AppendLine("</body>");
      AppendLine("</html>");
    }

    /// <summary>
    /// Clears the chapter's Output first, so the document begins fresh; Chapter must already be
    /// set.
    /// </summary>
    public void AppendDocumentStart(string a_sName)
    {
      m_chapter.Output = string.Empty;

      AppendLine("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Strict//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd\">");
      AppendLine("<html xmlns=\"http://www.w3.org/1999/xhtml\" xml:lang=\"en\" lang=\"en\">");
      AppendLine("<head><title>" + CommonResources.Properties.Strings.s71133049 + ": " + a_sName + "</title>");
      AppendLine("<meta http-equiv='Content-Type' content='text/html; charset=utf-8' />");
      AppendLine("<style type='text/css'>");
      // The stylesheet resource is appended as is, with no trailing newline.
      m_chapter.Output += Properties.Resources.reportStyles;
      AppendLine("</style>");
      AppendLine("</head>");
      AppendLine("<body>");
      AppendLine("<h2>" + CommonResources.Properties.Strings.s71133049 + "</h2>");
      AppendLine("<h4>" + CommonResources.Properties.Strings.s71133064 + ": " + a_sName + "</h4>");
    }
  }
}
