/*
 * Provides a display mode whose central control is a single SheetView of layout windows. It
 * attaches each window to a set of controllers when the sheet creates that window, and detaches it
 * when the sheet closes it. InitControllerList builds the controller list. Some controllers it
 * creates itself. Others it takes from the Mode2D mode found through ModeSwitcher, along with its
 * AutoDisplay, ActiveWindows and XYIntensity controllers. Registering a window looks up
 * controllers and the view-model arranger that InitControllerList sets up, so that method has to
 * run before the sheet creates any window. When a window gains activation or changes series, its
 * series is passed to OnSeriesActivate.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers.DICOMSend;
using Welsario.MultiVox.BaseControllers.Graph;
using Welsario.MultiVox.BaseControllers.Loupe;
using Welsario.MultiVox.BaseControllers.PatientOrientation;
using Welsario.MultiVox.BaseControllers.ROIView;
using Welsario.MultiVox.BaseControllers.ScoutContainers;
using Welsario.MultiVox.BaseControllers.SelfCrossController;
using Welsario.MultiVox.BaseControllers.SideMark;
using Welsario.MultiVox.BaseControllers.SeriesCombine;
using Welsario.MultiVox.Configuration;
using Welsario.MultiVox.FilmMaker.Controllers;
using Welsario.MultiVox.FilmMaker.PrintQueueController;
using Welsario.Windows.Forms; 
using Welsario.MultiVox.BaseControllers;
using Welsario.Imaging.Windows;
using Welsario.Imaging;
using Welsario.Framework;
using Welsario.Imaging.Base;
using LocalSettings = Welsario.MultiVox.Configuration.LocalSettings;

namespace Welsario.MultiVox.Mode2D
{
    [Mode("Additional monitor", 0, ModePanelsType.Slices, false)]
    public class MonitorMode2D : ModeBase
    {
        /// <summary>
        /// The one sheet this mode owns. It is returned by both UserControl and SheetView, and its
        /// window events drive all per-window controller registration.
        /// </summary>
        readonly SheetView sheetView = new SheetView();
        /// <summary>
        /// Walks the registered-mode keys and compares each key's TypeName with FilmMode's full
        /// type name, rather than indexing the dictionary directly. It returns the stored flag of
        /// the first key that matches, or false when none matches.
        /// </summary>
        public static bool FilmModeRegistered
        {
            get
            {
                foreach (var key in SerializableSettings<LocalSettings>.Instance.RegisteredModes.Keys)
                {
                    if (key.TypeName == typeof(FilmMode.FilmMode).FullName)
                        return SerializableSettings<LocalSettings>.Instance.RegisteredModes[key];
                }
                return false;
            }
        }

        /// <summary>
        /// Subscribes to the sheet's window events in the constructor, so no window the sheet
        /// creates later can escape registration.
        /// </summary>
        public MonitorMode2D(ModeInitParams p)
            : base(p)
        {
            ParamsDialog.Add<DisplaySettingsTab>();
            ParamsDialog.Add<ImportExportSettingsTab>();

            sheetView.WindowCreated += new EventHandler<FrameViewEventArgs>(SheetView_WindowCreated);
            sheetView.WindowClosed += new EventHandler<FrameViewEventArgs>(SheetView_WindowClosed);
        }

        public SheetView SheetView
        {
            get { return sheetView; }
        }

        /// <summary>
        /// Get central user control of mode.
        /// </summary>
        public override UserControl UserControl
        {
            get { return sheetView; }
        }

        /// <summary>
        /// Returns an empty string as the mode's name.
        /// </summary>
        public override string ModeName
        {
            get { return ""; }
        }

        /// <summary>
        /// Assigned only in InitControllerList. It receives every window add and remove, so it
        /// stays null until that method has run.
        /// </summary>
        private ViewModelArranger viewModelArranger;

        /// <summary>
        /// Detaches the window from its controllers first, then drops the two event handlers, so a
        /// closed window no longer reports activation or series changes.
        /// </summary>
        void SheetView_WindowClosed(object sender, FrameViewEventArgs e)
        {
            UnRegisterWindowControllers(e.Window);
            e.Window.ActiveChanged -= Window_ActiveChanged;
            e.Window.SeriesChanged -= Window_SeriesChanged;
        }

        /// <summary>
        /// Mirrors SheetView_WindowClosed in reverse order: controllers are attached before the
        /// window's events are hooked.
        /// </summary>
        void SheetView_WindowCreated(object sender, FrameViewEventArgs e)
        {
            RegisterWindowControllers(e.Window);
            e.Window.ActiveChanged += Window_ActiveChanged;
            e.Window.SeriesChanged += Window_SeriesChanged;
        }

        /// <summary>
        /// A series change in the active window is announced as the active series. Then every
        /// window in the sheet is checked, and SeriesShowControl is cleared only when no window
        /// holds a series. For example, if three windows are emptied one by one, the control keeps
        /// its series until the third one becomes empty.
        /// </summary>
        void Window_SeriesChanged(object sender, EventArgs e)
        {
            LayoutWnd window = sender as LayoutWnd;
            if (window.Active)
            {
                OnSeriesActivate(window.Series);
            }
            ImageSeries seriesExist = null;
            foreach (LayoutWnd wnd in this.SheetView.Windows)
            {
                if (wnd.Series != null)
                    seriesExist = wnd.Series;
            }
            if (SeriesShowControl != null)
            {
                if (seriesExist == null)
                    SeriesShowControl.ImageSeries = null;
            }
        }

        /// <summary>
        /// ActiveChanged fires both when a window gains activation and when it loses it. Only the
        /// window that has become active passes its series on.
        /// </summary>
        void Window_ActiveChanged(object sender, EventArgs e)
        {
            LayoutWnd window = sender as LayoutWnd;
            if (window.Active)
            {
                OnSeriesActivate(window.Series);
            }
        }

        [Deployment, HaspDeployment]
        public override void InitControllerList(ModeInitParams p)
        {
            // The deployment check runs before the base class or any controller is initialised.
            new HaspDeploymentAttribute().Check();
            base.InitControllerList(p);

            // The arranger wraps a CommonMode2DArrange built over this mode and the configuration
            // source resolved from DependencyInjection. Windows are later added to it and removed
            // from it.
            viewModelArranger = new ViewModelArranger(new CommonMode2DArrange(this, DependencyInjection.Get<Microsoft.Practices.EnterpriseLibrary.Common.Configuration.IConfigurationSource>()));

            // Controllers added through Add<T>() are created for this mode. The lines that pass in
            // Mode2D's ControllerList.Get results add the object Mode2D's list returns instead of
            // building a new one, so they rely on Mode2D's list already holding those controllers.
            ControllerList.Add<KeyFrameController>();
            ControllerList.Add<MiscController>();
            ControllerList.Add<ExportController>();
            ControllerList.Add<EditController>();
            ControllerList.Add<LayoutController>();
            ControllerList.Add<PlayButtonsController>();
            ControllerList.Add<SliceController>();
            ControllerList.Add<DragController>();
            ControllerList.Add<LutController>();
            ControllerList.Add<LutsStoreController>();
            ControllerList.Add<TransformController>();
            ControllerList.Add<RulerController>();
            ControllerList.Add(ModeSwitcher.Switcher.Get<Mode2D>().ControllerList.Get<SeriesCombineController>());
            ControllerList.Add(ModeSwitcher.Switcher.Get<Mode2D>().ControllerList.Get<CursorController>());
            ControllerList.Add<MeasurementsController>();
            ControllerList.Add(ModeSwitcher.Switcher.Get<Mode2D>().ControllerList.Get<SideMarkController>());
            ControllerList.Add<DrawBorderController>();
            ControllerList.Add<PrintController>();
            ControllerList.Add<PrintQueueController>();
            ControllerList.Add(ModeSwitcher.Switcher.Get<Mode2D>().ControllerList.Get<DICOMSendController>());
            ControllerList.Add(ModeSwitcher.Switcher.Get<Mode2D>().ControllerList.Get<GraphController>());
            ControllerList.Add(ModeSwitcher.Switcher.Get<Mode2D>().ControllerList.Get<ScoutController>());
            ControllerList.Add(ModeSwitcher.Switcher.Get<Mode2D>().ControllerList.Get<CrossController>());
            ControllerList.Add(ModeSwitcher.Switcher.Get<Mode2D>().ControllerList.Get<LoupeController>());
            ControllerList.Add(ModeSwitcher.Switcher.Get<Mode2D>().ControllerList.Get<PreFilterInterpolationController>());
            ControllerList.Add(ModeSwitcher.Switcher.Get<Mode2D>().ControllerList.Get<ScoutContainersController>());
            ControllerList.Add(ModeSwitcher.Switcher.Get<Mode2D>().ControllerList.Get<PatientOrientationController>());
            ControllerList.Add(ModeSwitcher.Switcher.Get<Mode2D>().ControllerList.Get<ROIViewController>());

            // Pluggable controllers join after the fixed set. They are attached to each window by
            // RegisterPluggableControllers and detached by UnRegisterPluggableControllers.
            PluggableControllersLoader.AddControllers(ControllerList);

            // Cross-wiring starts only after every controller has been added, because each Get
            // here needs its controller to be in the list already.
            ControllerList.Get<LayoutController>().ControlPanelForFullScreen = MainSplitLayout.ControllerPanel;
            // Whenever MiscController raises FilesExported, this mode's ExportController performs
            // its export action.
            ControllerList.Get<MiscController>().FilesExported += delegate(object sender, EventArgs e)
            {
                m_ControllerList.Get<ExportController>().PerformExportClick();
            }; 
            ControllerList.Get<ExportController>().Progress = p.MainProgress;
            // EditController and TransformController both receive this mode's
            // MeasurementsController.
            ControllerList.Get<EditController>().MeasurementsController = m_ControllerList.Get<MeasurementsController>();
            // The sheet is registered with this mode's LayoutController and also with the shared
            // SameLayoutController instance.
            ControllerList.Get<LayoutController>().Add(sheetView);
            SameLayoutController.Instance.Add(sheetView);
            ControllerList.Get<RulerController>().SheetView = sheetView;
            ControllerList.Get<TransformController>().MeasurementsController = m_ControllerList.Get<MeasurementsController>();

            // AutoDisplayController is not added to this mode's list. PrintController gets
            // Mode2D's instance here, and windows are registered with that same instance.
            ControllerList.Get<PrintController>().AutoDisplayController = ModeSwitcher.Switcher.Get<Mode2D>().ControllerList.Get<AutoDisplayController>();
            ControllerList.Get<MeasurementsController>().GraphController = ControllerList.Get<GraphController>();
            // Thumbnail actions in this mode are forwarded to Mode2D's AutoDisplayController
            // through MonitorMode2D_FrameThumbnailAction.
            FrameThumbnailAction += MonitorMode2D_FrameThumbnailAction;
        }

        private void MonitorMode2D_FrameThumbnailAction(IMainSplitLayout mainSplitLayout, Image image)
        {
            ModeSwitcher.Switcher.Get<Mode2D>().ControllerList.Get<AutoDisplayController>().Mode_FrameThumbnailAction(mainSplitLayout, image);
        }

        /// <summary>
        /// Undoes RegisterWindowControllers, checking the same interfaces against the same
        /// controllers in the same order. Each type check picks the controllers that suit one
        /// interface, so a window is removed from every controller that matches it. For example, a
        /// window that is both ISlicesWnd and ILutControlledWnd leaves SliceController,
        /// PlayButtonsController, LutsStoreController and LutController.
        /// </summary>
        void UnRegisterWindowControllers(LayoutWnd window)
        {
            if (window is ImageWnd)
                ControllerList.Get<PreFilterInterpolationController>().Remove(window as ImageWnd);
            if (window is IExportContainer)
                m_ControllerList.Get<ExportController>().Remove(window as IExportContainer);
            // A null window fails every is-check and skips these guarded blocks. It still reaches
            // the pluggable-controller and arranger calls at the end.
            if (window != null)
            {
                ControllerList.Get<KeyFrameController>().Remove(window);
                ControllerList.Get<DragController>().Remove(window);
                ControllerList.Get<MiscController>().Remove(window);
                ControllerList.Get<EditController>().Remove(window);
                ControllerList.Get<ScoutController>().Remove(window);
                ControllerList.Get<PrintController>().Remove(window);
                ControllerList.Get<DICOMSendController>().Remove(window);
                // Removed from Mode2D's AutoDisplayController, matching where
                // RegisterWindowControllers added it.
                ModeSwitcher.Switcher.Get<Mode2D>().ControllerList.Get<AutoDisplayController>().Remove(window);
                ControllerList.Get<GraphController>().Remove(window);
                ControllerList.Get<LoupeController>().Remove(window);
                ControllerList.Get<SeriesCombineController>().Remove(window);
                ControllerList.Get<CrossController>().Remove(window);
            }
            if (window is IMouseDragWnd)
                m_ControllerList.Get<TransformController>().Remove(window as IMouseDragWnd);
            if (window is IPaintViewSheetWindow)
                m_ControllerList.Get<DrawBorderController>().Remove(window as IPaintViewSheetWindow);
            if (window is IPaintGraphicsOverlays)
                m_ControllerList.Get<SideMarkController>().Remove(window as IPaintGraphicsOverlays);
            if (window is IPaintWindowOverlays)
                ControllerList.Get<ScoutContainersController>().Remove(window as IPaintWindowOverlays);
            if (window != null)
            {
                // ActiveWindowsController is also looked up in Mode2D's list, not in this mode's.
                ModeSwitcher.Switcher.Get<Mode2D>().ControllerList.Get<ActiveWindowsController>().Remove(window);
            }
            if (window is ISlicesWnd)
            {
                m_ControllerList.Get<SliceController>().Remove(window as ISlicesWnd);
                m_ControllerList.Get<PlayButtonsController>().Remove(window as ISlicesWnd);
            }
            if (window is ITransformWindow)
            {
                // XYIntensityController is taken from Mode2D, while PatientOrientationController
                // and CursorController come from this mode's list.
                ModeSwitcher.Switcher.Get<Mode2D>().ControllerList.Get<XYIntensityController>().Remove(window as ITransformWindow);
                ControllerList.Get<PatientOrientationController>().Remove(window as ITransformWindow);
                ControllerList.Get<CursorController>().Remove(window as ITransformWindow);
            }
            if (window is ILutControlledWnd)
            {
                m_ControllerList.Get<LutsStoreController>().Remove(window as ILutControlledWnd);
                m_ControllerList.Get<LutController>().Remove(window as ILutControlledWnd);
            }
            if (window is IMeasureHandlerWnd)
            {
                m_ControllerList.Get<MeasurementsController>().Remove(window as IMeasureHandlerWnd);
                m_ControllerList.Get<RulerController>().Remove(window as IMeasureHandlerWnd);
            }
            if (window is ImageWnd)
                ControllerList.Get<ROIViewController>().Remove(window as ImageWnd);

            // Pluggable controllers are detached after all the fixed ones.
            PluggableControllersLoader.UnRegisterPluggableControllers(ControllerList, window);

            // The arranger is told last, after the window has left every controller.
            viewModelArranger.RemoveWindow(window);
        }

        /// <summary>
        /// Attaches a newly created window to each controller whose interface it implements. It
        /// uses the same checks and order that UnRegisterWindowControllers uses for removal, so any
        /// controller added here needs a matching Remove there.
        /// </summary>
        void RegisterWindowControllers(LayoutWnd window)
        {
            if (window is ImageWnd)
                ControllerList.Get<PreFilterInterpolationController>().Add(window as ImageWnd);
            if (window is IExportContainer)
                m_ControllerList.Get<ExportController>().Add(window as IExportContainer);
            if (window != null)
            {
                ControllerList.Get<KeyFrameController>().Add(window);
                ControllerList.Get<DragController>().Add(window);
                ControllerList.Get<MiscController>().Add(window);
                ControllerList.Get<EditController>().Add(window);
                ControllerList.Get<ScoutController>().Add(window);
                ControllerList.Get<PrintController>().Add(window);
                ControllerList.Get<DICOMSendController>().Add(window);
                // The window goes to Mode2D's AutoDisplayController, the same instance that
                // PrintController was given in InitControllerList.
                ModeSwitcher.Switcher.Get<Mode2D>().ControllerList.Get<AutoDisplayController>().Add(window);
                ControllerList.Get<GraphController>().Add(window);
                ControllerList.Get<LoupeController>().Add(window);
                ControllerList.Get<SeriesCombineController>().Add(window);
                ControllerList.Get<CrossController>().Add(window);
            }
            if (window is IMouseDragWnd)
                m_ControllerList.Get<TransformController>().Add(window as IMouseDragWnd);
            if (window is IPaintViewSheetWindow)
                m_ControllerList.Get<DrawBorderController>().Add(window as IPaintViewSheetWindow);
            if (window is IPaintGraphicsOverlays)
                m_ControllerList.Get<SideMarkController>().Add(window as IPaintGraphicsOverlays);
            if (window is IPaintWindowOverlays)
                ControllerList.Get<ScoutContainersController>().Add(window as IPaintWindowOverlays);
            if (window != null)
            {
                // Adds the window to Mode2D's ActiveWindowsController, which is the one
                // UnRegisterWindowControllers removes it from.
                ModeSwitcher.Switcher.Get<Mode2D>().ControllerList.Get<ActiveWindowsController>().Add(window);
            }
            if (window is ISlicesWnd)
            {
                m_ControllerList.Get<SliceController>().Add(window as ISlicesWnd);
                m_ControllerList.Get<PlayButtonsController>().Add(window as ISlicesWnd);
            }
            if (window is ITransformWindow)
            {
                ModeSwitcher.Switcher.Get<Mode2D>().ControllerList.Get<XYIntensityController>().Add(window as ITransformWindow);
                ControllerList.Get<PatientOrientationController>().Add(window as ITransformWindow);
                ControllerList.Get<CursorController>().Add(window as ITransformWindow);
            }
            if (window is ILutControlledWnd)
            {
                m_ControllerList.Get<LutsStoreController>().Add(window as ILutControlledWnd);
                m_ControllerList.Get<LutController>().Add(window as ILutControlledWnd);
            }
            if (window is IMeasureHandlerWnd)
            {
                m_ControllerList.Get<MeasurementsController>().Add(window as IMeasureHandlerWnd);
                m_ControllerList.Get<RulerController>().Add(window as IMeasureHandlerWnd);
            }
            if (window is ImageWnd)
                ControllerList.Get<ROIViewController>().Add(window as ImageWnd);

            // Every registered window gets the context menu strip of this mode's controller list.
            window.ContextMenuStrip = m_ControllerList.ContextMenuStrip;
            // Pluggable controllers attach after the fixed ones, mirroring the removal order.
            PluggableControllersLoader.RegisterPluggableControllers(ControllerList, window);

            // The arranger learns about the window only after all of its controllers are in place.
            viewModelArranger.AddWindow(window);
        }
    }
}
