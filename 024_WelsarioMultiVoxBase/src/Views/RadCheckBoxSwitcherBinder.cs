/*
 * Keeps a RadCheckBox and a Switcher in two-way sync: each side's change event writes the new
 * value to the other. Each handler detaches the opposite handler while it writes, so the write
 * cannot echo back and start a loop.
 */
using System;
using Telerik.WinControls.UI;
using Welsario.Framework.States;

namespace Welsario.MultiVox.Base.Views
{    
    /// <summary>
    /// RadCheckBoxSwitcherBinder performs 2-way binding between the public state and RadCheckBox
    /// </summary>
    public class RadCheckBoxSwitcherBinder : IDisposable
    {
        private readonly RadCheckBox radCheckBox;
        private readonly Switcher switcher;

        public RadCheckBoxSwitcherBinder(RadCheckBox radCheckBox, Switcher switcher)
        {
            this.radCheckBox = radCheckBox;
            this.switcher = switcher;
            // The checkbox is set from the switcher before any handler is attached, so this first
            // value is not written back to the switcher.
            radCheckBox.Checked = switcher.Item;
            radCheckBox.ToggleStateChanged += radCheckBox_ToggleStateChanged;
            switcher.ItemChanged += switcher_ItemChanged;
        }

        private void switcher_ItemChanged(object sender, EventArgs e)
        {
            radCheckBox.ToggleStateChanged -= radCheckBox_ToggleStateChanged;
            radCheckBox.Checked = switcher.Item;
            radCheckBox.ToggleStateChanged += radCheckBox_ToggleStateChanged;
        }

        void radCheckBox_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            switcher.ItemChanged -= switcher_ItemChanged;
            switcher.Item = radCheckBox.Checked;
            switcher.ItemChanged += switcher_ItemChanged;
        }

        #region IDisposable Members

        /// <summary>
        /// After this, neither side updates the other.
        /// </summary>
        public void Dispose()
        {
            radCheckBox.ToggleStateChanged -= radCheckBox_ToggleStateChanged;
            switcher.ItemChanged -= switcher_ItemChanged;
        }

        #endregion
    }
}
