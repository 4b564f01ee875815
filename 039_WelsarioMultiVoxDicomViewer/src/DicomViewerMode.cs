/*
 * Defines the DicomView viewing mode. It fills the settings dialog, builds the mode's controller
 * list and wires controllers to one another, then follows the sheet's windows as they are created
 * and closed. Each new window is handed to every controller whose interface it implements, and
 * then to the view-model arranger; on close, the same controllers and the arranger drop it again.
 * InitControllerList has to run before any window appears, because registration uses the arranger
 * and controllers it creates. While a window is open, it reports its series through
 * OnSeriesActivate whenever it becomes active or changes series while active.
 */
using System;
using System.Windows.Forms;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers;
using Welsario.MultiVox.Base.LocalDB;
using Welsario.MultiVox.BaseControllers.Loupe;
using Welsario.MultiVox.BaseControllers.SelfCrossController;
using Welsario.MultiVox.BaseControllers.WEBPacsDownloadController;
using Welsario.MultiVox.BaseControllers.Graph;
using Welsario.MultiVox.BaseControllers.Help;
using Welsario.MultiVox.BaseControllers.PatientOrientation;
using Welsario.MultiVox.BaseControllers.ScoutContainers;
using Welsario.MultiVox.BaseControllers.SideMark;
using Welsario.MultiVox.Configuration;
using Welsario.MultiVox.Mode2D.DicomQR;
using Welsario.Windows.Forms;
using Welsario.Imaging;
using Welsario.MultiVox.Mode2D;

namespace Welsario.MultiVox.DicomViewer
{
    [Mode("DicomView", 0, ModePanelsType.Seriesshow | ModePanelsType.Controller,  true)]
    public class DicomViewerMode : ModeBase
    {
        /// <summary>
        /// Created in InitControllerList around DicomViewerMode2DArrange. Every window added to or
        /// removed from the sheet is passed to it, and it is disposed with the mode.
        /// </summary>
        private ViewModelArranger viewModelArrange;

        /// <summary>
        /// Sheet holding the layout windows. It is also the control returned by UserControl, and
        /// its window events drive controller registration.
        /// </summary>
        private SheetView sheetView = new SheetView();
        public SheetView SheetView { get { return sheetView; } }

        public DicomViewerMode(ModeInitParams initParams)
            : base(initParams)
        {
            #region Параметры

            // Each Add puts one settings page type into the mode's parameters dialog.
            ParamsDialog.Add<DisplaySettingsTab>();
            ParamsDialog.Add<ImportExportSettingsTab>();
            ParamsDialog.Add<LocalDBSettingsControl>();
            ParamsDialog.Add<QRSettingsPage>();

            #endregion

            // Window creation and closing on the sheet drive RegisterWindowControllers and
            // UnRegisterWindowControllers. Those handlers use viewModelArrange, so windows are
            // expected only after InitControllerList has run.
            SheetView.WindowCreated += SheetView_WindowCreated;
            SheetView.WindowClosed += SheetView_WindowClosed;
        }

        #region Overrides of ModeBase

        protected override void Dispose(bool disposing)
        {
            // Base disposal runs first, then the arranger built in InitControllerList is disposed.
            base.Dispose(disposing);

            viewModelArrange.Dispose();
        }

        #endregion

        #region Window Handling

        /// <summary>
        /// Undoes SheetView_WindowCreated for a closing window. Controllers and arranger drop it,
        /// then its activity and series handlers are detached, so a closed window no longer reports
        /// series.
        /// </summary>
        private void SheetView_WindowClosed(object sender, FrameViewEventArgs e)
        {
            UnRegisterWindowControllers(e.Window);

            e.Window.ActiveChanged -= Window_ActiveChanged;
            e.Window.SeriesChanged -= Window_SeriesChanged;
        }

        private void SheetView_WindowCreated(object sender, FrameViewEventArgs e)
        {
            RegisterWindowControllers(e.Window);

            e.Window.ActiveChanged += Window_ActiveChanged;
            e.Window.SeriesChanged += Window_SeriesChanged;
        }

