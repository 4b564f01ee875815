/*
 * A user control that lists the view model's endpoint items and shows the selected item's message
 * and call stack below them. The list box selection and `viewModel.EndPoints.Value` are kept in
 * step both ways. Whenever the code sets the list box selection itself, it first detaches the list
 * box handler so the change is not written back into the view model. The buttons and checkbox are
 * bound to view model commands and state through binders. Those binders and the subscriptions are
 * disposed with the control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Subjects;
using System.Windows.Forms;
using Welsario.Framework;
using Welsario.Windows.Controls.ActionCommands.Bindings;
using Welsario.Windows.Controls.States.Bindings;
using Welsario.MultiVox.Base.CallTreeDisplay.ViewModel;
using CallsViewModelEndPointItem = Welsario.MultiVox.Base.CallTreeDisplay.ViewModel.CallsViewModel.EndPointItem;

namespace Welsario.MultiVox.Base.CallTreeDisplay.View {
    internal partial class DisplayGroups : UserControl {
        private readonly CallsViewModel viewModel;

        public DisplayGroups(CallsViewModel viewModel) {
            {
                this.viewModel = viewModel;
                InitializeComponent();

                // Collects the collection subscription and the binders so that all of them are
                // released together when the control is disposed.
                DisposableList dc = new DisposableList();
                // Any change to the endpoint collection rebuilds the whole top list.
                dc.Add(viewModel.EndPoints.ToObservableCollectionEventPattern().
                    Subscribe(w => {
                        UpdateTopList();
                    }));

                dc.Add(new ButtonCommandBinder(button_Reset, viewModel.ResetStorageCommand));
                dc.Add(new ButtonCommandBinder(button_Update, viewModel.UpdateCommand));
                dc.Add(new CheckBoxCurrentItemStateBinder(checkBox_AutoUpdate, viewModel.UpdateAuto));

                listBox_Methods.SelectedValueChanged += listBox_Methods_SelectedValueChanged;
                // Detached again in DisplayGroups_Disposed, so the view model stops calling into a
                // disposed control.
                viewModel.EndPoints.ValueChanged += EndPoints_ValueChanged;

                Disposed += DisplayGroups_Disposed;
                Disposed += (a, b) => {
                    dc.Dispose();
                };

            }
            UpdateTopList();
            UpdateDetailsListBox();
        }


        private void EndPoints_ValueChanged(object sender, EventArgs e) {
            // Detaching the handler here stops the assignment below from setting the view model
            // value again.
            listBox_Methods.SelectedValueChanged -= listBox_Methods_SelectedValueChanged;
            listBox_Methods.SelectedItem = viewModel.EndPoints.Value;
            listBox_Methods.SelectedValueChanged += listBox_Methods_SelectedValueChanged;
            UpdateDetailsListBox();
        }

        private void UpdateDetailsListBox() {
            textBox_Message.Text = "";
            listBox_DetailsListBox.Items.Clear();

            // A null selection leaves both the message box and the stack list empty.
            if(viewModel.EndPoints.Value == null) return;
            
            textBox_Message.Text = viewModel.EndPoints.Value.Message;

            // The stack is reversed, and each line is indented by one space per position. For
            // example, a stack [A,B,C] becomes "C", " B", "  A".
            listBox_DetailsListBox.Items.AddRange(
                viewModel.EndPoints.Value.Stack.Reverse().
                Select((w, index) => new { w, index }).
                Select(q => new string(' ', q.index) + q.w).ToArray());


        }
        private void UpdateTopList() {
            listBox_Methods.SelectedValueChanged -= listBox_Methods_SelectedValueChanged;

            listBox_Methods.Items.Clear();
            listBox_Methods.DisplayMember = "DisplayName";
            listBox_Methods.Items.AddRange(viewModel.EndPoints.ToArray());
            listBox_Methods.SelectedItem = viewModel.EndPoints.Value;

            listBox_Methods.SelectedValueChanged += listBox_Methods_SelectedValueChanged;
            // Sums the call counts over all items. For example, items with 2 and 3 calls show "All
            // count:5".
            label_All.Text = string.Format("All count:{0}", viewModel.EndPoints.Select(w => w.Calls.Length).Sum());
 
        }

        private void listBox_Methods_SelectedValueChanged(object sender, EventArgs e) {
            // The as-cast yields null when nothing is selected, which clears the view model value.
            viewModel.EndPoints.Value = listBox_Methods.SelectedItem as CallsViewModelEndPointItem;
        }

        private void DisplayGroups_Disposed(object sender, EventArgs e) {
            viewModel.EndPoints.ValueChanged -= EndPoints_ValueChanged;
        }
    }
}
