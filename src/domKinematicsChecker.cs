using System;
using System.Collections.Generic;
using Veltelio.Postprocessor.Dom.Fundamental;

namespace Veltelio.Postprocessor.Dom.Kinematics
{
  /// <summary>
  /// Rules for a sound kinematic chain, over the axes and the head direction that a walk loads.
  /// Directions are compared as normalised vectors with a small tolerance.
  /// </summary>
  public class domKinematicsChecker : domKinematicsVisitor
  {
    private const double c_tolerance = 1e-6;
    protected IPoint3D m_headVector;
    // Linear and rotary axes in chain order, from the machine's base to the head.
    private List<IAxisRO> m_axes = new List<IAxisRO>();

    private static double Length(IPoint3D a_p)
    {
      return Math.Sqrt(a_p.X * a_p.X + a_p.Y * a_p.Y + a_p.Z * a_p.Z);
    }

    private static double Cosine(IPoint3D a_p1, IPoint3D a_p2)
    {
      return Math.Abs(a_p1.X * a_p2.X + a_p1.Y * a_p2.Y + a_p1.Z * a_p2.Z) / (Length(a_p1) * Length(a_p2));
    }

    private static bool IsPerpendicular(IPoint3D a_p1, IPoint3D a_p2)
    {
      return Cosine(a_p1, a_p2) < c_tolerance;
    }

    private List<IAxisRO> LinearAxes
    {
      get { return m_axes.FindAll(delegate(IAxisRO a_axis) { return !(a_axis is IAxisRotaryRO); }); }
    }

    protected bool CheckDirection(IPoint3D a_direction)
    {
      return Length(a_direction) >= c_tolerance;
    }

    protected bool CheckLimitMin(double a_min, double a_home)
    {
      return a_home >= a_min;
    }

    protected bool CheckLimitMax(double a_max, double a_home)
    {
      return a_home <= a_max;
    }

    protected void LoadLinearAxes(IAxisRO a_axis)
    {
      m_axes.Add(a_axis);
    }

    protected void LoadRotaryAxes(IAxisRotaryRO a_axis)
    {
      m_axes.Add(a_axis);
    }

    /// <summary>
    /// The rotary axis nearest the head: the last axis of the chain when it is rotary, else null.
    /// </summary>
    protected IAxisRotaryRO LastHeadRotaryAxis
    {
      get { return m_axes.Count > 0 ? m_axes[m_axes.Count - 1] as IAxisRotaryRO : null; }
    }

    protected bool IsOrientationZero(IKinematicsRO a_kinematics)
    {
      return !CheckDirection(a_kinematics.Orientation);
    }

    protected bool IsOrientationOrthogonalToDirection(IKinematicsRO a_kinematics)
    {
      return IsPerpendicular(a_kinematics.Orientation, m_headVector);
    }

    /// <summary>
    /// 1 for fewer than three linear axes, 2 for more than three, 3 for three that are not
    /// mutually perpendicular, else 0.
    /// </summary>
    protected int CheckLinearAxes()
    {
      List<IAxisRO> linear = LinearAxes;
      if (linear.Count < 3)
        return 1;
      if (linear.Count > 3)
        return 2;
      if (!IsPerpendicular(linear[0].Direction, linear[1].Direction) || !IsPerpendicular(linear[0].Direction, linear[2].Direction)
        || !IsPerpendicular(linear[1].Direction, linear[2].Direction))
        return 3;
      return 0;
    }

    /// <summary>
    /// False when a rotary axis stands between two linear axes of the chain.
    /// </summary>
    protected bool CheckAxesOrder(IKinematicsRO a_kinematics)
    {
      bool bLinear = false;
      bool bRotaryAfterLinear = false;
      foreach (IAxisRO axis in a_kinematics.Axes)
      {
        if (axis is IAxisRotaryRO)
          bRotaryAfterLinear = bLinear;
        else if (bRotaryAfterLinear)
          return false;
        else
          bLinear = true;
      }
      return true;
    }

    /// <summary>
    /// 3 for more than two rotary axes; else 1 when the head rotary axis is parallel to the head's
    /// direction, 2 when it is neither parallel nor perpendicular to it; else 0.
    /// </summary>
    protected int CheckRotaryAxes()
    {
      if (m_axes.Count - LinearAxes.Count > 2)
        return 3;
      if (LastHeadRotaryAxis == null)
        return 0;
      double cosine = Cosine(LastHeadRotaryAxis.Direction, m_headVector);
      if (cosine > 1 - c_tolerance)
        return 1;
      if (cosine >= c_tolerance)
        return 2;
      return 0;
    }

    protected void Clean()
    {
      m_axes.Clear();
      m_headVector = null;
    }
  }
}
