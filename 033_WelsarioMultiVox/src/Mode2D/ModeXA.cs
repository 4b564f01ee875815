/*
 * Defines an XA viewing mode that shows one sheet of four windows and connects a fixed set of
 * controllers to each window as the sheet creates or closes it. The constructor refuses to build
 * the mode without the XA license, then routes the sheet's window-created and window-closed events
 * to RegisterWindowControllers and UnRegisterWindowControllers. InitControllerList fills the
 * controller list, links controllers to each other, sets the quadrant layout and gives
 * XAController the four windows by frame type. The register methods depend on InitControllerList
 * having run, because they use the controllers and viewModelArranger it creates. Dispose removes
 * the subscriptions to the shared series list and the series browser.
 */
namespace Welsario.MultiVox.Mode2D
{
    using Welsario.Imaging;
    using Welsario.Imaging.Windows;
    using Welsario.MultiVox.Base;
    using Welsario.MultiVox.BaseControllers;
    using Welsario.MultiVox.BaseControllers.DICOMSend;
    using Welsario.MultiVox.BaseControllers.Graph;
    using Welsario.MultiVox.BaseControllers.Loupe;
    using Welsario.MultiVox.BaseControllers.WEBPacsDownloadController;
    using Welsario.MultiVox.Configuration;
    using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using LicenseProvider = Welsario.MultiVox.Base.LicenseProvider;

    [Mode("XA-mode", 0, ModePanelsType.Extended, false)]
    public class ModeXA : ModeBase
    {
        /// <summary>
        /// Created in InitControllerList, not in the constructor. The register and unregister
        /// methods use it, and Dispose disposes it.
        /// </summary>
        private ViewModelArranger viewModelArranger;
        /// <summary>
        /// Created together with the mode and returned as its UserControl. Its windows are the only
        /// windows this mode registers controllers for.
        /// </summary>
        private readonly SheetView sheetView = new SheetView();

        public ModeXA(ModeInitParams p)
            : base(p)
        {
            // The check runs before any subscription, so a mode refused here leaves no handler on
            // the shared static series list.
            if (!LicenseProvider.License.IsModeXA) throw new LicenseException(typeof(ModeXA));

            sheetView.CanArrangeByDoubleClick = true;
            sheetView.CleanWindowOnSheetChanged = false;
            // Each window the sheet creates or closes goes through these two handlers. This is the
            // only place controllers get or lose a window.
            sheetView.WindowCreated += new EventHandler<FrameViewEventArgs>(SheetView_WindowCreated);
            sheetView.WindowClosed += new EventHandler<FrameViewEventArgs>(SheetView_WindowClosed);

            // This subscribes to a shared static list. Dispose unsubscribes, so the handler
            // does not keep this mode reachable after it is disposed.
            ImageSeriesList.Default.SeriesRemoved += new EventHandler<SeriesEventArgs>(Default_SeriesRemoved);
        }

        protected override void Dispose(bool disposing)
        {
            // A new delegate can remove the handler added in the constructor because delegates
            // compare equal when their target and method match.
            ImageSeriesList.Default.SeriesRemoved -= new EventHandler<SeriesEventArgs>(Default_SeriesRemoved);
            // Removes the handler added at the end of InitControllerList.
            InitParams.SeriesBrowserControl.ImagePerformedAction -= SeriesBrowserControl_ImagePerformedAction;
            viewModelArranger.Dispose();
            base.Dispose(disposing);
        }

        private void Default_SeriesRemoved(object sender, SeriesEventArgs e)
        {
            // Only the XA controller's current series is checked. A removed series that it is not
            // showing leaves every window as it is.
            if (ControllerList.Get<XAController>().Series == e.Series)
            {
                // Only the real image window is cleared. The mask, subtraction and accumulation
                // windows keep whatever they show.
                ControllerList.Get<XAController>().RealImageWnd.Series = null;
            }
        }

        #region IMode Members

        public override string ModeName
        {
            get { return Properties.Resources.String_XAMode; }
        }

        public override UserControl UserControl
        {
            get { return sheetView; }
        }

        private void SheetView_WindowClosed(object sender, FrameViewEventArgs e)
        {
            UnRegisterWindowControllers(e.Window);
        }

        private void SheetView_WindowCreated(object sender, FrameViewEventArgs e)
        {
            RegisterWindowControllers(e.Window);
        }

