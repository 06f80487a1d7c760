namespace Veltelio.Postprocessor.Dom.UILogic
{
  /// <summary>
  /// Makes messages from the texts stored under their codes in the Resources, formatted with the
  /// given arguments.
  /// </summary>
  public static class uilMessageList
  {
    public static uilMessage GetMessage(string a_code, params object[] a_args)
    {
      return new uilMessage(a_code, string.Format(Properties.Resources.ResourceManager.GetString(a_code), a_args));
    }
  }
}
