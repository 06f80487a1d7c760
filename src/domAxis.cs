/*
 * Holds a linear axis's name, direction and limits exactly as given, with no check that minimum,
 * home and maximum are in order; ToString gives only the name, not the limits.
 */
using Veltelio.Postprocessor.Dom.Fundamental;

namespace Veltelio.Postprocessor.Dom.Kinematics
{
  /// <summary>
  /// Linear machine axis; it prints as its name.
  /// </summary>
  public class domAxis : IAxisRO
  {
    public domAxis(string a_name, IPoint3D a_direction, double a_min, double a_home, double a_max)
    {
      Name = a_name;
      Direction = a_direction;
      MinValue = a_min;
      Home = a_home;
      MaxValue = a_max;
    }

    public string Name { get; set; }
    public IPoint3D Direction { get; set; }
    public double MinValue { get; set; }
    public double Home { get; set; }
    public double MaxValue { get; set; }

    public override string ToString()
    {
      return Name;
    }
  }
}
