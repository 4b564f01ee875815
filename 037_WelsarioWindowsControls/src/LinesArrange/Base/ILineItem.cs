/*
 * Describes one item of a line: its spacing, header and view.
 */
namespace Welsario.Windows.Controls.LinesArrange.Base
{
  public interface ILineItem
  {
    float Space { get; }
    string Header { get; }
    IStateView StateView { get; }
  }
}
