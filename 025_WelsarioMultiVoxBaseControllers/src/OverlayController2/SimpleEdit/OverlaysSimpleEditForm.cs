/*
 * A plain editor window built in code over a SimpleEditViewModel. Three binders connect a
 * drop-down list, a multiline monospace text box and a Save button to the view model's overlay
 * items, current overlay text and save command. The binders are kept in a list so that each one's
 * Dispose runs when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Welsario.Framework.States;
using Welsario.Windows.Controls.ActionCommands.Bindings;
using Welsario.Windows.Controls.States.Bindings;

namespace Welsario.MultiVox.BaseControllers.OverlayController2.SimpleEdit
{
    /// <summary>
    /// Editor of the stored overlay sources: the preset list chooses the overlay, the text box
    /// holds its source and Save stores it, all bound to the SimpleEditViewModel.
    /// </summary>
    public class OverlaysSimpleEditForm : Form
    {
        private readonly List<IDisposable> binders = new List<IDisposable>();

        public OverlaysSimpleEditForm(SimpleEditViewModel viewModel)
        {
            Text = "Overlays 2.0 Editor";
            ClientSize = new Size(640, 480);
            StartPosition = FormStartPosition.CenterParent;

            var comboBox = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
            var textBox = new TextBox { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Both, AcceptsTab = true, AcceptsReturn = true, WordWrap = false, Font = new Font(FontFamily.GenericMonospace, 9) };
            var saveButton = new Button { Dock = DockStyle.Bottom, Text = "Save" };
            // Docked controls lay out in reverse of the order they were added. The button and
            // combo box take the bottom and top edges first, and the Fill text box gets the space
            // that remains.
            Controls.Add(textBox);
            Controls.Add(comboBox);
            Controls.Add(saveButton);

            // The items are strings, so the identity ToDisplayName shows each one as it is.
            binders.Add(new ComboBoxCollectionWithCurrentItemBinder(comboBox, viewModel.OverlaysItems, new SimpleStateProvider<string> { ToDisplayName = w => w }));
            binders.Add(new TextBoxCurrentItemStateBinder<string>(textBox, viewModel.CurrentOverlay, StateConverters.StringToString));
            binders.Add(new ButtonCommandBinder(saveButton, viewModel.SaveCommand));
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The binders are disposed before base.OnFormClosed runs. Clearing the list makes a
            // second close dispose nothing.
            binders.ForEach(w => w.Dispose());
            binders.Clear();
            base.OnFormClosed(e);
        }
    }
}
