/*
 * Two-way binding between a Telerik RadTextBox and a string item state. The box starts with the
 * state's value, typing writes the text into the state, and a state change writes back into the
 * box. Each handler unhooks the other direction while writing, so one edit does not echo back.
 * Dispose detaches both handlers.
 */
using System;
using Welsario.Framework.States;
using Telerik.WinControls.UI;

namespace Welsario.MultiVox.Base.Views
{
    public class RadTextBoxCurrentItemBinder : IDisposable
    {
        readonly RadTextBox textBox;
        readonly ICurrentItemState<string> state;

        public RadTextBoxCurrentItemBinder(RadTextBox textBox, ICurrentItemState<string> state)
        {
            this.textBox = textBox;
            this.state = state;

            textBox.Text = state.Item;

            state.ItemChanged += state_ItemChanged;
            textBox.TextChanged += textBox_TextChanged;
        }

        void textBox_TextChanged(object sender, EventArgs e)
        {
            // Without unhooking, setting the state would raise ItemChanged and rewrite the text
            // box mid-edit.
            state.ItemChanged -= state_ItemChanged;
            state.Item = textBox.Text;
            state.ItemChanged += state_ItemChanged;
        }

        void state_ItemChanged(object sender, EventArgs e)
        {
            textBox.TextChanged -= textBox_TextChanged;
            textBox.Text = state.Item;
            textBox.TextChanged += textBox_TextChanged;
        }

        public void Dispose()
        {
            state.ItemChanged -= state_ItemChanged;
            textBox.TextChanged -= textBox_TextChanged;
        }
    }
}
