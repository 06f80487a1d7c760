/*
 * Bundles head, orientation and axes into the chain that a visitor walks.
 */
using System.Collections.Generic;
using Veltelio.Postprocessor.Dom.Fundamental;

namespace Veltelio.Postprocessor.Dom.Kinematics
{
  /// <summary>
  /// Kinematic chain of a machine.
  /// </summary>
  public class domKinematics : IKinematicsRO
  {
    public domKinematics(IKinematicChainHeadRO a_head, IPoint3D a_orientation, params IAxisRO[] a_axes)
    {
      Head = a_head;
      Orientation = a_orientation;
      // Copies the axes into a new list in the given order, which the checks read as base-to-head
      // order.
      Axes = new List<IAxisRO>(a_axes);
    }

    public IList<IAxisRO> Axes { get; set; }
    public IKinematicChainHeadRO Head { get; set; }
    public IPoint3D Orientation { get; set; }
  }
}
