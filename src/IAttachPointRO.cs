using Veltelio.Postprocessor.Dom.Fundamental;

namespace Veltelio.Postprocessor.Dom.Kinematics
{
  /// <summary>
  /// Read-only point where the tool is attached; Direction is the tool's direction.
  /// </summary>
  public interface IAttachPointRO
  {
    IPoint3D Direction { get; }
  }
}
