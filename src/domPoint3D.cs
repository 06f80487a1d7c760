namespace Veltelio.Postprocessor.Dom.Fundamental
{
  /// <summary>
  /// Point or vector in space.
  /// </summary>
  public class domPoint3D : IPoint3D
  {
    public domPoint3D(double a_x, double a_y, double a_z)
    {
      X = a_x;
      Y = a_y;
      Z = a_z;
    }

    public double X { get; set; }
    public double Y { get; set; }
    public double Z { get; set; }
  }
}
