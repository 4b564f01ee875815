/*
 * Provides a 2D viewing mode built around one SheetView whose layout windows are wired to a fixed
 * set of controllers. The constructor subscribes to window creation and closing, to series
 * removal, and to image actions in the series browser. InitControllerList builds the controllers
 * and links them to each other. Each window created on the sheet is then attached to the
 * controllers matching the interfaces it implements, and detached again when it closes. Window
 * activation and series changes forward the relevant series to OnSeriesActivate, so the shared
 * series display follows the active window.
 */
namespace Welsario.MultiVox.Mode2D
{
    #region Using

    using System;
    using System.Linq;
    using System.Windows.Forms;

    using Welsario.Imaging;
    using Welsario.Imaging.Windows;
    using Welsario.MultiVox.Base;
    using Welsario.MultiVox.BaseControllers;
    using Welsario.MultiVox.BaseControllers.BinaryOverlay;
    using Welsario.MultiVox.BaseControllers.ExclamationController;
    using Welsario.MultiVox.BaseControllers.Graph;
    using Welsario.MultiVox.BaseControllers.Loupe;
    using Welsario.MultiVox.BaseControllers.PatientOrientation;
    using Welsario.MultiVox.BaseControllers.SeriesCombine;
    using Welsario.MultiVox.Configuration;
    using Welsario.Windows.Forms;
    using Welsario.MultiVox.BaseControllers.SelectAndExport;

    #endregion

    /// <summary>
    /// Registers the class as a mode with these attribute values, and supplies its sheet view,
    /// display name and controllers to the base mode infrastructure.
    /// </summary>
    [Mode("MVOXLite", 0, ModePanelsType.Lite, false)]
    public class MultiVoxLiteMode : ModeBase
    {
        /// <summary>
        /// The sole view of this mode: it is returned from UserControl, added to LayoutController
        /// and handed to RulerController, and its WindowCreated/WindowClosed events drive
        /// per-window controller registration.
        /// </summary>
        private readonly SheetView SheetView = new SheetView();
        /// <summary>
        /// Stays null until InitControllerList runs, so RegisterWindowControllers and
        /// UnRegisterWindowControllers depend on that call having happened first.
        /// </summary>
        private ViewModelArranger viewModelArranger;

        /// <summary>
        /// Hooks window lifecycle events here rather than in InitControllerList, so windows created
        /// after construction are registered once their controllers exist.
        /// </summary>
        public MultiVoxLiteMode(ModeInitParams p) : base(p)
        {
            p.SeriesBrowserControl.ImagePerformedAction +=
                SeriesBrowserControl_ImagePerformedAction;

            // Each Add contributes one settings tab to the parameters dialog, with tabs for
            // display, import/export, advanced options, local DB and query/retrieve.
            ParamsDialog.Add<DisplaySettingsTab>();
            ParamsDialog.Add<ImportExportSettingsTab>();
            ParamsDialog.Add<AdvancedSettingsTab>();
            ParamsDialog.Add<Base.LocalDB.LocalDBSettingsControl>();
            ParamsDialog.Add<DicomQR.QRSettingsPage>();

            SheetView.WindowCreated += SheetView_WindowCreated;
            SheetView.WindowClosed += SheetView_WindowClosed;
            ImageSeriesList.Default.SeriesRemoved += Default_SeriesRemoved;

        }

        /// <summary>
        /// Detaches this mode from the process-wide series list and from the series browser, which
        /// would otherwise keep the mode reachable and keep calling into it after disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            ImageSeriesList.Default.SeriesRemoved -= Default_SeriesRemoved;
            InitParams.SeriesBrowserControl.ImagePerformedAction -= SeriesBrowserControl_ImagePerformedAction;
            viewModelArranger.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Clears the series on every window that shows the removed series, so no window keeps a
        /// reference to a series that has left the list.
        /// </summary>
        void Default_SeriesRemoved(object sender, SeriesEventArgs e)
        {
            // ToArray collects the matching windows before any Series assignment, so the lazy
            // Where filter is not evaluated while window series are being changed.
            foreach (LayoutWnd w in SheetView.Windows.Where(w => w.Series == e.Series).ToArray())
                w.Series = null;
        }

        /// <summary>
        /// An action on an image in the series browser activates that image's whole series,
        /// reaching the same OnSeriesActivate path as window activation.
        /// </summary>
        void SeriesBrowserControl_ImagePerformedAction(ISeriesBrowserControl sender, Image image)
        {
            OnSeriesActivate(image.Series);
        }

        public override UserControl UserControl
        {
            get { return SheetView; }
        }