        /// <summary>
        /// Only the active window's new series is reported, so series changes in background windows
        /// activate nothing. The sender is the window this handler was attached to on creation.
        /// </summary>
        private void Window_SeriesChanged(object sender, EventArgs e)
        {
            LayoutWnd window = sender as LayoutWnd;

            if (window.Active)
                OnSeriesActivate(window.Series);
        }

        /// <summary>
        /// Fires both when a window gains activity and when it loses it; only gaining it reports
        /// the window's current series. For example, clicking a second window reports its series,
        /// while the first, now inactive, reports nothing.
        /// </summary>
        private void Window_ActiveChanged(object sender, EventArgs e)
        {
            LayoutWnd window = sender as LayoutWnd;
            if (window.Active)
                OnSeriesActivate(window.Series);
        }

        /// <summary>
        /// The checks are independent ifs, not else-if, so a window implementing several interfaces
        /// is removed from each matching controller. Every Remove here pairs with an Add under the
        /// same type test in RegisterWindowControllers, so a new controller must be added to both
        /// methods.
        /// </summary>
        private void UnRegisterWindowControllers(LayoutWnd window)
        {
            // Все окна, кроме панели информации
            //
            if (window is ImageWnd)
                ControllerList.Get<PreFilterInterpolationController>().Remove((ImageWnd)window);

            if (window is IExportContainer)
                m_ControllerList.Get<ExportController>().Remove((IExportContainer)window);

            if (window is IImageSeriesContainer)
            {
                ControllerList.Get<DragController>().Remove((IImageSeriesContainer)window);
                ControllerList.Get<MiscController>().Remove((IImageSeriesContainer)window);
                ControllerList.Get<EditController>().Remove((IImageSeriesContainer)window);
                ControllerList.Get<AutoDisplayController>().Remove((IImageSeriesContainer)window);
                ControllerList.Get<LoupeController>().Remove((IImageSeriesContainer)window);
                ControllerList.Get<GraphController>().Remove((IImageSeriesContainer)window);
                ControllerList.Get<CrossController>().Remove((IImageSeriesContainer)window);
            }

            if (window is IMouseDragWnd)
                m_ControllerList.Get<TransformController>().Remove((IMouseDragWnd)window);

            if (window is IPaintViewSheetWindow)
                m_ControllerList.Get<DrawBorderController>().Remove((IPaintViewSheetWindow)window);

            if (window is IActiveBorderContainer)
            {
                m_ControllerList.Get<ActiveWindowsController>().Remove((IActiveBorderContainer)window);
                m_ControllerList.Get<SeriesShowActiveController>().Remove((IActiveBorderContainer)window);
            }

            if (window is IPaintWindowOverlays)
                ControllerList.Get<ScoutContainersController>().Remove((IPaintWindowOverlays)window);

            if (window is ISlicesWnd)
            {
                m_ControllerList.Get<SliceController>().Remove((ISlicesWnd)window);
                m_ControllerList.Get<PlayButtonsController>().Remove((ISlicesWnd)window);
            }

            if (window is ITransformWindow)
            {
                ControllerList.Get<XYIntensityController>().Remove((ITransformWindow)window);
                ControllerList.Get<PatientOrientationController>().Remove((ITransformWindow)window);
                ControllerList.Get<CursorController>().Remove((ITransformWindow)window);
            }

            if (window is ILutControlledWnd)
            {
                ControllerList.Get<LutController>().Remove((ILutControlledWnd)window);
                ControllerList.Get<LutsStoreController>().Remove((ILutControlledWnd)window);
            }

            if (window is IPaintGraphicsOverlays)
                ControllerList.Get<SideMarkController>().Remove((IPaintGraphicsOverlays)window);

            if (window is IMeasureHandlerWnd)
            {
                m_ControllerList.Get<MeasurementsController>().Remove((IMeasureHandlerWnd)window);
                m_ControllerList.Get<RulerController>().Remove((IMeasureHandlerWnd)window);
            }

            if (window is IImageSeriesContainer)
            {
                m_ControllerList.Get<ScoutController>().Remove((IImageSeriesContainer)window);
            }
            
            // The arranger drops the window last, after all controllers have released it.
            viewModelArrange.RemoveWindow(window);
        }

