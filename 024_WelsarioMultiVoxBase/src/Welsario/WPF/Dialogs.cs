using System;
using System.Windows.Forms;

namespace Welsario.WPF
{
    /// <summary>
    /// Message and question boxes shown to the user, so view models need not know the UI kit.
    /// </summary>
    public interface IMessageBox
    {
        void ShowMessageBox(string message);

        /// <summary>True when the user answers yes.</summary>
        bool ShowQuestionBox(string question);
    }

    /// <summary>Asks the user for a file to write; null when cancelled.</summary>
    public interface ISaveFileSelector
    {
        string SelectSaveFile(string fileName, string filter);
    }

    /// <summary>Asks the user for a file to read; null when cancelled.</summary>
    public interface IOpenFileSelector
    {
        string SelectOpenFile(string fileName, string filter);
    }

    public interface IFolderSelector
    {
    }

    /// <summary>
    /// Message boxes over System.Windows.Forms.MessageBox, owned by the given window.
    /// </summary>
    public class WinFormsMessageBox : IMessageBox
    {
        private readonly IWin32Window owner;

        public WinFormsMessageBox(IWin32Window owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Owned by the window of the handle; IntPtr.Zero (a window not shown yet) means no owner.
        /// </summary>
        public WinFormsMessageBox(IntPtr ownerHandle)
            : this(ownerHandle == IntPtr.Zero ? null : new WindowOwner(() => ownerHandle))
        {
        }

        public void ShowMessageBox(string message)
        {
            MessageBox.Show(owner, message);
        }

        public bool ShowQuestionBox(string question)
        {
            return MessageBox.Show(owner, question, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }

    /// <summary>
    /// File dialogs of System.Windows.Forms, owned by the given window.
    /// </summary>
    public class WinFormsDialogsSelector : ISaveFileSelector, IOpenFileSelector, IFolderSelector
    {
        private readonly IWin32Window owner;

        public WinFormsDialogsSelector(IWin32Window owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Owned by a WPF window; its handle is read when a dialog opens, once the window is shown.
        /// The window is typed by its WindowsBase base, so reflecting on the constructors needs no
        /// PresentationFramework (missing under Mono).
        /// </summary>
        public WinFormsDialogsSelector(System.Windows.Threading.DispatcherObject owner)
            : this(new WindowOwner(() => new System.Windows.Interop.WindowInteropHelper((System.Windows.Window)owner).Handle))
        {
        }

        public string SelectSaveFile(string fileName, string filter)
        {
            using (var dialog = new SaveFileDialog { FileName = fileName, Filter = filter })
            {
                return dialog.ShowDialog(owner) == DialogResult.OK ? dialog.FileName : null;
            }
        }

        public string SelectOpenFile(string fileName, string filter)
        {
            using (var dialog = new OpenFileDialog { FileName = fileName, Filter = filter })
            {
                return dialog.ShowDialog(owner) == DialogResult.OK ? dialog.FileName : null;
            }
        }
    }

    /// <summary>
    /// A WinForms owner whose handle is read on each use.
    /// </summary>
    internal class WindowOwner : IWin32Window
    {
        private readonly Func<IntPtr> handle;

        public WindowOwner(Func<IntPtr> handle)
        {
            this.handle = handle;
        }

        public IntPtr Handle
        {
            get { return handle(); }
        }
    }
}