        public override string ModeName
        {
            get { return Properties.Resources.String_2DLiteMode; }
        }

        /// <summary>
        /// Undoes SheetView_WindowCreated for the closing window: it is detached from all
        /// controllers and its two event handlers are removed, so a closed window raises no further
        /// activation callbacks here.
        /// </summary>
        void SheetView_WindowClosed(object sender, FrameViewEventArgs e)
        {
            UnRegisterWindowControllers(e.Window);
            e.Window.ActiveChanged -= Window_ActiveChanged;
            e.Window.SeriesChanged -= Window_SeriesChanged;
        }

        /// <summary>
        /// Controllers are registered before the handlers are attached, so any activation event
        /// that reaches this mode finds the window already known to every controller.
        /// </summary>
        void SheetView_WindowCreated(object sender, FrameViewEventArgs e)
        {
            RegisterWindowControllers(e.Window);
            e.Window.ActiveChanged += Window_ActiveChanged;
            e.Window.SeriesChanged += Window_SeriesChanged;
        }

        /// <summary>
        /// The first step only follows series changes in the active window. The second step clears
        /// the shared series display once no window shows anything.
        /// </summary>
        void Window_SeriesChanged(object sender, EventArgs e)
        {
            var w = (LayoutWnd)sender;
            if (w.Active)
                OnSeriesActivate(w.Series);

            // The loop only records whether any window holds a series; the window it picks is
            // never used. For example, with four windows all set to null, series stays null and
            // SeriesShowControl is emptied.
            ImageSeries series = null;
            foreach (var window in SheetView.Windows)
                if (window.Series != null)
                    series = window.Series;

            if (SeriesShowControl != null && series == null)
                SeriesShowControl.ImageSeries = null;
        }

        /// <summary>
        /// Only a window becoming active triggers activation. Losing focus leaves the shown series
        /// unchanged until another window becomes active.
        /// </summary>
        void Window_ActiveChanged(object sender, EventArgs e)
        {
            var w = (LayoutWnd)sender;
            if (w.Active)
                OnSeriesActivate(w.Series);
        }

        public override void InitControllerList(ModeInitParams p)
        {
            // The base list is initialised first, and every Get below assumes its controller was
            // already added to m_ControllerList.
            base.InitControllerList(p);

            // The arranger gets this mode and the configuration source from DependencyInjection.
            // Each window is later added to and removed from it in the register and unregister
            // methods.
            viewModelArranger = new ViewModelArranger(new CommonMode2DArrange(this, DependencyInjection.Get<Microsoft.Practices.EnterpriseLibrary.Common.Configuration.IConfigurationSource>()));

            m_ControllerList.Add<KeyFrameController>();
            m_ControllerList.Add<ActiveWindowsController>();
            m_ControllerList.Add<XYIntensityController>();
            m_ControllerList.Add<MiscController>();

            //QR
            m_ControllerList.Add<DicomQR.DicomQRController>();

            // Local DB 
            m_ControllerList.Add<LocalDBController>();
            // LocalDBController is not attached to individual windows; it is linked to the mode
            // itself through OwnerMode.
            m_ControllerList.Get<LocalDBController>().OwnerMode = this;

            m_ControllerList.Add<ExportController>();
            m_ControllerList.Add<EditController>();
            m_ControllerList.Add<LayoutController>();

            m_ControllerList.Add<PlayButtonsController>();

            m_ControllerList.Add<SliceController>();
            m_ControllerList.Add<LutController>();
            m_ControllerList.Add<LutsStoreController>();
            m_ControllerList.Add<TransformController>();
            m_ControllerList.Add<BinaryOverlayController>();
            m_ControllerList.Add<RulerController>();

            // The instance is built directly with the argument false instead of through Add<T>,
            // and the cast to IController picks the Add overload that takes an existing
            // controller.
            MeasurementsController measurementsController = new MeasurementsController(false);
            m_ControllerList.Add((Imaging.Base.IController)measurementsController);

            m_ControllerList.Add<SeriesCombineController>();
            m_ControllerList.Add<DragController>();
            m_ControllerList.Add<DrawBorderController>();
            m_ControllerList.Add<ExclamationController>();

            m_ControllerList.Add<DicomExportController>();

            m_ControllerList.Add<GraphController>();
            m_ControllerList.Add<FilmMaker.Controllers.PrintController>();
            m_ControllerList.Add<FilmMaker.PrintQueueController.PrintQueueController>();
            m_ControllerList.Add<BaseControllers.DICOMSend.DICOMSendController>();

            m_ControllerList.Add<LoupeController>();
            m_ControllerList.Add<PatientOrientationController>();
            m_ControllerList.Add<Overlay2WindowController>();
            m_ControllerList.Add<PreFilterInterpolationController>();
            m_ControllerList.Add<SelectImageController>();

            // Pluggable controllers are added after the built-in ones, before the cross-links
            // below, and attach to each window separately in Register/UnRegisterWindowControllers.
            PluggableControllersLoader.AddControllers(m_ControllerList);

            // Links between controllers are set only after everything is added, because each Get
            // here needs both ends of the link to be in the list already.
            m_ControllerList.Get<MeasurementsController>().GraphController =
                m_ControllerList.Get<GraphController>();

            m_ControllerList.Get<LayoutController>().ControlPanelForFullScreen =
                MainSplitLayout.ControllerPanel;

            // When MiscController reports exported files, the export controller runs its own
            // export click, which chains one export action into the other.
            m_ControllerList.Get<MiscController>().FilesExported += (_, __) =>
                                                                        {
                                                                            m_ControllerList.Get
                                                                                <ExportController
                                                                                >().
                                                                                PerformExportClick
                                                                                ();
                                                                        };

            // Export progress is reported on the main progress indicator passed in the init
            // parameters.
            m_ControllerList.Get<ExportController>().Progress = p.MainProgress;
            m_ControllerList.Get<EditController>().MeasurementsController =
                m_ControllerList.Get<MeasurementsController>();

            // The sheet view is added to LayoutController as a whole; the per-window methods below
            // do not attach individual windows to it.
            m_ControllerList.Get<LayoutController>().Add(SheetView);
            m_ControllerList.Get<RulerController>().SheetView = SheetView; 

            m_ControllerList.Get<TransformController>().MeasurementsController =
                m_ControllerList.Get<MeasurementsController>();

            FrameThumbnailAction += MonitorMode2D_FrameThumbnailAction;
        }

