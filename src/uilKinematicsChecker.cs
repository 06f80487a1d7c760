/*
 * Checks a kinematics model while the base visitor walks it, and collects localised warning
 * messages in Warnings. VisitKinematicsStart clears the list after the base setup. The head
 * direction is checked, and each linear or rotary axis is checked for direction and for home
 * position against its limits before being handed to the base class. VisitKinematicsEnd turns the
 * base class's whole-model checks into message codes and finally calls Clean.
 */
using Veltelio.Postprocessor.Dom.Kinematics;
using System.Collections.Generic;
using Veltelio.Postprocessor.CommonResources.Properties;

namespace Veltelio.Postprocessor.Dom.UILogic
{
  public class uilKinematicsChecker : domKinematicsChecker
  {
    /// <summary>
    /// Warnings returns this same instance, which is cleared in place at each new traversal, so a
    /// held reference sees its contents replaced.
    /// </summary>
    private List<uilMessage> m_warnings = new List<uilMessage>();

    public List<uilMessage> Warnings { get { return m_warnings; } }

    private void CheckDirection(Fundamental.IPoint3D a_direction, object a_reference)
    {
      if (!CheckDirection(a_direction))
        m_warnings.Add(uilMessageList.GetMessage("D1001", a_reference));
    }

    /// <summary>
    /// Min and max are checked independently, so one axis can add both D1003 and D1002; home and
    /// the relevant limit are passed as message arguments.
    /// </summary>
    private void CheckLimits(double a_min, double a_home, double a_max, object a_reference)
    {
      if (!CheckLimitMin(a_min, a_home))
        m_warnings.Add(uilMessageList.GetMessage("D1003", a_reference, a_home, a_min));
      if (!CheckLimitMax(a_max, a_home))
        m_warnings.Add(uilMessageList.GetMessage("D1002", a_reference, a_home, a_max));
    }

    public override bool VisitKinematicChainHeadStart(IKinematicChainHeadRO a_obj)
    {
      CheckDirection(a_obj.AttachPoint.Direction, Strings.s71574000);
      // Stored in the base field even when the direction check fails.
      m_headVector = a_obj.AttachPoint.Direction;
      return true;
    }

    public override bool VisitAxisLinearStart(IAxisRO a_obj)
    {
      CheckDirection(a_obj.Direction, a_obj);
      CheckLimits(a_obj.MinValue, a_obj.Home, a_obj.MaxValue, a_obj);
      LoadLinearAxes(a_obj);
      return false;
    }

    public override bool VisitAxisRotaryStart(IAxisRotaryRO a_obj)
    {
      CheckDirection(a_obj.Direction, a_obj);
      CheckLimits(a_obj.MinValue, a_obj.Home, a_obj.MaxValue, a_obj);
      LoadRotaryAxes(a_obj);
      return false;
    }

    public override bool VisitKinematicsStart(IKinematicsRO a_obj)
    {
      base.VisitKinematicsStart(a_obj);
      m_warnings.Clear();
      return true;
    }

    public override void VisitKinematicsEnd(IKinematicsRO a_obj)
    {
      // The orthogonality test runs only when the orientation is non-zero, so at most one of D1009
      // and D1010 is added.
      if (IsOrientationZero(a_obj))
        m_warnings.Add(uilMessageList.GetMessage("D1009", Strings.s71574000));
      else
        if (!IsOrientationOrthogonalToDirection(a_obj))
          m_warnings.Add(uilMessageList.GetMessage("D1010", Strings.s71574000));

      // Result codes 1 to 3 each map to one message; any other value adds no warning.
      switch (CheckLinearAxes())
      {
        case 1:
          m_warnings.Add(uilMessageList.GetMessage("D1005"));
          break;
        case 2:
          m_warnings.Add(uilMessageList.GetMessage("D1006"));
          break;
        case 3:
          m_warnings.Add(uilMessageList.GetMessage("D1007"));
          break;
        default:
          break;
      }

      if (!CheckAxesOrder(a_obj))
        m_warnings.Add(uilMessageList.GetMessage("D1011"));

      // Codes 1 and 2 name LastHeadRotaryAxis in the message, while code 3 takes no argument.
      switch (CheckRotaryAxes())
      {
        case 1:
          m_warnings.Add(uilMessageList.GetMessage("D1012", LastHeadRotaryAxis));
          break;
        case 2:
          m_warnings.Add(uilMessageList.GetMessage("D1004", LastHeadRotaryAxis));
          break;
        case 3:
          m_warnings.Add(uilMessageList.GetMessage("D1008"));
          break;
        default:
          break;
      }
      Clean();
    }
  }
}
