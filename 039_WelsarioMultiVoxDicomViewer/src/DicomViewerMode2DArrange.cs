/*
 * Supplies the DicomView mode's view-model arrangement: menu commands and shared current-item
 * state at mode level, plus per-window objects that track the active window. The constructor
 * registers commands through the mode's MenuBinder and keeps each returned registration for
 * Dispose; the database manager command is added only when a /admin or -admin argument is present.
 * Arrange returns mode-wide objects tied to currentFrame and currentWindow. CreateViewsForWindow
 * returns per-window objects that feed currentWindow, and for image windows also
 * currentImageWindow.
 */
using System.Collections.Generic;
using System.Linq;
using Welsario.Framework.ActionCommands;
using Welsario.Framework.States;
using Welsario.Imaging;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers;
using Welsario.MultiVox.BaseControllers.ArithmImages;
using Welsario.MultiVox.BaseControllers.DicomDisplay;
using Welsario.MultiVox.BaseControllers.OverlayController;
using Welsario.MultiVox.BaseControllers.XMARO;
using Welsario.MultiVox.Base.Views;
using Welsario.MultiVox.BaseControllers.InDbManager;
using Welsario.MultiVox.BaseControllers.FreeImagesOnClose;
using Welsario.MultiVox.Configuration;
using System;
using static System.Environment;
using Welsario.Framework;
using Ninject;
using LocalSettings = Welsario.MultiVox.Configuration.LocalSettings;

namespace Welsario.MultiVox.DicomViewer
{
    public class DicomViewerMode2DArrange : IViewModelArrange, IDisposable
    {
        #region Fields

        private bool isAdmin;
        private DicomDisplayStateController dicomDisplayStateController;

        private readonly ModeBase mode;

        private readonly ArithmController arithmController = new ArithmController();

        private readonly CurrentItemState<LayoutWnd> currentWindow =
            new CurrentItemState<LayoutWnd>();
        private readonly CurrentItemState<ImageWnd> currentImageWindow =
            new CurrentItemState<ImageWnd>();
        /// <summary>
        /// Read by dicomDisplayStateController and linked to currentWindow by the object that
        /// Arrange creates.
        /// </summary>
        private readonly CurrentItemState<Image> currentFrame = new CurrentItemState<Image>();
        
        private readonly InDbManagerController inDbManagerController = new InDbManagerController();
        /// <summary>
        /// Its singleton binding makes the XmaroController whose commands are added to the menu the
        /// same instance that Arrange returns.
        /// </summary>
        private readonly IKernel kernel = new StandardKernel();

        /// <summary>
        /// Holds the menu registrations and the optional cache monitor; only these are released by
        /// Dispose.
        /// </summary>
        private readonly List<IDisposable> disposables = new List<IDisposable>();

        #endregion

        #region Constructors

        public DicomViewerMode2DArrange(ModeBase mode)
        {
            this.mode = mode;

            dicomDisplayStateController = new DicomDisplayStateController(currentFrame);
            disposables.Add(mode.MenuBinder.AddCommand(dicomDisplayStateController.ShowDicomCommand, CommandPlacement.View));
            disposables.Add(mode.MenuBinder.AddSwitcher(OverlayManager.DisplayState.ShowInfo, CommandPlacement.View));

            disposables.Add(mode.MenuBinder.AddCommand(arithmController.ShowArithmWindowCommand, CommandPlacement.Tools));

            // The monitor is created only when the local setting asks for series to be removed
            // from cache on close.
            if (SerializableSettings<LocalSettings>.Instance.RemoveSeriesFromCacheOnClose)
                disposables.Add(new FreeImagesOnCloseMonitor());

            isAdmin = CheckAdminParameter();
            if (isAdmin)
            {
                disposables.Add(mode.MenuBinder.AddCommand(inDbManagerController.ShowDbManagerCommand, CommandPlacement.Tools));
            }

            kernel.Bind<XmaroController>().ToSelf().InSingletonScope();

            if (XmaroController.XmaroInstalled)
                foreach (var cmd in kernel.Get<XmaroController>().ShowConsoleCommands)
                    disposables.Add(mode.MenuBinder.AddCommand(cmd, CommandPlacement.Tools));
        }

        private bool CheckAdminParameter()
        {
            // Compares whole arguments exactly and case-sensitively, so /admin or -admin count,
            // but /Admin or /admin=1 do not.
            return GetCommandLineArgs().Contains("/admin") || GetCommandLineArgs().Contains("-admin");
        }

        #endregion

        /// <summary>
        /// Returns the mode-level objects on each call. They are not in disposables, so releasing
        /// them is left to whoever receives the array.
        /// </summary>
        public IDisposable[] Arrange()
        {
            var controllers = new List<IDisposable>();
            controllers.Add(dicomDisplayStateController);
            controllers.Add(new ActiveWindowToFrameItemState(currentFrame, currentWindow));

            if (XmaroController.XmaroInstalled)
            {
                controllers.Add(kernel.Get<XmaroController>());
            }
            return controllers.ToArray();
        }

        public IDisposable[] CreateViewsForWindow(LayoutWnd window)
        {
            var viewsController = new List<IDisposable> {
                new ActiveWindowToCurrentItemState<LayoutWnd> (currentWindow, window, window),
            };

            if (window is ImageWnd)
                viewsController.Add(new ActiveWindowToCurrentItemState<ImageWnd>(
                    currentImageWindow, (ImageWnd) window, window));

            viewsController.Add(OverlayManager.GetWindowElement(window));

            return viewsController.ToArray();
        }

        #region Dispose

        public void Dispose()
        {
            // Clearing after disposal means a second call disposes nothing again.
            disposables.ForEach(w => w.Dispose());
            disposables.Clear();
        }

        #endregion

    }
}
