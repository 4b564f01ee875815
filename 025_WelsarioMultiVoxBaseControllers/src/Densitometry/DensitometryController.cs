/*
 * Exposes a command that opens the densitometry form and keeps the command's CanExecute in step
 * with the current state. The command is enabled only when the markers provider yields at least
 * two markers, a window and an image are current, the image has a frame plane, and no form opened
 * here is still open. The state is re-evaluated when the current window or image changes, right
 * after the form is shown, and when the form closes. The form is resolved from the kernel and
 * shown owned by the injected Win32 window.
 */
#region assemblies

using System;
using System.Linq;
using System.Windows.Forms;
using Welsario.Framework.ActionCommands;
using Welsario.Framework.States;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers.Densitometry.Base;
using Welsario.MultiVox.BaseControllers.Densitometry.View;
using Ninject;
using Welsario.MultiVox.BaseControllers.Properties;
using Welsario.Imaging;

#endregion

namespace Welsario.MultiVox.BaseControllers.Densitometry
{
    public class DensitometryController : IDisposable
    {
        #region Fields
        
        public ActionCommand ShowDensitometryTool
        {
            get;
            private set;
        }

        private readonly CurrentItemState<ImageWnd> windowState;
        private readonly CurrentItemState<Image> currentImage;
        private readonly IDefaultMarkersProvider markersProvider;
        private readonly MarkersState markersState;
        /// <summary>
        /// This is non-null while a form opened by ShowTool is open, and CheckCanExecute uses it to
        /// block opening a second one.
        /// </summary>
        private ImageWnd currentWindow;
        private DisposablesCollection disposables;
        private readonly IWin32Window win32Window;
        private readonly IKernel kernel;

        #endregion

        #region Constructors

        public DensitometryController(IKernel kernel, CurrentItemState<ImageWnd> windowState,
            CurrentItemState<Image> currentImage, MarkersState markersState, IDefaultMarkersProvider markersProvider, IWin32Window win32Window)
        {
            this.windowState = windowState;
            this.currentImage = currentImage;
            this.markersState = markersState;
            this.win32Window = win32Window;
            this.markersProvider = markersProvider;
            this.kernel = kernel;

            disposables = new DisposablesCollection();

            ShowDensitometryTool = new ActionCommand(ShowTool) { Name = Resources.String_Densitometry };

            // A change to either the window or the image can flip the null checks in
            // CheckCanExecute, so both changes re-evaluate the command.
            windowState.ItemChanged += (a, b) => UpdateAction();
            currentImage.ItemChanged += (a, b) => UpdateAction();

            // The initial evaluation sets the command state before any change event arrives.
            UpdateAction();
        }

        #endregion

        #region Methods

        private void ShowTool()
        {
            // Capturing the window here makes CheckCanExecute return false while the form stays
            // open.
            currentWindow = windowState.Item;
            var f = (Form)kernel.Get<DensitometryForm>();
            f.Show(win32Window);
            // Closing the form clears the captured window, so the command can be enabled again if
            // the other conditions still hold.
            f.FormClosed += (a, b) =>
            {
                currentWindow = null;
                UpdateAction();
            };
            // This call disables the command now that currentWindow is set.
            UpdateAction();
        }

        private void UpdateAction()
        {
            ShowDensitometryTool.CanExecute = CheckCanExecute();
        }

        private bool CheckCanExecute()
        {
            // The markers are enumerated on every evaluation, so with one marker, or none, the
            // command stays disabled whatever the window and image state.
            if (markersProvider.GetMarkers().Count() < 2)
            {
                return false;
            }

            // The null checks run before FramePlane is called, so FramePlane is never called on a
            // null image.
            if (currentWindow != null || windowState.Item == null || currentImage.Item == null)
            {
                return false;
            }

            if (currentImage.Item.FramePlane() == null)
            {
                return false;

            }

            return true;
        }

        public void Dispose()
        {
            
        }

        #endregion
    }
}
