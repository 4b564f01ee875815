/*
 * Shows a string state's value in a Label and updates the label text whenever the value changes.
 */
using System;
using System.Windows.Forms;
using Welsario.Framework.States;

namespace Welsario.Windows.Controls.States.Bindings
{
  public class LabelStateBinder : IDisposable
  {
    readonly Label label;
    readonly ICurrentItemState<string> stringState;

    public LabelStateBinder(Label label, ICurrentItemState<string> stringState)
    {
      this.label = label;
      this.stringState = stringState;

      // Sets the text once at construction, so the label is correct before any change event.
      label.Text = stringState.Value;
      stringState.ValueChanged += stringState_ValueChanged;
    }

    void stringState_ValueChanged(object sender, EventArgs e)
    {
      label.Text = stringState.Value;
    }

    /// <summary>
    /// Detaches only from the state. The label holds no handler of this binder.
    /// </summary>
    public void Dispose()
    {
      stringState.ValueChanged -= stringState_ValueChanged;
    }
  }
}