        private void MonitorMode2D_FrameThumbnailAction(IMainSplitLayout mainSplitLayout,
                                                        Image image)
        {



        }

        /// <summary>
        /// Detaches a closing window from the same controllers RegisterWindowControllers attached
        /// it to, in a partly different order. The window is also removed from pluggable
        /// controllers and from the view model arranger.
        /// </summary>
        private void UnRegisterWindowControllers(LayoutWnd window)
        {
            // Casts go through object so they compile whatever the static relation between
            // LayoutWnd and the target type; the preceding is check ensures they succeed at
            // runtime.
            if (window is ImageWnd)
                m_ControllerList.Get<PreFilterInterpolationController>().Remove((ImageWnd)(object)window);

            if (window is IExportContainer)
                m_ControllerList.Get<ExportController>().Remove((IExportContainer)(object)window);

            // Controllers in this block take any LayoutWnd, so only the null check guards them.
            if (window != null)
            {
                m_ControllerList.Get<KeyFrameController>().Remove(window);
                m_ControllerList.Get<DragController>().Remove(window);

                m_ControllerList.Get<MiscController>().Remove(window);
                m_ControllerList.Get<EditController>().Remove(window);
                m_ControllerList.Get<DicomExportController>().Remove(window);
                m_ControllerList.Get<FilmMaker.Controllers.PrintController>().Remove(window);
                m_ControllerList.Get<BaseControllers.DICOMSend.DICOMSendController>().Remove(window);
                m_ControllerList.Get<GraphController>().Remove(window);
                m_ControllerList.Get<LoupeController>().Remove(window);
                m_ControllerList.Get<SeriesCombineController>().Remove(window);
            }

            if (window is IDrawOverlayImageBufferContainer)
                m_ControllerList.Get<BinaryOverlayController>().Remove(
                    (IDrawOverlayImageBufferContainer)(object)window);

            if (window is IMouseDragWnd)
                m_ControllerList.Get<TransformController>().Remove((IMouseDragWnd)(object)window);

            if (window is IPaintViewSheetWindow)
                m_ControllerList.Get<DrawBorderController>().Remove(
                    (IPaintViewSheetWindow)(object)window);

            if (window is IPaintWindowOverlays)
                m_ControllerList.Get<Overlay2WindowController>().Remove((IPaintWindowOverlays)(object)window);

            if (window != null)
                m_ControllerList.Get<ActiveWindowsController>().Remove(window);

            // A window implementing several interfaces is handled by every matching block. For
            // example, a window that is both ISlicesWnd and ILutControlledWnd is removed from
            // SliceController, PlayButtonsController, LutsStoreController and LutController.
            if (window is ISlicesWnd)
            {
                m_ControllerList.Get<SliceController>().Remove((ISlicesWnd)(object)window);
                m_ControllerList.Get<PlayButtonsController>().Remove((ISlicesWnd)(object)window);
            }

            if (window is ITransformWindow)
            {
                m_ControllerList.Get<XYIntensityController>().Remove((ITransformWindow)(object)window);
                m_ControllerList.Get<PatientOrientationController>().Remove((ITransformWindow)(object)window);
            }

            if (window is ILutControlledWnd)
            {
                m_ControllerList.Get<LutsStoreController>().Remove((ILutControlledWnd)(object)window);
                m_ControllerList.Get<LutController>().Remove((ILutControlledWnd)(object)window);
            }

            if (window is IMeasureHandlerWnd)
            {
                m_ControllerList.Get<MeasurementsController>().Remove(
                    (IMeasureHandlerWnd)(object)window);
                m_ControllerList.Get<RulerController>().Remove(
                    (IMeasureHandlerWnd)(object)window);
            }

            PluggableControllersLoader.UnRegisterPluggableControllers(m_ControllerList, window);

            // The arranger is updated last, after every controller has released the window.
            viewModelArranger.RemoveWindow(window);
        }

