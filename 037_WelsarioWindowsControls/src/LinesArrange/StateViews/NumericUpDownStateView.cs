/*
 * Keeps a NumericUpDown and a float item state in two-way sync. Each change handler detaches the
 * opposite handler while it writes, so an update is not echoed back to its source. State values
 * are clamped to the control's range before display, and control values are cast to float.
 */
using System;
using System.Windows.Forms;
using Welsario.Framework.States;
using Welsario.Windows.Controls.LinesArrange.Base;

namespace Welsario.Windows.Controls.LinesArrange.StateViews
{
    public class NumericUpDownStateView : IStateView
    {
        private readonly NumericUpDown _numericUpDown;
        private readonly ICurrentItemState<float> _state;

        public NumericUpDownStateView(decimal minimum, decimal maximum, ICurrentItemState<float> state)
        {
            _state = state;
            // The initial value is not clamped, so state.Item must already lie within
            // minimum..maximum or the NumericUpDown setter throws.
            _numericUpDown = new NumericUpDown
                                 {
                                     Minimum = minimum,
                                     Maximum = maximum,
                                     Value = (decimal)state.Item
                                 };
            _numericUpDown.ValueChanged += numericUpDown_ValueChanged;

            state.ItemChanged +=state_ItemChanged;
        }

        void numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Detached so that writing Item does not re-enter state_ItemChanged and write a
            // clamped copy back into the control.
            _state.ItemChanged -= state_ItemChanged;
            _state.Item = (float) _numericUpDown.Value;
            _state.ItemChanged += state_ItemChanged;
        }
        void state_ItemChanged(object sender, EventArgs e)
        {
            _numericUpDown.ValueChanged -= numericUpDown_ValueChanged;
            try
            {
                // Clamped to Minimum..Maximum, because NumericUpDown rejects out-of-range values.
                _numericUpDown.Value = Math.Max(_numericUpDown.Minimum, Math.Min(_numericUpDown.Maximum, (decimal)_state.Item));
            }
            finally
            {
                // Restored in finally so the control keeps reporting edits even if the setter
                // throws.
                _numericUpDown.ValueChanged += numericUpDown_ValueChanged;
            }
        }

        public Control Control
        {
            get { return _numericUpDown; }
        }

        public void Dispose()
        {
            // Both subscriptions are removed so neither object keeps calling into this view.
            _numericUpDown.ValueChanged -= numericUpDown_ValueChanged;
            _state.ItemChanged -= state_ItemChanged;
        }
    }
}
