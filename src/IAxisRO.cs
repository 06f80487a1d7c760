using Veltelio.Postprocessor.Dom.Fundamental;

namespace Veltelio.Postprocessor.Dom.Kinematics
{
  /// <summary>
  /// Read-only machine axis: its direction and its limits around the home position.
  /// </summary>
  public interface IAxisRO
  {
    IPoint3D Direction { get; }
    double MinValue { get; }
    double Home { get; }
    double MaxValue { get; }
  }
}
