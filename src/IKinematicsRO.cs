using System.Collections.Generic;
using Veltelio.Postprocessor.Dom.Fundamental;

namespace Veltelio.Postprocessor.Dom.Kinematics
{
  /// <summary>
  /// Read-only kinematic chain: the axes in order from the machine's base to the head, the head,
  /// and the tool's reference direction.
  /// </summary>
  public interface IKinematicsRO
  {
    IList<IAxisRO> Axes { get; }
    IKinematicChainHeadRO Head { get; }
    IPoint3D Orientation { get; }
  }
}
