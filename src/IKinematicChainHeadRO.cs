namespace Veltelio.Postprocessor.Dom.Kinematics
{
  /// <summary>
  /// Read-only head at the end of the kinematic chain.
  /// </summary>
  public interface IKinematicChainHeadRO
  {
    IAttachPointRO AttachPoint { get; }
  }
}
