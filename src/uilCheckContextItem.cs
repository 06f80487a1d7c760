/*
 * Pairs an eCheckSettings value with a flag and its localised display name, all set by the base
 * constructor.
 */
namespace Veltelio.Postprocessor.Dom.UILogic
{
  public class uilCheckContextItem : uilContextItemBase<eCheckSettings>
  {
    public uilCheckContextItem(eCheckSettings a_setting, bool a_value)
      : base(a_setting, a_value)
    {
    }
  }
}