        public override void InitControllerList(ModeInitParams p)
        {
            base.InitControllerList(p);

            // The arranger gets this mode and the configuration source from the dependency
            // container. It must exist before the sheet layout is set below, because window
            // registration calls AddWindow on it.
            viewModelArranger = new ViewModelArranger(new CommonMode2DArrange(this, DependencyInjection.Get<IConfigurationSource>()));

            ControllerList.Add<ActiveWindowsController>();

            ControllerList.Add<XYIntensityController>();
            ControllerList.Add<MiscController>();
            ControllerList.Add<ExportController>();
            ControllerList.Add<EditController>();
            ControllerList.Add<PlayButtonsController>();
            ControllerList.Add<SliceController>();
            ControllerList.Add<LutController>();
            ControllerList.Add<LutsStoreController>();
            ControllerList.Add(new TransformController(false));
            ControllerList.Add<RulerController>();
            ControllerList.Add<MeasurementsController>();
            ControllerList.Add<DrawBorderController>();
            ControllerList.Add<DicomExportController>();
            ControllerList.Add<GraphController>();
            ControllerList.Add<DICOMSendController>();
            ControllerList.Add<LoupeController>();
            ControllerList.Add<PreFilterInterpolationController>();
            ControllerList.Add<WEBPacsDownload>();

            // XAController is built after MeasurementsController is in the list, because its
            // constructor takes that instance.
            XAController c1 = new XAController(ControllerList.Get<MeasurementsController>());
            ControllerList.Add(c1);

            // The cross-links come after all the Add calls, because every Get here needs its
            // controller to be in the list already.
            ControllerList.Get<MeasurementsController>().GraphController = ControllerList.Get<GraphController>();
            // When the misc controller reports exported files, the export controller's click is
            // run as if the user had pressed it.
            ControllerList.Get<MiscController>().FilesExported += delegate { m_ControllerList.Get<ExportController>().PerformExportClick(); };
            ControllerList.Get<ExportController>().Progress = p.MainProgress;
            ControllerList.Get<RulerController>().SheetView = sheetView;
            ControllerList.Get<TransformController>().MeasurementsController = ControllerList.Get<MeasurementsController>();

            FrameThumbnailAction += this.ModeXA_FrameThumbnailAction;
            // The four rectangles are fractions of the sheet and split it into quadrants. For
            // example, (0.5, 0, 0.5, 0.5) starts halfway across and covers the right half of the
            // top half.
            sheetView.SheetLayout = new SheetLayout(new RectangleF(0.0f, 0.0f, 0.5f, 0.5f),
                                                    new RectangleF(0.5f, 0, 0.5f, 0.5f),
                                                    new RectangleF(0, 0.5f, 0.5f, 0.5f),
                                                    new RectangleF(0.5f, 0.5f, 0.5f, 0.5f));
            sheetView.SortItemsByIndex = true;

            // These reads come after the layout is assigned and use FrameTypesGeneral2d values as
            // indexes into sheetView.Windows. Each cast throws if the window at that index is not
            // an ImageWnd.
            ControllerList.Get<XAController>().MaskImageWnd = (ImageWnd)sheetView.Windows[(int)FrameTypesGeneral2d.XAmask];
            ControllerList.Get<XAController>().RealImageWnd = (ImageWnd)sheetView.Windows[(int)FrameTypesGeneral2d.XA];
            ControllerList.Get<XAController>().SubtractImageWnd = (ImageWnd)sheetView.Windows[(int)FrameTypesGeneral2d.XAsubtraction];
            ControllerList.Get<XAController>().AccImageWnd = (ImageWnd)sheetView.Windows[(int)FrameTypesGeneral2d.XAacc];

            // The edit controller's panel is hidden in this mode, but the controller still gets
            // windows and its link to measurements.
            ControllerList.Get<EditController>().UserControl.Visible = false;
            ControllerList.Get<EditController>().MeasurementsController = ControllerList.Get<MeasurementsController>();

            // Removed again in Dispose. InitParams has to refer to the same browser for that
            // removal to match.
            p.SeriesBrowserControl.ImagePerformedAction += SeriesBrowserControl_ImagePerformedAction;
        }

        private void SeriesBrowserControl_ImagePerformedAction(ISeriesBrowserControl sender, Imaging.Image image)
        {
            // Events are ignored while another mode is current or when no image is given.
            if (ModeSwitcher.Switcher.CurrentMode == this && image != null)
            {
                // The first window shows the centre frame of the image's series, not the image
                // that was acted on. For example, a click on any frame of a series shows that
                // series' middle frame.
                sheetView.Windows[0].Frame = image.Series.CenterFrame;
            }
        }

        private void ModeXA_FrameThumbnailAction(IMainSplitLayout mainSplitLayout, Imaging.Image image)
        {

        }

        #endregion

