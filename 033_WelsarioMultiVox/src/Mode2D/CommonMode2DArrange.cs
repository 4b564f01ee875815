/*
 * Sets up the 2D viewing mode around a Ninject kernel. The constructor binds shared current-window
 * and current-frame state, the mode itself, and densitometry, measurement and configured extension
 * modules into the kernel, then registers tool and display commands in the mode's menu binder,
 * some only for admin runs or under local settings. Arrange returns the mode-wide items and
 * CreateViewsForWindow the per-window items, both adding what each IMode2DExtension bound in the
 * kernel contributes. Dispose releases the menu registrations, then the kernel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Base.NinjectExtensions;
using System.Windows.Forms;
using Welsario.Imaging.Windows;
using Ninject;
using Ninject.Modules;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Welsario.MultiVox.BaseControllers.FreeImagesOnClose;
using Welsario.Imaging;
using Welsario.MultiVox.BaseControllers.ArithmImages;
using Welsario.MultiVox.BaseControllers.Measure.OldController;
using Welsario.MultiVox.BaseControllers.InDbManager;
using Welsario.MultiVox.BaseControllers.Measure;
using Welsario.MultiVox.BaseControllers.AppOptionsDisplay;
using Welsario.MultiVox.BaseControllers.DicomDisplay;
using Welsario.MultiVox.BaseControllers.OverlayController;
using Welsario.MultiVox.Configuration;
using Welsario.MultiVox.Configuration.ConfigSections;
using Welsario.MultiVox.BaseControllers.Mammo;
using Welsario.MultiVox.BaseControllers.OverlayController2.SimpleEdit;
using Welsario.MultiVox.BaseControllers.Densitometry;
using Welsario.MultiVox.Mode2D.Mode2DExtensions.Base;
using Welsario.MultiVox.BaseControllers.Densitometry.View;
using Welsario.MultiVox.BaseControllers.XMARO;
using Welsario.MultiVox.Mode2D.Mode2DExtensions.MagicGlass;
using Welsario.Framework.ActionCommands;
using Welsario.MultiVox.BaseControllers;
using Welsario.Framework.States;
using LocalSettings = Welsario.MultiVox.Configuration.LocalSettings;


namespace Welsario.MultiVox.Mode2D
{
    public class CommonMode2DArrange : IViewModelArrange, IDisposable
    {
        public CurrentItemState<LayoutWnd> CurrentWindow { get { return currentWindow; } }
        public CurrentItemState<Image> CurrentFrame { get { return currentFrame; } }

        /// <summary>
        /// Set once in the constructor from the process command line and read only there.
        /// </summary>
        bool isAdmin;

        //Controllers
        private readonly ArithmController arithmController = new ArithmController();
        private DicomDisplayStateController dicomDisplayStateController;
        private readonly MammoMVoxController mammoController;
        private readonly ModeBase mode;

        //State
        private readonly CurrentItemState<LayoutWnd> currentWindow = new CurrentItemState<LayoutWnd>();
        private readonly CurrentItemState<ImageWnd> currentImageWindow = new CurrentItemState<ImageWnd>();
        private readonly CurrentItemState<Image> currentFrame = new CurrentItemState<Image>();

        /// <summary>
        /// Menu registrations and the cache monitor owned by this object; the arrays returned by
        /// Arrange and CreateViewsForWindow are separate and left to the caller.
        /// </summary>
        private readonly List<IDisposable> disposables = new List<IDisposable>();

        /// <summary>
        /// One kernel per instance; it is disposed last in Dispose.
        /// </summary>
        private readonly IKernel kernel = new StandardKernel();

        private readonly InDbManagerController inDbManagerController = new InDbManagerController();
        private readonly SimpleEditController overlaysSimpleEditController = new SimpleEditController();

        public CommonMode2DArrange(ModeBase mode, IConfigurationSource configurationSource)
        {
            this.mode = mode;

            // ToConstant makes every resolution return these same instances, so controllers built
            // by the kernel share state with the fields here.
            kernel.Bind<CurrentItemState<ImageWnd>>().ToConstant(currentImageWindow).InTransientScope();
            kernel.Bind<CurrentItemState<Image>>().ToConstant(currentFrame).InTransientScope();
            kernel.Bind<ModeBase>().ToConstant(mode).InTransientScope();

            kernel.Load<BaseControllers.Densitometry.Module>();
            kernel.Load<OldControllerModule>();

            kernel.Load(new RedirectModule(new[] { typeof (IWin32Window),
                                           typeof (IMethodConstants),
                                           typeof (IMachineConstants),
                                           typeof (Base.EventAggregation.IEventAggregator),
                                           typeof (Base.Progress.IBackProgress) }));
            // The lambda runs on each resolution and hands back the controller already held by the
            // mode instead of building a new one.
            kernel.Bind<MeasurementsController>().ToMethod(w => mode.ControllerList.Get<MeasurementsController>());
            // The cast throws if the section has another type; a missing section comes back null
            // and is skipped. Each module is itself resolved from the kernel by type, so it can
            // take the bindings above as constructor arguments, and entries that are not
            // ModuleElement are ignored.
            var extsCfg = (ModulesConfiguration)configurationSource.GetSection("mode2DExtensions");
            if (extsCfg != null && extsCfg.ModulesItems != null)
            {
                foreach (var me in extsCfg.ModulesItems.OfType<ModuleElement>())
                {
                    kernel.Load((INinjectModule)kernel.Get(me.ModuleType));
                }
            }

            //Controllers creating
            dicomDisplayStateController = new DicomDisplayStateController(currentFrame);
            mammoController = new MammoMVoxController(currentImageWindow, currentFrame);
            // Resolved through the kernel, which relies on the densitometry module loaded above;
            // only its menu command is kept.
            var densitometryController = kernel.Get<DensitometryController>();
            disposables.Add(mode.MenuBinder.AddCommand(dicomDisplayStateController.ShowDicomCommand, CommandPlacement.DisplayAndView));
            disposables.Add(mode.MenuBinder.AddSwitcher(OverlayManager.DisplayState.ShowInfo, CommandPlacement.DisplayAndView));
            disposables.Add(mode.MenuBinder.AddCommand(arithmController.ShowArithmWindowCommand, CommandPlacement.Tools));
            disposables.Add(mode.MenuBinder.AddCommand(mammoController.ShowMammoTool, CommandPlacement.Tools));
            disposables.Add(mode.MenuBinder.AddCommand(densitometryController.ShowDensitometryTool, CommandPlacement.Tools));
            
            isAdmin = CheckAdminParameter();
            if (isAdmin)
            {
                disposables.Add(mode.MenuBinder.AddCommand(inDbManagerController.ShowDbManagerCommand, CommandPlacement.Tools));
                // The overlay editor is offered only when overlays come from settings.
                if (LocalSettings.Instance.DefaultOverlaySource == DefaultOverlaySource.FromSettings)
                {
                    disposables.Add(mode.MenuBinder.AddCommand(overlaysSimpleEditController.ShowCommand, CommandPlacement.Tools));
                }
                // The controller is created inline; only its command is kept, through the menu
                // registration.
                disposables.Add(mode.MenuBinder.AddCommand(new Controller().ShowAppOptionsCommand,
                        CommandPlacement.Tools));
            }
            if (LocalSettings.Instance.RemoveSeriesFromCacheOnClose)
            {
                disposables.Add(new FreeImagesOnCloseMonitor());
            }

            // Singleton scope makes the instance whose console commands are added here the same
            // one that Arrange later hands out.
            kernel.Bind<XmaroController>().ToSelf().InSingletonScope();
            if (XmaroController.XmaroInstalled)
            {
                foreach(var c in kernel.Get<XmaroController>().ShowConsoleCommands)
                {
                    disposables.Add(mode.MenuBinder.AddCommand(c, CommandPlacement.Tools));
                }
            }
        }

        private bool CheckAdminParameter()
        {
            // Matches only the exact, case-sensitive arguments "/admin" or "-admin".
            if (Environment.GetCommandLineArgs().Contains<string>("/admin") || Environment.GetCommandLineArgs().Contains<string>("-admin"))
                return true;
            return false;
        }

        public IDisposable[] Arrange()
        {
            var result = new List<IDisposable>();

            // Returned to the caller, which then owns its disposal, unlike the menu registrations
            // kept in disposables.
            result.Add(dicomDisplayStateController);
            result.Add(new ActiveWindowToFrameItemState(currentFrame, currentWindow));
            if (XmaroController.XmaroInstalled)
            {
                result.Add(kernel.Get<XmaroController>());
            }
            // Each bound extension's Init results are appended after the built-in items.
            foreach (var ext in kernel.GetAll<IMode2DExtension>())
            {
                result.AddRange(ext.Init());
            }

            return result.ToArray();
        }

        public IDisposable[] CreateViewsForWindow(LayoutWnd window)
        {
            var result = new List<IDisposable>();

            // The binding holds only the latest window, so the display items and extensions
            // resolved below in this call receive this window.
            kernel.Rebind<LayoutWnd>().ToConstant(window).InTransientScope();
            result.Add(new ActiveWindowToCurrentItemState<LayoutWnd>(currentWindow, window, window));
            // Only image windows get image-window tracking plus marker and contour display; other
            // layout windows get only the overlay element and extension items.
            if (window is ImageWnd)
            {
                result.Add(new ActiveWindowToCurrentItemState<ImageWnd>(currentImageWindow, (ImageWnd)window, window));
                result.Add(kernel.Get<MarkersDisplayItem>());
                result.Add(kernel.Get<ContoursDisplayItem>());
            }
            result.Add(OverlayManager.GetWindowElement(window));
            foreach (var ext in kernel.GetAll<IMode2DExtension>())
            {
                result.AddRange(ext.ArrangeWindow(window));
            }
            return result.ToArray();
        }

        public void Dispose()
        {
            // The list is cleared after disposal so a second Dispose call does not dispose its
            // entries again.
            disposables.ForEach(w => w.Dispose());
            disposables.Clear();
            kernel.Dispose();
        }
    }
}
