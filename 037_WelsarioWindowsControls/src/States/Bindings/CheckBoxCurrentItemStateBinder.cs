using System;
using System.Windows.Forms;
using Welsario.Framework.States;

namespace Welsario.Windows.Controls.States.Bindings
{
  /// <summary>
  /// Two-way binding between a CheckBox and a boolean state item. Each handler detaches the
  /// opposite one while writing, so an update doesn't bounce back.
  /// </summary>
  public class CheckBoxCurrentItemStateBinder : IDisposable
  {
    readonly ICurrentItemState<bool> state;
    readonly CheckBox checkBox;

    public CheckBoxCurrentItemStateBinder(CheckBox checkBox, ICurrentItemState<bool> state)
    {
      this.checkBox = checkBox;
      this.state = state;

      checkBox.Checked = state.Item;
      state.ItemChanged += state_ItemChanged;
      checkBox.CheckedChanged += checkBox_CheckedChanged;
    }

    void state_ItemChanged(object sender, EventArgs e)
    {
      checkBox.CheckedChanged -= checkBox_CheckedChanged;
      checkBox.Checked = state.Item;
      checkBox.CheckedChanged += checkBox_CheckedChanged;
    }

    void checkBox_CheckedChanged(object sender, EventArgs e)
    {
      state.ItemChanged -= state_ItemChanged;
      state.Item = checkBox.Checked;
      state.ItemChanged += state_ItemChanged;
    }

    /// <summary>
    /// Only detaches handlers; neither the CheckBox nor the state is disposed.
    /// </summary>
    public void Dispose()
    {
      state.ItemChanged -= state_ItemChanged;
      checkBox.CheckedChanged -= checkBox_CheckedChanged;
    }
  }
}
