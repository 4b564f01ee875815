/*
 * Shows the DICOM send queue's work list in a read-only grid and keeps it current. The constructor
 * binds the grid to the queue's current WorkList array and subscribes to the static
 * WorkListChanged event, which rebinds the grid to the new array. The WorkList setter moves each
 * item's SendStateChanged handler from the old array to the new one. Handlers post their grid
 * updates through MultiVoxInstance.MainContext rather than touching the grid directly. Closing the
 * form removes every handler, so the static queue no longer references the form.
 */
using System;
using System.Windows.Forms;
using Welsario.MultiVox.Base;

namespace Welsario.MultiVox.BaseControllers.DICOMSend {
    public partial class DICOMSendQueueForm : Form {
        #region [ Private fields ]

        private DICOMSendQueue.DICOMSendItem[] workList;

        #endregion

        #region [ Public properties ]

        public DICOMSendQueue.DICOMSendItem[] WorkList {
            get { return this.workList; }
            // Handlers are removed from the old array before being added to the new one, so an
            // item present in both ends up with one subscription. Assigning null only removes
            // handlers.
            private set {
                if (this.workList != null) {
                    foreach (DICOMSendQueue.DICOMSendItem item in this.workList) {
                        item.SendStateChanged -= item_SendStateChanged;
                    }
                }
                this.workList = value;
                if (this.workList != null) {
                    foreach (DICOMSendQueue.DICOMSendItem item in this.workList) {
                        item.SendStateChanged += item_SendStateChanged;
                    }
                }
            }
        }
        #endregion

        #region [ Private methods ]

        void item_SendStateChanged(object sender, EventArgs e) {
            MultiVoxInstance.MainContext.Post(delegate(object a) {
                if (this.workList != null) {
                    // The grid is bound to this same array, so the item's array index is its row
                    // index. Columns 3 and 4 are SendState and FailExplonation in the designer's
                    // column order.
                    int idx = Array.IndexOf(this.workList, sender);
                    if (idx >= 0) {
                        dataGridView_Items.UpdateCellValue(3, idx);
                        dataGridView_Items.UpdateCellValue(4, idx);
                    }
                }
            }, null);
        }

        #endregion

        #region [ Constructors ]

        public DICOMSendQueueForm() {
            InitializeComponent();
            // Without this, binding would add a column for every public property instead of using
            // the designer columns matched by DataPropertyName.
            this.dataGridView_Items.AutoGenerateColumns = false;

            UpdateItems();

            DICOMSendQueue.WorkListChanged += DICOMSendQueue_WorkListChanged;
            this.FormClosed += DICOMSendQueueForm_FormClosed;
        }

        private void UpdateItems() {
            WorkList = DICOMSendQueue.WorkList;
            dataGridView_Items.DataSource = WorkList;
        }

        private void DICOMSendQueue_WorkListChanged(object sender, EventArgs e) {
            MultiVoxInstance.MainContext.Post(delegate(object a) {
                UpdateItems();
            }, null);
        }

        private void DICOMSendQueueForm_FormClosed(object sender, FormClosedEventArgs e) {
            // Setting WorkList to null unsubscribes from every item.
            WorkList = null;
            DICOMSendQueue.WorkListChanged -= DICOMSendQueue_WorkListChanged;
        }

        private void button_ClearFinished_Click(object sender, EventArgs e) {
            foreach (DICOMSendQueue.DICOMSendItem item in DICOMSendQueue.WorkList) {
                if (item.SendState == DICOMSendQueue.SendState.Finished)
                    DICOMSendQueue.RemoveItem(item);
            }
        }

        private void button_RetryFailed_Click(object sender, EventArgs e) {
            foreach (DICOMSendQueue.DICOMSendItem item in DICOMSendQueue.WorkList) {
                if (item.SendState == DICOMSendQueue.SendState.Failed)
                    item.SendState = DICOMSendQueue.SendState.None;
            }
        }
        #endregion
    }
}
