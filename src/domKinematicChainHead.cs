namespace Veltelio.Postprocessor.Dom.Kinematics
{
  /// <summary>
  /// Head at the end of the kinematic chain.
  /// </summary>
  public class domKinematicChainHead : IKinematicChainHeadRO
  {
    public domKinematicChainHead(IAttachPointRO a_attachPoint)
    {
      AttachPoint = a_attachPoint;
    }

    public IAttachPointRO AttachPoint { get; set; }
  }
}