        /// <summary>
        /// Attaches the window to each controller whose interface it implements. For example, a
        /// window that is both ISlicesWnd and ILutControlledWnd joins the slice, play-button, LUT
        /// and LUT-store controllers. The arranger then receives it.
        /// </summary>
        private void RegisterWindowControllers(LayoutWnd window)
        {
            if (window is ImageWnd)
                ControllerList.Get<PreFilterInterpolationController>().Add((ImageWnd)window);

            // Все окна, кроме панели информации
            //
            if (window is IExportContainer)
                m_ControllerList.Get<ExportController>().Add((IExportContainer)window);

            if (window is IImageSeriesContainer)
            {
                ControllerList.Get<DragController>().Add((IImageSeriesContainer)window);
                ControllerList.Get<MiscController>().Add((IImageSeriesContainer)window);
                ControllerList.Get<EditController>().Add((IImageSeriesContainer) window);
                ControllerList.Get<AutoDisplayController>().Add((IImageSeriesContainer) window);
                ControllerList.Get<LoupeController>().Add((IImageSeriesContainer) window);
                ControllerList.Get<GraphController>().Add((IImageSeriesContainer) window);
                ControllerList.Get<CrossController>().Add((IImageSeriesContainer) window);
            }

            if (window is IMouseDragWnd)
                m_ControllerList.Get<TransformController>().Add((IMouseDragWnd)window);

            if (window is IPaintViewSheetWindow)
                m_ControllerList.Get<DrawBorderController>().Add((IPaintViewSheetWindow)window);

            if (window is IActiveBorderContainer)
            {
                m_ControllerList.Get<ActiveWindowsController>().Add((IActiveBorderContainer)window);
                m_ControllerList.Get<SeriesShowActiveController>().Add((IActiveBorderContainer) window);
            }

            if (window is ISlicesWnd)
            {
                m_ControllerList.Get<SliceController>().Add((ISlicesWnd)window);
                m_ControllerList.Get<PlayButtonsController>().Add((ISlicesWnd)window);
            }

            if (window is ITransformWindow)
            {
                ControllerList.Get<XYIntensityController>().Add((ITransformWindow)window);
                ControllerList.Get<PatientOrientationController>().Add((ITransformWindow)window);
                ControllerList.Get<CursorController>().Add((ITransformWindow)window);
            }
            
            if (window is ILutControlledWnd)
            {
                ControllerList.Get<LutsStoreController>().Add((ILutControlledWnd)window);
                ControllerList.Get<LutController>().Add((ILutControlledWnd)window);
            }

            if (window is IPaintWindowOverlays)
                ControllerList.Get<ScoutContainersController>().Add((IPaintWindowOverlays)window);

            if (window is IPaintGraphicsOverlays)
                ControllerList.Get<SideMarkController>().Add((IPaintGraphicsOverlays)window);

            if (window is IMeasureHandlerWnd)
            {
                m_ControllerList.Get<MeasurementsController>().Add((IMeasureHandlerWnd)window);
                m_ControllerList.Get<RulerController>().Add((IMeasureHandlerWnd)window);
            }

            if (window is IImageSeriesContainer)
            {
                m_ControllerList.Get<ScoutController>().Add((IImageSeriesContainer)window);
            }

            viewModelArrange.AddWindow(window);
            // Every window shares the single context menu owned by the controller list; closing a
            // window does not reset this property.
            window.ContextMenuStrip = m_ControllerList.ContextMenuStrip;
        }

        #endregion

        #region Initializing

