/*
 * Offers a command that opens the mammography dialog for the current window, and enables it only
 * while a window and an image are current and no dialog is open. Each opening builds a new Ninject
 * kernel, picks the high-pass filter, segmentation method and mask presenter from local settings,
 * and resolves the dialog from it. When the window's frame changes, the dialog is closed. Closing
 * the dialog unhooks the frame handler and enables the command again.
 */
using System;
using Welsario.Imaging;
using Welsario.MultiVox.Configuration;
using Welsario.MultiVox.BaseControllers.Mammo.HealperControls;
using Welsario.Framework.ActionCommands;
using Welsario.MultiVox.BaseControllers.Mammo.View;
using Welsario.Framework.States;
using Welsario.Imaging.Windows;
using Welsario.Framework;
using Welsario.MultiVox.BaseControllers.Mammo.Base;
using Welsario.MultiVox.BaseControllers.Mammo.HighpassMammo;
using Welsario.MultiVox.Base.Progress;
using Ninject;
using Welsario.MultiVox.BaseControllers.Mammo.Presenters;
using LocalSettings = Welsario.MultiVox.Configuration.LocalSettings;

namespace Welsario.MultiVox.BaseControllers.Mammo
{
    public class MammoMVoxController
    {
        private readonly ActionCommand showMammoTool;
        public ActionCommand ShowMammoTool { get { return showMammoTool; } }

        private readonly CurrentItemState<ImageWnd> windowState;
        private readonly CurrentItemState<Image> currentImage;

        private MammoDialog mammoDialog;
        private ImageWnd currentMammoWindow;

        /// <summary>
        /// Bound as a constant in every kernel, so high-pass parameters carry over from one opening
        /// of the dialog to the next.
        /// </summary>
        private readonly HighpassParameters highpassParameters = HighpassParameters.Default;

        public MammoMVoxController(CurrentItemState<ImageWnd> windowState, CurrentItemState<Image> currentImage)
        {
            this.windowState = windowState;
            this.currentImage = currentImage;
            showMammoTool = new ActionCommand(Show)
            {
                Name = Properties.Resources.String_MammoToolsName
            };

            // Either state change can enable or disable the command, so both trigger a recheck.
            windowState.ItemChanged += (a, b) => UpdateCommandState();
            currentImage.ItemChanged += (a, b) => UpdateCommandState();

            UpdateCommandState();
        }

        private void UpdateCommandState()
        {
            // Requiring mammoDialog to be null allows only one dialog at a time.
            showMammoTool.CanExecute = windowState.Item != null && currentImage.Item != null && mammoDialog == null;
        }

        private void Show()
        {
            // The window is captured so the handlers below unhook the window that was current when
            // the dialog opened, even if windowState changes later.
            currentMammoWindow = windowState.Item;

            // A new kernel per opening means its singletons (progress, view parameters, processor,
            // presenter) are shared only by objects built for this one dialog.
            var kernel = new StandardKernel();
            kernel.Bind<IProgress>().To<RawProgress>().InSingletonScope();
            kernel.Bind<ImageWnd>().ToConstant(currentMammoWindow).InTransientScope();
            kernel.Bind<ViewParameters>().ToSelf().InSingletonScope();
            kernel.Bind<HighpassParameters>().ToConstant(highpassParameters).InTransientScope();

            kernel.Bind<IMammoProcessor>().To<MammoProcessor>().InSingletonScope();
            // Settings are read on each opening, so a changed setting takes effect the next time
            // the dialog is shown.
            if (SerializableSettings<LocalSettings>.Instance.UseGPUMammo)
                kernel.Bind<IHighPassFilter>().To<GPUHighPassFilter>();
            else
                kernel.Bind<IHighPassFilter>().To<CPUHighPassFilter>();

            // UseBlockingMammo selects HighpassMammoMethod when set and HighpassGPUMammoMethod
            // otherwise.
            if (SerializableSettings<LocalSettings>.Instance.UseBlockingMammo)
                kernel.Bind<ISegmMethod>().To<HighpassMammoMethod>();
            else
                kernel.Bind<ISegmMethod>().To<HighpassGPUMammoMethod>();

            if (SerializableSettings<LocalSettings>.Instance.UseGrayscaleMammo)
                kernel.Bind<IMaskPresenter>().To<BlackWhitePresenter>().InSingletonScope();
            else
                kernel.Bind<IMaskPresenter>().To<SimplePresenter>().InSingletonScope();

            kernel.Bind<ISegmMethodUIFabric>().To<UIFabric>();
            kernel.Bind<ISegmMethodViewUIFabric>().To<ViewUIFabric>();

            mammoDialog = kernel.Get<MammoDialog>();
            mammoDialog.Show(windowState.Item);
            // On close, the controller clears its references and rechecks the command, so the tool
            // can be opened again.
            mammoDialog.FormClosed +=
                (a, b) =>
                {
                    currentMammoWindow.FrameChanged -= currentMammoWindow_FrameChanged;
                    mammoDialog = null;
                    currentMammoWindow = null;
                    UpdateCommandState();
                };

            currentMammoWindow.FrameChanged += currentMammoWindow_FrameChanged;
            UpdateCommandState();
        }

        void currentMammoWindow_FrameChanged(object sender, EventArgs e)
        {
            // The handler unhooks itself first, so more frame changes during closing cannot call
            // Close again; the second removal in FormClosed then does nothing.
            currentMammoWindow.FrameChanged -= currentMammoWindow_FrameChanged;
            if (mammoDialog != null)
                mammoDialog.Close();
        }
    }
}
