/*
 * Generic setting entry that stores the enum value and an on/off flag. Its Name is looked up once,
 * at construction, from the enum's localised description attribute.
 */
using Veltelio.Postprocessor.Dom.Fundamental;
using System.Text;

namespace Veltelio.Postprocessor.Dom.UILogic
{
  public abstract class uilContextItemBase<TEnum>
  {
    public TEnum Setting;
    public bool Value;
    public string Name;

    public uilContextItemBase(TEnum a_setting, bool a_value)
    {
      Setting = a_setting;
      Value = a_value;
      Name = domEnumConverterBase<DescriptionLocalisedAttribute>.GetString(typeof(TEnum), Setting);
    }
  }
}
