/*
 * Binds a spin editor to a float state in both directions, converting between float and decimal.
 * Each handler detaches the other side's handler while it writes, so a change does not bounce
 * back.
 */
using System;
using Welsario.Framework.States;
using Telerik.WinControls.UI;

namespace Welsario.MultiVox.Base.Views
{
    public class RadSpinEditorCurrentItemBinder: IDisposable
    {
        private readonly RadSpinEditor radSpinEditor;
        private readonly ICurrentItemState<float> state;
        public RadSpinEditorCurrentItemBinder(RadSpinEditor radSpinEditor, ICurrentItemState<float> state)
        {
            this.radSpinEditor = radSpinEditor;
            this.state = state;
            // The explicit float-to-decimal cast throws OverflowException for NaN, for infinity or
            // for a value outside the decimal range.
            radSpinEditor.Value = (decimal)state.Item;
            radSpinEditor.ValueChanged += radSpinEditor_ValueChanged;
            state.ItemChanged += state_ItemChanged;
        }

        private void state_ItemChanged(object sender, EventArgs e)
        {
            radSpinEditor.ValueChanged -= radSpinEditor_ValueChanged;
            radSpinEditor.Value = (decimal)state.Item;
            radSpinEditor.ValueChanged += radSpinEditor_ValueChanged;
        }
     
        private void radSpinEditor_ValueChanged(object sender, System.EventArgs e)
        {
            state.ItemChanged -= state_ItemChanged;
            // The decimal-to-float cast can round, so the state may hold a value slightly
            // different from the one the editor shows.
            state.Item = (float)radSpinEditor.Value;
            state.ItemChanged += state_ItemChanged;
        }

        public void Dispose()
        {
            radSpinEditor.ValueChanged -= radSpinEditor_ValueChanged;
            state.ItemChanged -= state_ItemChanged;
        }
    }
}