        public override void InitControllerList(ModeInitParams p)
        {
            // Base initialization runs first so the controller list exists. All controllers are
            // added before the wiring block, because each Get below can only find a controller
            // that has already been added.
            base.InitControllerList(p);

            // The arranger receives this mode so it can reach the mode's MenuBinder when
            // registering its menu commands.
            viewModelArrange = new ViewModelArranger(new DicomViewerMode2DArrange(this));

            ControllerList.Add<ActiveWindowsController>();
            ControllerList.Add<XYIntensityController>();
            ControllerList.Add<MiscController>();
            ControllerList.Add<DicomQRController>();
            ControllerList.Add<LocalDBController>();
            // The local database controller gets this mode as its owner right after being added.
            ControllerList.Get<LocalDBController>().OwnerMode = this;
            ControllerList.Add<ExportController>();
            ControllerList.Add<EditController>();
            ControllerList.Add<LayoutController>();
            ControllerList.Add<AutoDisplayController>();
            ControllerList.Add<SliceController>();
            ControllerList.Add<PlayButtonsController>();
            ControllerList.Add<LutController>();
            ControllerList.Add<LutsStoreController>();
            ControllerList.Add<TransformController>();
            ControllerList.Add<MeasurementsController>();
            ControllerList.Add<SideMarkController>();
            ControllerList.Add<RulerController>();
            ControllerList.Add<DragController>();
            ControllerList.Add<CrossController>();
            ControllerList.Add<DrawBorderController>();
            ControllerList.Add<CursorController>();
            ControllerList.Add<LoupeController>();
            ControllerList.Add<ScoutController>();
            ControllerList.Add<ScoutContainersController>();
            ControllerList.Add<PatientOrientationController>();
            ControllerList.Add<PreFilterInterpolationController>();
            ControllerList.Add<SeriesShowActiveController>();
            ControllerList.Add<GraphController>();
            ControllerList.Add<WEBPacsDownload>();
            ControllerList.Add<HelpController>();

            // Wiring starts only after every Add, so links between controllers, such as
            // measurements to graph, resolve regardless of the order in which controllers were
            // added.
            ControllerList.Get<ScoutController>().ControllerList = ControllerList;
            ControllerList.Get<RulerController>().SheetView = SheetView;
            ControllerList.Get<MeasurementsController>().GraphController = ControllerList.Get<GraphController>();
            ControllerList.Get<LayoutController>().ControlPanelForFullScreen = MainSplitLayout.ControllerPanel;
            // Whenever MiscController raises FilesExported, the export controller performs its
            // export click, tying the two together without either holding a reference to the
            // other.
            ControllerList.Get<MiscController>().FilesExported +=
                (e, m) => ControllerList.Get<ExportController>().PerformExportClick();
            // Export progress is reported to the main progress object from the init parameters.
            ControllerList.Get<ExportController>().Progress = p.MainProgress;
            ControllerList.Get<EditController>().MeasurementsController =
                ControllerList.Get<MeasurementsController>();

            ControllerList.Get<LayoutController>().Add(SheetView);
            ControllerList.Get<RulerController>().SheetView = SheetView;
            ControllerList.Get<TransformController>().MeasurementsController = m_ControllerList.Get<MeasurementsController>();
            // The auto-display controller gets the series browser from InitParams and the
            // series-show control, which SeriesShowActiveController shares.
            ControllerList.Get<AutoDisplayController>().AddSeriesBrowserControl(InitParams.SeriesBrowserControl);
            ControllerList.Get<AutoDisplayController>().SeriesShowControl = SeriesShowControl;
            ControllerList.Get<SeriesShowActiveController>().SeriesShowControl = SeriesShowControl;

            // Frame thumbnail actions raised by the mode are forwarded to the auto-display
            // controller.
            FrameThumbnailAction += MonitorMode2D_FrameThumbnailAction;
        }

        private void MonitorMode2D_FrameThumbnailAction(IMainSplitLayout mainSplitLayout, Image image)
        {
            ControllerList.Get<AutoDisplayController>().Mode_FrameThumbnailAction(mainSplitLayout, image);
        }
        #endregion

        #region Members

        /// <summary>
        /// Returns the same name given as the first argument of the Mode attribute.
        /// </summary>
        public override String ModeName
        {
            get { return "DicomView"; }
        }

        public override UserControl UserControl => sheetView;

        #endregion
    }
}
