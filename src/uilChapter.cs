/*
 * Holds one chapter's accumulated HTML output and a row count starting at zero.
 */
namespace Veltelio.Postprocessor.Dom.UILogic
{
  public class uilChapter
  {
    public int RowsCount;
    public string Output;

    public uilChapter()
    {
      RowsCount = 0;
    }
  }
}
