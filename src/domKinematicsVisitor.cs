namespace Veltelio.Postprocessor.Dom.Kinematics
{
  /// <summary>
  /// Walks a kinematic chain: the kinematics, each axis from the machine's base to the head, the
  /// head, then the end of the kinematics.
  /// </summary>
  public abstract class domKinematicsVisitor
  {
    public virtual bool VisitKinematicsStart(IKinematicsRO a_obj)
    {
      return true;
    }

    public virtual bool VisitAxisLinearStart(IAxisRO a_obj)
    {
      return true;
    }

    public virtual bool VisitAxisRotaryStart(IAxisRotaryRO a_obj)
    {
      return true;
    }

    public virtual bool VisitKinematicChainHeadStart(IKinematicChainHeadRO a_obj)
    {
      return true;
    }

    public virtual void VisitKinematicsEnd(IKinematicsRO a_obj)
    {
    }

    public void Visit(IKinematicsRO a_kinematics)
    {
      VisitKinematicsStart(a_kinematics);
      foreach (IAxisRO axis in a_kinematics.Axes)
      {
        if (axis is IAxisRotaryRO)
          VisitAxisRotaryStart((IAxisRotaryRO)axis);
        else
          VisitAxisLinearStart(axis);
      }
      VisitKinematicChainHeadStart(a_kinematics.Head);
      VisitKinematicsEnd(a_kinematics);
    }
  }
}
