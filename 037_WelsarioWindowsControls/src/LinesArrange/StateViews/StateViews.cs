/*
 * Three IStateView implementations, each owning one WinForms control and keeping it in step with a
 * state. The combo and text views leave the syncing to binders made in their constructors and
 * release them in Dispose. The check box view wires both directions itself. Callers place the
 * view's Control and call Dispose to detach it from the state.
 */
using System;
using System.Windows.Forms;
using Welsario.Framework.States;
using Welsario.Windows.Controls.LinesArrange.Base;
using Welsario.Windows.Controls.States.Bindings;

namespace Welsario.Windows.Controls.LinesArrange.StateViews
{
    /// <summary>
    /// A drop-down list choosing the current item of a collection.
    /// </summary>
    public class ComboStateView<T> : IStateView
    {
        private readonly ComboBox _comboBox = new ComboBox();
        private readonly ComboBoxCollectionWithCurrentItemBinder _binder;

        public ComboStateView(ICollectionWithCurrentItem<T> collection, IStateInfoProvider infoProvider)
        {
            _binder = new ComboBoxCollectionWithCurrentItemBinder(_comboBox, collection, infoProvider);
        }

        public Control Control
        {
            get { return _comboBox; }
        }

        public void Dispose()
        {
            _binder.Dispose();
        }
    }

    /// <summary>
    /// A text box editing a state through a converter.
    /// </summary>
    public class TextBoxStateView<T> : IStateView
    {
        private readonly TextBox _textBox = new TextBox();
        private readonly TextBoxCurrentItemStateBinder<T> _binder;

        public TextBoxStateView(ICurrentItemState<T> state, StateConverter<T, string> converter)
        {
            _binder = new TextBoxCurrentItemStateBinder<T>(_textBox, state, converter);
        }

        public Control Control
        {
            get { return _textBox; }
        }

        public void Dispose()
        {
            _binder.Dispose();
        }
    }

    /// <summary>
    /// A check box bound both ways to a boolean state.
    /// </summary>
    public class CheckBoxStateView : IStateView
    {
        private readonly CheckBox _checkBox;
        private readonly ICurrentItemState<bool> _state;

        public CheckBoxStateView(ICurrentItemState<bool> state, string text)
        {
            _state = state;
            // Checked is taken from the state before CheckedChanged is hooked, so this first
            // assignment does not write back into the state.
            _checkBox = new CheckBox { Text = text, Checked = state.Item };
            _checkBox.CheckedChanged += checkBox_CheckedChanged;
            state.ItemChanged += state_ItemChanged;
        }

        void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // The state handler is detached around the write so that setting Item does not run
            // state_ItemChanged and set the check box again.
            _state.ItemChanged -= state_ItemChanged;
            _state.Item = _checkBox.Checked;
            _state.ItemChanged += state_ItemChanged;
        }

        void state_ItemChanged(object sender, EventArgs e)
        {
            // This mirrors checkBox_CheckedChanged: while Checked is changed here, CheckedChanged
            // cannot push the value back into the state.
            _checkBox.CheckedChanged -= checkBox_CheckedChanged;
            _checkBox.Checked = _state.Item;
            _checkBox.CheckedChanged += checkBox_CheckedChanged;
        }

        public Control Control
        {
            get { return _checkBox; }
        }

        /// <summary>
        /// Dispose removes both handlers, so the state's event no longer refers to this view. It
        /// does not dispose the check box itself.
        /// </summary>
        public void Dispose()
        {
            _checkBox.CheckedChanged -= checkBox_CheckedChanged;
            _state.ItemChanged -= state_ItemChanged;
        }
    }
}
