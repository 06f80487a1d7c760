using Veltelio.Postprocessor.Dom.Fundamental;

namespace Veltelio.Postprocessor.Dom.UILogic
{
  /// <summary>
  /// Checks that can be switched on or off.
  /// </summary>
  public enum eCheckSettings
  {
    [DescriptionLocalised("s71574020")]
    Kinematics
  }
}
