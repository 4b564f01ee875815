/*
 * Adapts a CheckBox into a toolbar item with an on/off state. Checked goes straight through to the
 * checkbox, and the checkbox's CheckedChanged is raised again from this item.
 */
using System;
using System.Windows.Forms;

namespace Welsario.Windows.Controls
{
  /// <summary>
  /// Элемент инструментальной панели, основанный на чекбоксе
  /// </summary>
  public class ToolToolCheckBoxItem : ToolControlItem, IToolCheckedItem
  {
    private CheckBox CheckBox;

    /// <summary>
    /// Конструктор <see cref="ToolToolCheckBoxItem"/>
    /// </summary>
    /// <param name="checkbox">Чекбокс</param>
    public ToolToolCheckBoxItem(CheckBox checkbox): base(checkbox)
    {
      CheckBox = checkbox;

      CheckBox.CheckedChanged += new EventHandler(CheckBox_CheckedChanged);
    }

    void CheckBox_CheckedChanged(object sender, EventArgs args)
    {
      // Passes on the checkbox's original arguments, but the sender is this item, not the
      // CheckBox.
      if (CheckedChanged != null)
        CheckedChanged(this, args);
    }

    public bool Checked
    {
      get
      {
        return CheckBox.Checked;
      }
      set
      {
        // Setting the value through the checkbox makes it raise CheckedChanged when the value
        // changes, and that in turn raises this item's event.
        CheckBox.Checked = value;
      }
    }
    public event EventHandler CheckedChanged;
  }
}
