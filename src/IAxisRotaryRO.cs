namespace Veltelio.Postprocessor.Dom.Kinematics
{
  /// <summary>
  /// Read-only rotary axis; its direction is the axis of rotation.
  /// </summary>
  public interface IAxisRotaryRO : IAxisRO
  {
  }
}
