/*
 * Shows the dialogs for importing a folder or files. It declares its own Dispose but does not
 * extend IDisposable.
 */
namespace Welsario.MultiVox.Base
{
    public interface IMiscController
    {
        void ImportFolderDialogShow();
        void ImportFilesDialogShow();
        void Dispose();
    }
}
