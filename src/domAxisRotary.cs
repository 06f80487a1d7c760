/*
 * Same fields as domAxis; implementing IAxisRotaryRO is what makes the visitor and the checkers
 * treat it as rotary.
 */
using Veltelio.Postprocessor.Dom.Fundamental;

namespace Veltelio.Postprocessor.Dom.Kinematics
{
  /// <summary>
  /// Rotary machine axis.
  /// </summary>
  public class domAxisRotary : domAxis, IAxisRotaryRO
  {
    public domAxisRotary(string a_name, IPoint3D a_direction, double a_min, double a_home, double a_max)
      : base(a_name, a_direction, a_min, a_home, a_max)
    {
    }
  }
}
