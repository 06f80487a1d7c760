/*
 * Pairs an eReportSettings value with a flag and its localised name, used by the HTML writer's
 * contents filter.
 */
namespace Veltelio.Postprocessor.Dom.UILogic
{
  public class uilReportContextItem : uilContextItemBase<eReportSettings>
  {
    public uilReportContextItem(eReportSettings a_setting, bool a_value)
      : base(a_setting, a_value)
    {
    }
  }
}
