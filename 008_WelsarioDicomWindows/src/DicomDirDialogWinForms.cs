using System;
using System.Drawing;
using System.Windows.Forms;
using Welsario.Dicom.Lib;

namespace Welsario.Dicom.Windows
{
    /// <summary>
    /// Windows Forms DICOMDIR dialog: the check-box tree with Select all, OK and Cancel.
    /// OK is refused while no image is checked.
    /// </summary>
    public class DicomDirDialogWinForms : Form, IDicomDirDialog
    {
        private readonly DicomDirTreeView tree = new DicomDirTreeView();

        public DicomDirDialogWinForms()
        {
            Text = "DICOMDIR";
            Size = new Size(480, 560);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;

            tree.Dock = DockStyle.Fill;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = "OK" };
            var selectAll = new Button { Text = "Select all" };
            ok.Click += delegate
            {
                if (SelectedRecords.Length > 0)
                    DialogResult = DialogResult.OK;
            };
            selectAll.Click += delegate { tree.SelectAll(); };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            buttons.Controls.Add(selectAll);
            AcceptButton = ok;
            CancelButton = cancel;

            Controls.Add(tree);
            Controls.Add(buttons);
        }

        public string FileName
        {
            get { return tree.FileName; }
            set { tree.FileName = value; }
        }

        public void SetDicomDirAndPath(DicomDir dicomDir, string FolderPath)
        {
            tree.SetDicomDirAndPath(dicomDir, FolderPath);
        }

        public DicomDialogResult[] SelectedRecords
        {
            get { return tree.SelectedRecords; }
        }
    }
}
