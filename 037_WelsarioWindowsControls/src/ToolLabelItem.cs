/*
 * Exposes a Label as a toolbar text item. Text reads and writes the label directly, and the
 * label's change event is raised again from this item.
 */
using System;
using System.Windows.Forms;

namespace Welsario.Windows.Controls
{
  public class ToolLabelItem: ToolControlItem, IToolCommonTextItem
  {
    Label Label;

    public ToolLabelItem(Label label): base(label)
    { 
      Label = label;

      Label.TextChanged += Label_TextChanged;
    }

    void Label_TextChanged(object sender, EventArgs args)
    {
      // Raises the event with this item as the sender and empty arguments.
      if (TextChanged != null)
        TextChanged(this, EventArgs.Empty);
    }

    public string Text
    {
      get
      {
        return Label.Text;
      }
      set
      {
        Label.Text = value;
      }
    }
    public event EventHandler TextChanged;
  }
}
