using Veltelio.Postprocessor.Dom.Fundamental;

namespace Veltelio.Postprocessor.Dom.Kinematics
{
  /// <summary>
  /// Point where the tool is attached.
  /// </summary>
  public class domAttachPoint : IAttachPointRO
  {
    public domAttachPoint(IPoint3D a_direction)
    {
      Direction = a_direction;
    }

    public IPoint3D Direction { get; set; }
  }
}