        /// <summary>
        /// Gives the window to the XA controller and then to each controller whose interface the
        /// window implements. A window that implements several interfaces joins several
        /// controllers. The shared context menu and the arranger come last.
        /// </summary>
        private void RegisterWindowControllers(LayoutWnd window)
        {
            ControllerList.Get<XAController>().Add(window);

            if (window is Imaging.Windows.IExportContainer)
                m_ControllerList.Get<ExportController>().Add(((Imaging.Windows.IExportContainer)window));

            if (window is ImageWnd)
                ControllerList.Get<PreFilterInterpolationController>().Add((ImageWnd)window);

            if (window != null)
            {
                ControllerList.Get<MiscController>().Add(window);
                ControllerList.Get<DicomExportController>().Add(window);
                ControllerList.Get<DICOMSendController>().Add(window);
                ControllerList.Get<GraphController>().Add(window);
                ControllerList.Get<LoupeController>().Add(window);
                ControllerList.Get<EditController>().Add(window);
            }

            if (window is Welsario.Imaging.Windows.IMouseDragWnd)
                m_ControllerList.Get<TransformController>().Add((Welsario.Imaging.Windows.IMouseDragWnd)window);

            if (window is Welsario.Imaging.Windows.IPaintViewSheetWindow)
                m_ControllerList.Get<DrawBorderController>().Add((Welsario.Imaging.Windows.IPaintViewSheetWindow)window);

            if (window != null)
                m_ControllerList.Get<ActiveWindowsController>().Add(window);

            if (window is Welsario.Imaging.Windows.ISlicesWnd)
            {
                m_ControllerList.Get<SliceController>().Add(((Welsario.Imaging.Windows.ISlicesWnd)window));
                // The mask window joins the slice controller but not the play buttons, so playback
                // does not step it.
                if (window.Index != (int)FrameTypesGeneral2d.XAmask)
                    m_ControllerList.Get<PlayButtonsController>().Add((Welsario.Imaging.Windows.ISlicesWnd)window);
            }

            if (window is Welsario.Imaging.Windows.ITransformWindow)
                ControllerList.Get<XYIntensityController>().Add((Welsario.Imaging.Windows.ITransformWindow)window);

            if (window is Welsario.Imaging.Windows.ILutControlledWnd)
            {
                m_ControllerList.Get<LutsStoreController>().Add((Welsario.Imaging.Windows.ILutControlledWnd)window);
                m_ControllerList.Get<LutController>().Add((Welsario.Imaging.Windows.ILutControlledWnd)window);
            }

            if (window is Welsario.Imaging.Windows.IMeasureHandlerWnd)
            {
                m_ControllerList.Get<MeasurementsController>().Add((Welsario.Imaging.Windows.IMeasureHandlerWnd)window);
                m_ControllerList.Get<RulerController>().Add(((Welsario.Imaging.Windows.IMeasureHandlerWnd)window));
            }

            // Every window gets the controller list's shared context menu.
            window.ContextMenuStrip = ControllerList.ContextMenuStrip;
            viewModelArranger.AddWindow(window);
        }

        /// <summary>
        /// Mirrors RegisterWindowControllers step for step. A controller added to one method needs
        /// the matching call in the other, or closed windows stay registered.
        /// </summary>
        private void UnRegisterWindowControllers(LayoutWnd window)
        {
            ControllerList.Get<XAController>().Remove(window);

            if (window is Welsario.Imaging.Windows.IExportContainer)
                m_ControllerList.Get<ExportController>().Remove(((Imaging.Windows.IExportContainer)window));

            if (window is ImageWnd)
                ControllerList.Get<PreFilterInterpolationController>().Remove((ImageWnd)window);

            if (window != null)
            {
                ControllerList.Get<MiscController>().Remove(window);
                ControllerList.Get<DicomExportController>().Remove(window);
                ControllerList.Get<DICOMSendController>().Remove(window);
                ControllerList.Get<GraphController>().Remove(window);
                ControllerList.Get<LoupeController>().Remove(window);
                ControllerList.Get<EditController>().Remove(window);
            }

            if (window is Welsario.Imaging.Windows.IMouseDragWnd)
                m_ControllerList.Get<TransformController>().Remove((Welsario.Imaging.Windows.IMouseDragWnd)window);

            if (window is Welsario.Imaging.Windows.IPaintViewSheetWindow)
                m_ControllerList.Get<DrawBorderController>().Remove((Welsario.Imaging.Windows.IPaintViewSheetWindow)window);

            if (window != null)
                m_ControllerList.Get<ActiveWindowsController>().Remove(window);

            if (window is Welsario.Imaging.Windows.ISlicesWnd)
            {
                m_ControllerList.Get<SliceController>().Remove(((Welsario.Imaging.Windows.ISlicesWnd)window));
                // The same index test as in registration keeps the mask window out of the play
                // buttons controller's Remove, since it was never added.
                if (window.Index != (int)FrameTypesGeneral2d.XAmask)
                    m_ControllerList.Get<PlayButtonsController>().Remove((Welsario.Imaging.Windows.ISlicesWnd)window);
            }

            if (window is Welsario.Imaging.Windows.ITransformWindow)
                ControllerList.Get<XYIntensityController>().Remove((Welsario.Imaging.Windows.ITransformWindow)window);

            if (window is Welsario.Imaging.Windows.ILutControlledWnd)
            {
                m_ControllerList.Get<LutsStoreController>().Remove((Welsario.Imaging.Windows.ILutControlledWnd)window);
                m_ControllerList.Get<LutController>().Remove((Welsario.Imaging.Windows.ILutControlledWnd)window);
            }

            if (window is Welsario.Imaging.Windows.IMeasureHandlerWnd)
            {
                m_ControllerList.Get<MeasurementsController>().Remove((Welsario.Imaging.Windows.IMeasureHandlerWnd)window);
                m_ControllerList.Get<RulerController>().Remove(((Welsario.Imaging.Windows.IMeasureHandlerWnd)window));
            }

            window.ContextMenuStrip = ControllerList.ContextMenuStrip;
            // Takes the window out of the arranger that RegisterWindowControllers added it to.
            viewModelArranger.RemoveWindow(window);
        }
    }
}
