namespace Veltelio.Postprocessor.Dom.UILogic
{
  /// <summary>
  /// One message: its code and its text.
  /// </summary>
  public class uilMessage
  {
    public string Code;
    public string Text;

    public uilMessage(string a_code, string a_text)
    {
      Code = a_code;
      Text = a_text;
    }
  }
}
