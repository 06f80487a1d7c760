/*
 * Describes a five-axis mill whose Z home of 250 lies above its maximum of 200, walks it with the
 * kinematics checker if the check is switched on, and writes an HTML report with every section
 * switched on. The report is built in one chapter in a set order: the document start, a contents
 * list, a counter refresh, the headed axes and warnings tables, then the document end. The output
 * goes to the path in the first argument, which must be given.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Veltelio.Postprocessor.Dom.Fundamental;
using Veltelio.Postprocessor.Dom.Kinematics;
using Veltelio.Postprocessor.Dom.UILogic;

namespace Veltelio.Postprocessor.Example
{
  /// <summary>
  /// Checks a five-axis kinematics whose Z home lies above its maximum and writes its report to
  /// the file named by the first argument.
  /// </summary>
  public class Program
  {
    public static void Main(string[] a_args)
    {
      Dictionary<eReportSettings, uilReportContextItem> settings = new Dictionary<eReportSettings, uilReportContextItem>();
      foreach (eReportSettings setting in Enum.GetValues(typeof(eReportSettings)))
        settings[setting] = new uilReportContextItem(setting, true);
      uilCheckContextItem check = new uilCheckContextItem(eCheckSettings.Kinematics, true);

      // Chain order runs from base to head: three perpendicular linear axes, then C, then A. A is
      // last and perpendicular to the head direction (0, 0, 1), so no rotary warning arises and
      // the Z home is the fault left for the warnings table.
      domAxis[] axes = {
        new domAxis("X", new domPoint3D(1, 0, 0), -400, 0, 400),
        new domAxis("Y", new domPoint3D(0, 1, 0), -300, 0, 300),
        new domAxis("Z", new domPoint3D(0, 0, 1), -200, 250, 200),
        new domAxisRotary("C", new domPoint3D(0, 0, 1), -360, 0, 360),
        new domAxisRotary("A", new domPoint3D(1, 0, 0), -110, 0, 110) };
      uilKinematicsChecker checker = new uilKinematicsChecker();
      if (check.Value)
        checker.Visit(new domKinematics(new domKinematicChainHead(new domAttachPoint(new domPoint3D(0, 0, 1))), new domPoint3D(1, 0, 0), axes));

      uilHTMLWriter writer = new uilHTMLWriter(settings);
      writer.Chapter = new uilChapter();
      writer.AppendDocumentStart("Five-axis mill");
      writer.Append("<ul>");
      writer.AddContentsTitle(eReportSettings.Kinematics, 1);
      writer.AddContentsLine(eReportSettings.Axes, 2);
      writer.AddContentsLine(eReportSettings.Warnings, 2);
      // AddContentsTitle opens a nested list under its line, so this closes that list, its item
      // and the outer list.
      writer.AppendLine("</ul></li></ul>");
      // Restarts the numbering after the contents so the headings below get the same numbers and
      // ids that the contents links point at.
      writer.RefreshChaptersCounter();

      writer.AddFirstTitle(settings[eReportSettings.Kinematics].Name);
      writer.AddSecondTitle(settings[eReportSettings.Axes].Name);
      writer.BeginTable();
      writer.AddRow(new string[] { "Axis", "Min", "Home", "Max" }, true);
      foreach (domAxis axis in axes)
        writer.AddRow(new string[] { axis.Name, axis.MinValue.ToString(), axis.Home.ToString(), axis.MaxValue.ToString() });
      writer.EndTable();
      writer.AddSecondTitle(settings[eReportSettings.Warnings].Name);
      writer.BeginTable();
      writer.AddRow(new string[] { check.Name, check.Value ? "on" : "off" }, true);
      foreach (uilMessage warning in checker.Warnings)
        writer.AddRow(warning.Code, warning.Text);
      writer.EndTable();
      writer.AppendDocumentEnd();
      File.WriteAllText(a_args[0], writer.Chapter.Output);
    }
  }
}
