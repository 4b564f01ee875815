/*
 * Runs the film-maker mode: it hosts a FilmModeControl whose sheet view starts with a 2×2 layout,
 * and it keeps each sheet window tied to the mode's controllers while that window exists. When a
 * window is created, it is registered with every controller and with the view-model arranger; when
 * it closes, it is unregistered. Changes to a window's active state or its series are passed on as
 * series activation, and derived series are mapped to their parent first. The printer list is the
 * configured direct DICOM printers plus any RIS printers. RegisterWindowControllers uses
 * viewModelArranger and the controllers built in InitControllerList, so that method must have run
 * before any window is created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Welsario.Framework;
using Welsario.MultiVox.Configuration;
using Welsario.MultiVox.Mode2D;
using Welsario.MultiVox.Mode2D.Film;
using Welsario.Windows.Forms;
using Welsario.Imaging;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers;
using Welsario.MultiVox.BaseControllers.Loupe;
using Welsario.MultiVox.Context;
using Welsario.MultiVox.FilmMaker;
using Welsario.MultiVox.Mode2D.Film.Controllers;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;


namespace Welsario.MultiVox.FilmMode
{
    [Mode("Film maker", 3, false)]
    public class FilmMode : ModeBase
    {
        public override string ModeName
        {
            get { return Mode2D.Properties.Resources.String_FilmMode; }
        }

        public FilmModeControl ModeControl { get { return modeControl; } }
        public override UserControl UserControl { get { return modeControl; } }
        /// <summary>
        /// Field initializers run before the base constructor, so UserControl already returns this
        /// control while ModeBase is being constructed.
        /// </summary>
        private FilmModeControl modeControl = new FilmModeControl();

        /// <summary>
        /// Created in InitControllerList, then used by RegisterWindowControllers,
        /// UnRegisterWindowControllers and Dispose.
        /// </summary>
        private Welsario.MultiVox.Base.ViewModelArranger viewModelArranger;

        /// <summary>
        /// Kept so that Dispose can unsubscribe from the same SeriesBrowserControl that the
        /// constructor subscribed to.
        /// </summary>
        private ModeInitParams seriesBrowserInitParams;

        public FilmMode(ModeInitParams initParams) : base(initParams)
        {
            // The dictionary key is the same text as the Mode attribute's name, and it turns the
            // series control on for this mode.
            SerializableSettings<UISettings>.Instance.ShowSeriesControlDictionary["Film maker"] = true;

            Init();

			seriesBrowserInitParams = initParams;
			initParams.SeriesBrowserControl.SeriesActivate +=new EventHandler<SeriesEventArgs>(SeriesBrowserControl_SeriesActivate);

            // The window handlers are attached before the layout is set below, so any windows that
            // the layout creates still go through SheetView_WindowCreated.
            modeControl.SheetView.WindowCreated += new EventHandler<FrameViewEventArgs>(SheetView_WindowCreated);
            modeControl.SheetView.WindowClosed += new EventHandler<FrameViewEventArgs>(SheetView_WindowClosed);

            modeControl.SheetView.SheetLayout = new SheetLayout(2, 2);

            // LayoutController was added in InitControllerList; here it starts managing this
            // mode's sheet view.
            ControllerList.Get<LayoutController>().Add(modeControl.SheetView);

            Welsario.Windows.Forms.ParamsDialog.Add<FilmSettingsTab>();


            // The direct DICOM printers of the settings are offered as in the DICOM print dialog.
            // If the RIS is already connected, its printers are added now. Otherwise they are
            // added when the Connected event fires.
            FilmMakerContext.AvailablePrinters = SerializableSettings<DirectDICOMPrinters>.Instance.Printers;
            // When the RIS is connected but PrintFilmRis is null, only the direct printers stay in
            // the list, and no Connected handler is attached.
            if (RisConnector.RisConnected)
            {
                if (RisInstance.PrintFilmRis != null)
                {
                    // Direct printers come first and RIS printers after them; ToArray stores a
                    // fixed array rather than a lazy query.
                    FilmMakerContext.AvailablePrinters = 
                        SerializableSettings<DirectDICOMPrinters>.Instance.Printers.Concat(RisInstance.PrintFilmRis.GetPrinters()).ToArray();
                }
            }
            else
            {
                RisConnector.Connected += new EventHandler(RisConnector_Connected);
            }
        }

		private void SeriesBrowserControl_SeriesActivate(object sender, SeriesEventArgs e)
		{
			OnSeriesActivate(e.Series);
		}
        
		/// <summary>
		/// The new list is posted to MainContext, so the assignment to FilmMakerContext runs there
		/// and not on the thread that raised Connected.
		/// </summary>
		void RisConnector_Connected(object sender, EventArgs e)
        {
            if (RisInstance.PrintFilmRis != null)
            { 
                MultiVoxInstance.MainContext.Post(
                    a =>
                    {
                        FilmMakerContext.AvailablePrinters = 
                            SerializableSettings<DirectDICOMPrinters>.Instance.Printers.Concat(RisInstance.PrintFilmRis.GetPrinters()).ToArray();
                    }, null);
            }            
        }

		/// <summary>
		/// Removing handlers with a new delegate works because delegates that have the same target
		/// and method compare equal. Windows that are still open are unhooked here, since no
		/// WindowClosed event will reach them.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			foreach (ImageWnd wnd in modeControl.SheetView.Windows)
			{
				wnd.ActiveChanged -= new EventHandler(wnd_ActiveChanged);
				wnd.SeriesChanged -= new EventHandler(wnd_SeriesChanged);
			}

            modeControl.SheetView.WindowCreated -= new EventHandler<FrameViewEventArgs>(SheetView_WindowCreated);
            modeControl.SheetView.WindowClosed -= new EventHandler<FrameViewEventArgs>(SheetView_WindowClosed); 

			seriesBrowserInitParams.SeriesBrowserControl.SeriesActivate -= new EventHandler<SeriesEventArgs>(SeriesBrowserControl_SeriesActivate);

			ControllerList.Get<LayoutController>().Remove(modeControl.SheetView);
			base.Dispose(disposing);
            viewModelArranger.Dispose();
		}

        /// <summary>
        /// Unregisters the window from the controllers first, then detaches the handlers that
        /// SheetView_WindowCreated attached to an ImageWnd.
        /// </summary>
        void SheetView_WindowClosed(object sender, FrameViewEventArgs e)
        {
            UnRegisterWindowControllers(e.Window);

            if (e.Window is ImageWnd)
            {
                ImageWnd wnd = (ImageWnd)e.Window;
                wnd.ActiveChanged -= new EventHandler(wnd_ActiveChanged);
                wnd.SeriesChanged -= new EventHandler(wnd_SeriesChanged);
            }
        }

		/// <summary>
		/// Only an ImageWnd gets prefiltering and the activation and series handlers, but every
		/// created window is registered with the controllers.
		/// </summary>
		private void SheetView_WindowCreated(object sender, FrameViewEventArgs e)
		{
			if (e.Window is ImageWnd)
			{
				ImageWnd wnd = (ImageWnd)e.Window;
				wnd.UsePrefiltering = true; 

				wnd.ActiveChanged += new EventHandler(wnd_ActiveChanged);
				wnd.SeriesChanged += new EventHandler(wnd_SeriesChanged);
			}
			
      		RegisterWindowControllers(e.Window);
		}

		private void wnd_SeriesChanged(object sender, EventArgs e)
		{
			FilmSeriesActivate(((ImageWnd)sender).Series);
		}

		/// <summary>
		/// Picks the series to activate: the series itself if it has no parent Guid, otherwise the
		/// series in ImageSeriesList.Default whose Guid matches. For example, if the series has
		/// ParentSeriesGuid G and the list holds series A with Guid G, then A is activated. If no
		/// series matches, nothing is activated.
		/// </summary>
		void FilmSeriesActivate(ImageSeries series)
		{
			if (series == null)
			{
				return;
			}

			Guid parentGuid = series.ParentSeriesGuid();

			if (parentGuid == Guid.Empty)
			{
				OnSeriesActivate(series);
				return;
			}

			foreach (ImageSeries s in ImageSeriesList.Default)
			{
				if (s.Guid == parentGuid)
				{
					OnSeriesActivate(s);
					return;
				}
			}
		}

		/// <summary>
		/// Reacts only when the window becomes active and shows a series; a window that is losing
		/// active state is ignored.
		/// </summary>
		private void wnd_ActiveChanged(object sender, EventArgs e)
		{
			if (((ImageWnd)sender).Active && ((ImageWnd)sender).Series != null)
			{
				FilmSeriesActivate(((ImageWnd)sender).Series);
			}
		}

        /// <summary>
        /// Each cast uses as, so a controller gets null when the window does not implement that
        /// controller's interface.
        /// </summary>
        private void RegisterWindowControllers(IControllerWindow window)
        {
            ControllerList.Get<MiscController>().Add(window as IImageSeriesContainer);
            ControllerList.Get<DragController>().Add(window as IImageSeriesContainer);
            ControllerList.Get<DrawBorderController>().Add(window as IPaintViewSheetWindow);
            ControllerList.Get<SliceController>().Add(window as ISlicesWnd);
            ControllerList.Get<LoupeController>().Add(window as IImageSeriesContainer);
            ControllerList.Get<MeasurementsController>().Add(window as IMeasureHandlerWnd);
            ControllerList.Get<ActiveWindowsController>().Add(window as IActiveBorderContainer);
            ControllerList.Get<LutController>().Add(window as ILutControlledWnd);
            ControllerList.Get<LutsStoreController>().Add(window as ILutControlledWnd);
            ControllerList.Get<FilmParametersController>().Add(window as IImageSeriesContainer);
            ControllerList.Get<TransformController>().Add(window as IMouseDragWnd);
            ControllerList.Get<RulerController>().Add(window as IMeasureHandlerWnd);
            
            
            ControllerList.Get<FilmAutoDisplayController>().Add(window as IImageSeriesContainer);
            ControllerList.Get<FilmImageAutoLTController>().Add(window as ImageWnd);

            // This is a direct cast, so every registered window must be a LayoutWnd, or an
            // InvalidCastException is thrown.
            viewModelArranger.AddWindow((LayoutWnd)window);

            ((Control)window).ContextMenuStrip = ControllerList.ContextMenuStrip;
        }

        /// <summary>
        /// Removes the window from the same controllers and from the arranger that
        /// RegisterWindowControllers added it to.
        /// </summary>
        private void UnRegisterWindowControllers(IControllerWindow window)
        {
            ControllerList.Get<MiscController>().Remove(window as IImageSeriesContainer);
            ControllerList.Get<DragController>().Remove(window as IImageSeriesContainer);
            ControllerList.Get<DrawBorderController>().Remove(window as IPaintViewSheetWindow);
            ControllerList.Get<SliceController>().Remove(window as ISlicesWnd);
            ControllerList.Get<LoupeController>().Remove(window as IImageSeriesContainer);
            ControllerList.Get<ActiveWindowsController>().Remove(window as IActiveBorderContainer);
            ControllerList.Get<MeasurementsController>().Remove(window as IMeasureHandlerWnd);
            ControllerList.Get<LutController>().Remove(window as ILutControlledWnd);
            ControllerList.Get<LutsStoreController>().Remove(window as ILutControlledWnd);
            ControllerList.Get<FilmParametersController>().Remove(window as IImageSeriesContainer);
            ControllerList.Get<TransformController>().Remove(window as IMouseDragWnd);
            ControllerList.Get<RulerController>().Remove(window as IMeasureHandlerWnd);

            ControllerList.Get<FilmAutoDisplayController>().Remove(window as IImageSeriesContainer);
            ControllerList.Get<FilmImageAutoLTController>().Remove(window as ImageWnd);

            viewModelArranger.RemoveWindow((LayoutWnd)window);
        }
        
        /// <summary>
        /// Builds the mode's controllers. FilmAutoDisplayController is added before
        /// FilmParametersController is constructed, because that constructor fetches it through
        /// Get. autoLTController is constructed early but added to the list last.
        /// </summary>
        public override void InitControllerList(ModeInitParams p)
        {
            base.InitControllerList(p);

            viewModelArranger = new Welsario.MultiVox.Base.ViewModelArranger(
                new CommonMode2DArrange(this, 
                    DependencyInjection.Get<IConfigurationSource>()));

            ControllerList.Add<FilmAutoDisplayController>();
            FilmImageAutoLTController autoLTController = new FilmImageAutoLTController(ControllerList);
                        

            FilmParametersController filmParametersController = new FilmParametersController(
                this, 
                ControllerList.Get<FilmAutoDisplayController>());

            ControllerList.Add<MiscController>();
            ControllerList.Add<ActiveWindowsController>();
            ControllerList.Add<DragController>();            
            ControllerList.Add<LayoutController>();
            ControllerList.Add<SliceController>();
            ControllerList.Add<DrawBorderController>();            
            ControllerList.Add<LoupeController>();
            ControllerList.Add<LutController>();
            ControllerList.Add<LutsStoreController>();
            ControllerList.Add<TransformController>();

            MeasurementsController measurementsController = new MeasurementsController(false);
            // The instance is added so that the Get<MeasurementsController>() calls later in this
            // method and in window registration return it.
            ControllerList.Add(measurementsController);

            ControllerList.Add<RulerController>();

            // The controller panels fill one panel, the last added on top: the film parameters
            // (printers and Print) are added after the other panels so that they show.
            ControllerList.Add(filmParametersController);
            ControllerList.Get<FilmParametersController>();                 

            ControllerList.Add<FilmMaker.PrintQueueController.PrintQueueController>();
            // Adding the AutoLT controller last puts it after PrintQueueController in the list.
            ControllerList.Add(autoLTController);

            // These assignments follow the Add calls above, because Get only returns controllers
            // that are already in the list.
            ControllerList.Get<LayoutController>().SheetControl = ModeControl;
            ControllerList.Get<LayoutController>().ControlPanelForFullScreen = MainSplitLayout.ControllerPanel;

            // TransformController gets the same MeasurementsController instance that windows are
            // registered with.
            ControllerList.Get<TransformController>().MeasurementsController = ControllerList.Get<MeasurementsController>();
        }
    }
}
