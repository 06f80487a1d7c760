using System;
using System.ComponentModel;

namespace Veltelio.Postprocessor.Dom.Fundamental
{
  /// <summary>
  /// Gives the description that a T attribute on an enum member carries.
  /// </summary>
  public class domEnumConverterBase<T> where T : DescriptionAttribute
  {
    public static string GetString(Type a_type, object a_value)
    {
      T attribute = (T)Attribute.GetCustomAttribute(a_type.GetField(Enum.GetName(a_type, a_value)), typeof(T));
      return attribute.Description;
    }
  }
}
