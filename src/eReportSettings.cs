using Veltelio.Postprocessor.Dom.Fundamental;

namespace Veltelio.Postprocessor.Dom.UILogic
{
  /// <summary>
  /// Report sections that can be switched on or off; Axes and Warnings stand under Kinematics.
  /// </summary>
  public enum eReportSettings
  {
    [DescriptionLocalised("s71574010")]
    Kinematics,
    [DescriptionLocalised("s71574011")]
    Axes,
    [DescriptionLocalised("s71574012")]
    Warnings
  }
}
