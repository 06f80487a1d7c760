using System.ComponentModel;
using Veltelio.Postprocessor.CommonResources.Properties;

namespace Veltelio.Postprocessor.Dom.Fundamental
{
  /// <summary>
  /// Description of an enum member given by a key into the common Strings resources; the text is
  /// read in the current culture each time it is asked for.
  /// </summary>
  public class DescriptionLocalisedAttribute : DescriptionAttribute
  {
    private string m_key;

    public DescriptionLocalisedAttribute(string a_key)
    {
      m_key = a_key;
    }

    public override string Description
    {
      get { return Strings.ResourceManager.GetString(m_key); }
    }
  }
}
