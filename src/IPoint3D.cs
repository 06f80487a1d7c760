namespace Veltelio.Postprocessor.Dom.Fundamental
{
  /// <summary>
  /// Read-only point or vector in space.
  /// </summary>
  public interface IPoint3D
  {
    double X { get; }
    double Y { get; }
    double Z { get; }
  }
}
