/*
 * Tests the HTML writer by comparing its chapter output with exact strings. Each test gets a fresh
 * writer from a helper whose settings hold only the Axes section, switched on or off. The tests
 * cover the document frame, heading numbers by level, the contents links and their matching
 * heading ids, and table markup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Veltelio.Postprocessor.CommonResources.Properties;
using Veltelio.Postprocessor.Dom.UILogic;
using Xunit;

namespace Veltelio.Postprocessor.Dom.UILogic.Tests
{
  public class uilHTMLWriterTests
  {
    private static uilHTMLWriter Writer(bool a_axes)
    {
      Dictionary<eReportSettings, uilReportContextItem> settings = new Dictionary<eReportSettings, uilReportContextItem>();
      // Kinematics and Warnings get no entry, yet the contents test shows they are still written;
      // only Axes, present but off, is skipped.
      settings[eReportSettings.Axes] = new uilReportContextItem(eReportSettings.Axes, a_axes);
      uilHTMLWriter writer = new uilHTMLWriter(settings);
      writer.Chapter = new uilChapter();
      return writer;
    }

    [Fact]
    public void DocumentFrameHoldsTitlesNameAndStylesheet()
    {
      uilHTMLWriter writer = Writer(true);
      // Seeded so the test shows that AppendDocumentStart replaces earlier output, since the
      // result must start with the doctype.
      writer.Chapter.Output = "old";
      writer.AppendDocumentStart("Mill 5");
      writer.AppendDocumentEnd();
      string html = writer.Chapter.Output;
      Assert.StartsWith("<!DOCTYPE html", html);
      Assert.Contains("<title>" + Strings.s71133049 + ": Mill 5</title>", html);
      Assert.Contains("<style type='text/css'>" + Environment.NewLine + Properties.Resources.reportStyles + "</style>", html);
      Assert.Contains("<h2>" + Strings.s71133049 + "</h2>", html);
      Assert.Contains("<h4>" + Strings.s71133064 + ": Mill 5</h4>", html);
      Assert.EndsWith("</body>" + Environment.NewLine + "</html>" + Environment.NewLine, html);
    }

    [Fact]
    public void HeadingsNumberByLevel()
    {
      uilHTMLWriter writer = Writer(true);
      writer.AddFirstTitle("A");
      writer.AddSecondTitle("B");
      writer.AddThirdTitle("C");
      // A category title at level 2 writes a table row with id lv1_2 but keeps the third-level
      // count. So E follows C's 1 as 1.2.2, while the first title H restarts its lower levels at
      // 2.1.
      writer.AddCommandCategoryTitle("D", 2);
      writer.AddThirdTitle("E");
      writer.AddFirstTitle("H");
      writer.AddSecondTitle("I");
      string[] expected = {
        "<h3 id=\"lv1\">1. A</h3>",
        "<h4 id=\"lv1_1\">1.1. B</h4>",
        "<h5 id=\"lv1_1_1\">1.1.1. C</h5>",
        "<tr class=\"th2\" id=\"lv1_2\"><th colspan=\"2\"><div>D</div></th></tr>",
        "<h5 id=\"lv1_2_2\">1.2.2. E</h5>",
        "<h3 id=\"lv2\">2. H</h3>",
        "<h4 id=\"lv2_1\">2.1. I</h4>",
        "" };
      Assert.Equal(string.Join(Environment.NewLine, expected), writer.Chapter.Output);
    }

    [Fact]
    public void ContentsLinksPointAtTheirHeadingsAndSkipSwitchedOffLines()
    {
      uilHTMLWriter writer = Writer(false);
      writer.AddContentsTitle(eReportSettings.Kinematics, 1);
      writer.AddContentsLine(eReportSettings.Axes, 2);
      // The switched-off Axes line takes no number, so these ten lines become 1.1 to 1.10 and the
      // next title becomes 1.11.
      for (int i = 0; i < 10; i++)
        writer.AddContentsLine(eReportSettings.Warnings, 2);
      writer.AddContentsTitle(eReportSettings.Warnings, 2);
      writer.AddContentsLine("Free");
      writer.AppendLine("</ul></li>");
      string contents = writer.Chapter.Output;
      // Restarts numbering so the headings repeat the contents' numbers. There are 13 links (one
      // title, ten lines, one title, one free line) and 13 headings (one first, eleven second, one
      // third), matched in order.
      writer.RefreshChaptersCounter();
      writer.AddFirstTitle("Kinematics");
      for (int i = 0; i < 11; i++)
        writer.AddSecondTitle("Warnings");
      writer.AddThirdTitle("Free");

      Assert.DoesNotContain(Strings.s71574011, contents);
      Assert.Contains("<li>1.1. <a href=\"#lv1_1\">" + Strings.s71574012 + "</a></li>", contents);
      Assert.Contains("<li>1.11. <a href=\"#lv1_11\">" + Strings.s71574012 + "</a><ul>", contents);
      Assert.Contains("<li>1.11.1. <a href=\"#lv1_11_1\">Free</a></li>", contents);
      string[] links = Regex.Matches(writer.Chapter.Output, "href=\"#(\\w+)\"").Select(m => m.Groups[1].Value).ToArray();
      string[] ids = Regex.Matches(writer.Chapter.Output, "id=\"(\\w+)\"").Select(m => m.Groups[1].Value).ToArray();
      Assert.Equal(13, ids.Distinct().Count());
      Assert.Equal(ids, links);
    }

    [Fact]
    public void TablesWriteRowsCellsAndSpans()
    {
      uilHTMLWriter writer = Writer(true);
      writer.BeginTable();
      writer.AddRow(new string[] { "Axis", "Home" }, true);
      // Empty and null cells come out as a non-breaking space; a newline gets a line break
      // inserted before it.
      writer.AddRow(new string[] { "X", "" }, false);
      writer.AddRow("a", "b\nc");
      writer.AddRow("a", null, "c");
      writer.BeginHighlitedRow();
      // A span of 1 writes no colspan, and a title cell writes its colspan unquoted.
      writer.AddCellHSpan("h", 2);
      writer.AddCellVSpan("v", 3);
      writer.AddCellHSpan("", 1);
      writer.AddTitleCellHSpan("t", 2);
      writer.AddTitleCellVSpan("u", 1);
      writer.EndRow();
      // EndTable adds a line break after the table.
      writer.EndTable();
      string[] expected = {
        "<table>",
        "<tr><th>Axis</th><th>Home</th></tr>",
        "<tr><td>X</td><td>&nbsp;</td></tr>",
        "<tr><td>a</td><td>b<br/>\nc</td></tr>",
        "<tr><td>a</td><td>&nbsp;</td><td>c</td></tr>",
        "<tr onmouseover=\"this.style.background='#E8E8F5'\" onmouseout=\"this.style.background='#f0f0FF'\">"
          + "<td colspan=\"2\">h</td><td rowspan=\"3\">v</td><td>&nbsp;</td><th colspan=2>t</th><th>u</th></tr>",
        "</table>",
        "<br/>",
        "" };
      Assert.Equal(string.Join(Environment.NewLine, expected), writer.Chapter.Output);
      // convert turns an empty string into "0" and passes other text through.
      Assert.Equal("0", writer.convert(""));
      Assert.Equal("7", writer.convert("7"));
    }

    [Fact]
    public void ContextItemsAreNamedAfterTheirSetting()
    {
      Assert.Equal(Strings.s71574010, new uilReportContextItem(eReportSettings.Kinematics, true).Name);
      Assert.Equal(Strings.s71574020, new uilCheckContextItem(eCheckSettings.Kinematics, false).Name);
    }
  }
}