        /// <summary>
        /// Attaches a new window to every controller whose interface it implements: general
        /// controllers take any non-null window, and specialised ones need interfaces such as
        /// ISlicesWnd or IMeasureHandlerWnd.
        /// </summary>
        private void RegisterWindowControllers(LayoutWnd window)
        {
            if (window is IExportContainer)
                m_ControllerList.Get<ExportController>().Add((IExportContainer)(object)window);

            if (window is ImageWnd)
                m_ControllerList.Get<PreFilterInterpolationController>().Add((ImageWnd)(object)window);

            if (window != null)
            {
                m_ControllerList.Get<KeyFrameController>().Add(window);
                m_ControllerList.Get<DragController>().Add(window);

                m_ControllerList.Get<MiscController>().Add(window);
                m_ControllerList.Get<EditController>().Add(window);
                m_ControllerList.Get<DicomExportController>().Add(window);
                m_ControllerList.Get<FilmMaker.Controllers.PrintController>().Add(window);
                m_ControllerList.Get<BaseControllers.DICOMSend.DICOMSendController>().Add(window);
                m_ControllerList.Get<GraphController>().Add(window);
                m_ControllerList.Get<LoupeController>().Add(window);
                m_ControllerList.Get<SeriesCombineController>().Add(window);
            }

            if (window is IDrawOverlayImageBufferContainer)
                m_ControllerList.Get<BinaryOverlayController>().Add(
                    (IDrawOverlayImageBufferContainer)(object)window);

            if (window is IMouseDragWnd)
                m_ControllerList.Get<TransformController>().Add((IMouseDragWnd)(object)window);

            if (window is IPaintViewSheetWindow)
                m_ControllerList.Get<DrawBorderController>().Add(
                    (IPaintViewSheetWindow)(object)window);

            if (window is IPaintWindowOverlays)
                m_ControllerList.Get<Overlay2WindowController>().Add((IPaintWindowOverlays)(object)window);

            if (window != null)
                m_ControllerList.Get<ActiveWindowsController>().Add(window);

            if (window is ISlicesWnd)
            {
                m_ControllerList.Get<SliceController>().Add((ISlicesWnd)(object)window);
                m_ControllerList.Get<PlayButtonsController>().Add((ISlicesWnd)(object)window);
            }

            if (window is ITransformWindow)
            {
                m_ControllerList.Get<XYIntensityController>().Add((ITransformWindow)(object)window);
                m_ControllerList.Get<PatientOrientationController>().Add((ITransformWindow)(object)window);
            }

            if (window is ILutControlledWnd)
            {
                m_ControllerList.Get<LutsStoreController>().Add((ILutControlledWnd)(object)window);
                m_ControllerList.Get<LutController>().Add((ILutControlledWnd)(object)window);
            }

            if (window is IMeasureHandlerWnd)
            {
                m_ControllerList.Get<MeasurementsController>().Add(
                    (IMeasureHandlerWnd)(object)window);
                m_ControllerList.Get<RulerController>().Add(
                    (IMeasureHandlerWnd)(object)window);
            }

            // Every window shares the single context menu owned by the controller list rather than
            // receiving its own.
            window.ContextMenuStrip = m_ControllerList.ContextMenuStrip;

            // Pluggable controllers and the arranger see the window only after all built-in
            // controllers have it.
            PluggableControllersLoader.RegisterPluggableControllers(m_ControllerList, window);

            viewModelArranger.AddWindow(window);
        }
    }
}
