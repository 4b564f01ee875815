/*
 * Keeps a scroll bar's range and position in step with three integer states, and writes the
 * position back when the user scrolls. Any change of the minimum, maximum or value state runs
 * UpdateValue. UpdateValue applies all three only when the value lies within the range.
 */
using System;
using Welsario.Framework.States;
using Telerik.WinControls.UI;

namespace Welsario.MultiVox.Base.Views
{
    public class RadScrollBarIntStateBinder : IDisposable
    {
        private readonly RadScrollBar scrollBar;
        private readonly ICurrentItemState<int> valueState;
        private readonly ICurrentItemState<int> minValueState;
        private readonly ICurrentItemState<int> maxValueState;
        public RadScrollBarIntStateBinder(RadScrollBar scrollBar, ICurrentItemState<int> valueState,
            ICurrentItemState<int> minValueState, ICurrentItemState<int> maxValueState)
        {
            this.maxValueState = maxValueState;
            this.minValueState = minValueState;
            this.valueState = valueState;
            this.scrollBar = scrollBar;
            minValueState.ItemChanged += minMax_ItemChanged;
            maxValueState.ItemChanged += minMax_ItemChanged;
            valueState.ItemChanged += valueState_ItemChanged;
            scrollBar.ValueChanged += scrollBar_ValueChanged;
            UpdateValue();
        }
        /// <summary>
        /// The value state's handler is detached during the write, so the new position is not
        /// pushed back to the scroll bar.
        /// </summary>
        private void scrollBar_ValueChanged(object sender, EventArgs e)
        {
            valueState.ItemChanged -= valueState_ItemChanged;
            valueState.Item = scrollBar.Value;
            valueState.ItemChanged += valueState_ItemChanged;
        }

        private void minMax_ItemChanged(object sender, EventArgs e)
        {
            UpdateValue();
        }

        private void valueState_ItemChanged(object sender, EventArgs e)
        {
            UpdateValue();
        }

        /// <summary>
        /// All three are applied only when min ≤ value ≤ max, and otherwise nothing changes.
        /// Example: min 0, max 100 and value 150 leave the scroll bar untouched until the value or
        /// the range changes so that the value fits. The scroll bar's handler is off meanwhile, so
        /// setting Value here does not write the state back.
        /// </summary>
        private void UpdateValue()
        {
            scrollBar.ValueChanged -= scrollBar_ValueChanged;
            if (valueState.Item >= minValueState.Item && valueState.Item <= maxValueState.Item)
            {
                scrollBar.Minimum = minValueState.Item;
                scrollBar.Maximum = maxValueState.Item;
                scrollBar.Value = valueState.Item;
            }
            scrollBar.ValueChanged += scrollBar_ValueChanged;
        }

        public void Dispose()
        {
            minValueState.ItemChanged -= minMax_ItemChanged;
            maxValueState.ItemChanged -= minMax_ItemChanged;
            valueState.ItemChanged -= valueState_ItemChanged;
            scrollBar.ValueChanged -= scrollBar_ValueChanged;
        }
    }
}
