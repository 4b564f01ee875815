/*
 * Shows a string state in a label, one way only. The text is copied at construction and again on
 * each ItemChanged, until Dispose detaches the handler.
 */
using System;
using Welsario.Framework.States;
using Telerik.WinControls.UI;

namespace Welsario.MultiVox.Base.Views
{
    public class RadLabelStateBinder : IDisposable
    {
        private readonly RadLabel label;
        private readonly ICurrentItemState<string> state;

        public RadLabelStateBinder(RadLabel label, ICurrentItemState<string> state)
        {
            this.state = state;
            this.label = label;
            label.Text = state.Item;
            state.ItemChanged += state_ItemChanged;
        }

        private void state_ItemChanged(object sender, EventArgs e)
        {
            label.Text = state.Item;
        }

        public void Dispose()
        {
            state.ItemChanged -= state_ItemChanged;
        }
    }
}
