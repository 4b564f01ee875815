using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using System.Windows.Interop;
using Welsario.Dicom.Lib;

namespace Welsario.Dicom.Windows
{
    /// <summary>
    /// WPF window of the DICOMDIR dialog, for systems with WPF: the same check-box tree as
    /// DicomDirDialogWinForms, hosted in the window.
    /// </summary>
    public class DicomDirDialog : Window, IDicomDirDialog
    {
        private readonly DicomDirTreeView tree = new DicomDirTreeView();

        public DicomDirDialog()
        {
            Title = "DICOMDIR";
            Width = 480;
            Height = 560;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            ShowInTaskbar = false;

            var ok = new Button { Content = "OK", IsDefault = true, MinWidth = 75, Margin = new Thickness(4) };
            var cancel = new Button { Content = "Cancel", IsCancel = true, MinWidth = 75, Margin = new Thickness(4) };
            var selectAll = new Button { Content = "Select all", MinWidth = 75, Margin = new Thickness(4) };
            ok.Click += delegate
            {
                if (SelectedRecords.Length > 0)
                    DialogResult = true;
            };
            selectAll.Click += delegate { tree.SelectAll(); };

            var buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = System.Windows.HorizontalAlignment.Right };
            buttons.Children.Add(selectAll);
            buttons.Children.Add(ok);
            buttons.Children.Add(cancel);
            DockPanel.SetDock(buttons, Dock.Bottom);

            var panel = new DockPanel();
            panel.Children.Add(buttons);
            panel.Children.Add(new WindowsFormsHost { Child = tree });
            Content = panel;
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

        public System.Windows.Forms.DialogResult ShowDialog(System.Windows.Forms.IWin32Window owner)
        {
            if (owner != null)
                new WindowInteropHelper(this).Owner = owner.Handle;
            return ShowDialog() == true ? System.Windows.Forms.DialogResult.OK : System.Windows.Forms.DialogResult.Cancel;
        }
    }
}
