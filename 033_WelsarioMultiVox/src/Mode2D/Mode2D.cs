/*
 * Runs the 2D viewing mode: it owns one SheetView, builds the mode's controller list and ties
 * every layout window the sheet creates to the controllers that can serve it. The constructor
 * applies the optional dark theme, adds the settings tabs and subscribes to the sheet's window
 * created and closed events. InitControllerList then creates the controllers, wires them to each
 * other and turns configured command ids into custom items. Each created window goes through
 * RegisterWindowControllers, which adds it to every group controller matching the interfaces it
 * implements, and UnRegisterWindowControllers takes it out again on close. Those handlers use
 * viewModelArranger and the controllers set up in InitControllerList, so that call has to come
 * before the sheet creates its first window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Welsario.EntLib.Logging;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Base.CustomCommands;
using Welsario.MultiVox.Base.LocalDB;
using Welsario.MultiVox.BaseControllers;
using Welsario.MultiVox.BaseControllers.BinaryOverlay;
using Welsario.MultiVox.BaseControllers.Consultations;
using Welsario.MultiVox.BaseControllers.DICOMSend;
using Welsario.MultiVox.BaseControllers.ExclamationController;
using Welsario.MultiVox.BaseControllers.FilterBox;
using Welsario.MultiVox.BaseControllers.Graph;
using Welsario.MultiVox.BaseControllers.IntimaMedia;
using Welsario.MultiVox.BaseControllers.LoadOnDICOMStore;
using Welsario.MultiVox.BaseControllers.Loupe;
using Welsario.MultiVox.BaseControllers.ScoutContainers;
using Welsario.MultiVox.BaseControllers.SelectAndExport;
using Welsario.MultiVox.BaseControllers.SelfCrossController;
using Welsario.MultiVox.BaseControllers.SeriesCombine;
using Welsario.MultiVox.BaseControllers.SettingsTabs;
using Welsario.MultiVox.BaseControllers.SideMark;
using Welsario.MultiVox.BaseControllers.VirtualSlices;
using Welsario.MultiVox.BaseControllers.WEBPacsDownloadController;
using Welsario.MultiVox.Configuration;
using Welsario.MultiVox.Measurements;
using Welsario.MultiVox.Mode2D.DicomQR;
using Welsario.MultiVox.Mode2D.FlowFilm.Controllers;
using Welsario.MultiVox.Mode2D.FlowFilm.Controllers.Starter;
using Welsario.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Telerik.WinControls.Themes;
using LocalSettings = Welsario.MultiVox.Configuration.LocalSettings;

namespace Welsario.MultiVox.Mode2D
{
	/// <summary>
	/// Registers the class as the "2D-mode" mode, whose panels include the file list and the
	/// scanner control.
	/// </summary>
	[Mode("2D-mode", 0, ModePanelsType.WithFileList | ModePanelsType.WithScannerControl, true)]
	public class Mode2D : ModeBase
	{
		/// <summary>
		/// The series browser handler attached here is detached in Dispose, while the sheet window
		/// handlers stay attached for the life of the SheetView field.
		/// </summary>
		public Mode2D(ModeInitParams p)
			: base(p)
		{
			if (SerializableSettings<UISettings>.Instance.UseDarkScheme)
			{
				// Only constructed, never stored; the theme name assigned next has to match the
				// theme this instance provides.
				new Office2010BlackTheme();
				Telerik.WinControls.ThemeResolutionService.ApplicationThemeName = "Office2010Black";
			}
			// Performing an action on an image in the browser activates that image's series, the
			// same call that window activation makes.
			p.SeriesBrowserControl.ImagePerformedAction += SeriesBrowserControl_ImagePerformedAction;

			// The same six settings tabs are added whatever the theme choice.
			ParamsDialog.Add<DisplaySettingsTab>();
			ParamsDialog.Add<ImportExportSettingsTab>();
			ParamsDialog.Add<AdvancedSettingsTab>();
			ParamsDialog.Add<CRViewSettings>();
			ParamsDialog.Add<LocalDBSettingsControl>();
			ParamsDialog.Add<QRSettingsPage>();
			// From here on every window the sheet creates or closes is registered with or removed
			// from the controllers; both handlers read viewModelArranger, which is only set in
			// InitControllerList.
			SheetView.WindowCreated += SheetView_WindowCreated;
			SheetView.WindowClosed += SheetView_WindowClosed;
		}

		/// <summary>
		/// Passes the image's series to OnSeriesActivate, so picking an image in the browser makes
		/// its series the active one.
		/// </summary>
		void SeriesBrowserControl_ImagePerformedAction(ISeriesBrowserControl sender, Image image)
		{
			OnSeriesActivate(image.Series);
		}

		/// <summary>
		/// The single view this mode shows; it is returned as UserControl and also added to the
		/// layout, same-layout and ruler controllers in InitControllerList.
		/// </summary>
		readonly SheetView SheetView = new SheetView();
		/// <summary>
		/// Stays null until InitControllerList; every registered or removed window is passed to it,
		/// and Dispose releases it.
		/// </summary>
		ViewModelArranger viewModelArranger;

		[Deployment("INCOMPLETE", true)]
		void AddDicomProfiles()
		{
		}

		/// <summary>
		/// Always returns the same SheetView instance whose window events drive the registration
		/// below.
		/// </summary>
		public override System.Windows.Forms.UserControl UserControl
		{
			get
			{
				return SheetView;
			}
		}

		/// <summary>
		/// Read from the project resources, so the displayed name follows the resource culture.
		/// </summary>
		public override string ModeName
		{
			get
			{
				return Properties.Resources.String_2DMode;
			}
		}

		/// <summary>
		/// Looks up FilmMode among the registered modes by comparing each key's TypeName to that
		/// type's full name, and returns the flag stored for the first match; with no match the
		/// result is false. E.g. a key naming FilmMode mapped to false gives false even though the
		/// mode is listed. The settings are read again on every access; nothing is cached.
		/// </summary>
		public static bool FilmModeRegistered
		{
			get
			{
				foreach (var assemblyTypeMode in SerializableSettings<LocalSettings>.Instance.RegisteredModes.Keys)
				{
					if(assemblyTypeMode.TypeName == typeof(FilmMode.FilmMode).FullName)
					{
						return SerializableSettings<LocalSettings>.Instance.RegisteredModes[assemblyTypeMode];
					}
				}
				return false;
			}
		}

		/// <summary>
		/// Mirror of SheetView_WindowCreated: the window leaves all controller groups before its
		/// activation and series handlers are detached.
		/// </summary>
		void SheetView_WindowClosed(object sender, FrameViewEventArgs e)
		{
			UnRegisterWindowControllers(e.Window);
			e.Window.ActiveChanged -= Window_ActiveChanged;
			e.Window.SeriesChanged -= Window_SeriesChanged;
		}

		/// <summary>
		/// Registers the window with the controllers first, then listens for its activation and
		/// series changes; both handlers are removed again when the window closes.
		/// </summary>
		void SheetView_WindowCreated(object sender, FrameViewEventArgs e)
		{
			RegisterWindowControllers(e.Window);
			e.Window.ActiveChanged += Window_ActiveChanged;
			e.Window.SeriesChanged += Window_SeriesChanged;
		}

		/// <summary>
		/// A series change only reaches OnSeriesActivate for the active window, so inactive windows
		/// can change their series without moving the active one.
		/// </summary>
		void Window_SeriesChanged(object sender, EventArgs e)
		{
			var window = (LayoutWnd)sender;
			if (window.Active)
			{
				OnSeriesActivate(window.Series);
			}
			// The loop keeps the series of the last window that has one, but only whether any
			// window has a series matters below. E.g. with two windows whose series are both null,
			// series stays null and the series display is emptied; if either still shows a series,
			// the display is left alone.
			ImageSeries series = null;
			foreach (var w in SheetView.Windows)
			{
				if (w.Series != null)
				{
					series = w.Series;
				}
			}
			// SeriesShowControl may be absent, hence the null check before clearing it.
			if (SeriesShowControl != null && series == null)
			{
				SeriesShowControl.ImageSeries = null;
			}
		}

		/// <summary>
		/// The event fires both when a window gains and when it loses activity; only the window
		/// that became active sends its series on, so a deactivation sends nothing.
		/// </summary>
		void Window_ActiveChanged(object sender, EventArgs e)
		{
			var window = (LayoutWnd)sender;
			if (window.Active)
			{
				OnSeriesActivate(window.Series);
			}
		}

		/// <summary>
		/// Detaches the browser handler through InitParams, releases the view model arranger and
		/// then lets the base class dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			InitParams.SeriesBrowserControl.ImagePerformedAction -= SeriesBrowserControl_ImagePerformedAction;
			viewModelArranger.Dispose();
			base.Dispose(disposing);
		}

		[HaspDeployment]
		public override void InitControllerList(ModeInitParams p)
		{
			// The HaspDeploymentAttribute check runs before the base list or any controller of
			// this mode is created.
			new HaspDeploymentAttribute().Check();
			// The base list is filled first; every Add below extends it, and each Get further down
			// relies on that controller having been added earlier in this method.
			base.InitControllerList(p);            

			// The arranger is built from the configuration source obtained through
			// DependencyInjection and has to exist before the first window is registered.
			viewModelArranger = new ViewModelArranger(new CommonMode2DArrange(this, DependencyInjection.Get<IConfigurationSource>()));


			ControllerList.Add<KeyFrameController>();
			ControllerList.Add<ActiveWindowsController>();
			ControllerList.Add<XYIntensityController>();
			ControllerList.Add<MiscController>();
			ControllerList.Add<DicomQRController>();
			ControllerList.Add<LocalDBController>();
			// OwnerMode is set right after adding, before the ExclamationController further down
			// is added.
			ControllerList.Get<LocalDBController>().OwnerMode = this;
			ControllerList.Add<ExportController>();
			ControllerList.Add<EditController>();
			ControllerList.Add<VirtualSlicesController>();
			ControllerList.Add<LayoutController>();
			ControllerList.Add<PlayButtonsController>();
			ControllerList.Add<SliceController>();

			ControllerList.Add<AutoDisplayController>();
			ControllerList.Add<CRProfileController>();
			// SameLayoutController is added as its shared Instance rather than created by type, so
			// this list holds that same object.
			ControllerList.Add(SameLayoutController.Instance);
			ControllerList.Add<LutController>();
			ControllerList.Add<LutsStoreController>();

			ControllerList.Add<TransformController>();

			ControllerList.Add<BinaryOverlayController>();
			ControllerList.Add<RulerController>();
			ControllerList.Add<MeasurementsController>();
			ControllerList.Add<SideMarkController>();
			ControllerList.Add<FilterBoxController>();
			ControllerList.Add<ScannerController>();
			ControllerList.Add<SeriesCombineController>();
			ControllerList.Add<DragController>();

			ControllerList.Add<ScoutController>();
			ControllerList.Add<CrossController>();
			ControllerList.Add<DrawBorderController>();
			ControllerList.Add<CursorController>();
			ControllerList.Add<ExclamationController>(); // должно быть после инициализации LocalDBController!!

			ControllerList.Add<DicomExportController>();
			ControllerList.Add<GraphController>();

			ControllerList.Add<FlowFilmController>();
			ControllerList.Add<FlowFilmStarterController>();
			ControllerList.Add<Welsario.MultiVox.FilmMaker.Controllers.PrintController>();
            ControllerList.Add<Welsario.MultiVox.FilmMaker.PrintQueueController.PrintQueueController>();
			
			ControllerList.Add<DICOMSendController>();
			
			ControllerList.Add<LoupeController>();
			ControllerList.Add<ScoutContainersController>();
			ControllerList.Add<Welsario.MultiVox.BaseControllers.PatientOrientation.PatientOrientationController>();
			ControllerList.Add<Overlay2WindowController>();
			ControllerList.Add<PreFilterInterpolationController>();
			// должно быть после AutoDisplayController, GraphController
			ControllerList.Add<Welsario.MultiVox.BaseControllers.ROIView.ROIViewController>();
			ControllerList.Add<IntimaMediaController>();

			ControllerList.Add<WEBPacsDownload>();
            ControllerList.Add<SelectImageController>();
            ControllerList.Add<Welsario.MultiVox.BaseControllers.MammoTools.MammoToolsController>();
            // MergeController takes the main progress indicator in its constructor, so it is
            // created here and added as an instance.
            var tmpMergeController = new MergeController(InitParams.MainProgress);
            ControllerList.Add(tmpMergeController);
            ControllerList.Add<Welsario.MultiVox.BaseControllers.Help.HelpController>();
            ControllerList.Add<LoadOnDICOMStoreController>();
			ControllerList.Add<ConsultController>();

			// Cross-references are set only after all built-in controllers are in the list, since
			// each Get here reads a controller added above.
			ControllerList.Get<FilmMaker.Controllers.PrintController>().AutoDisplayController = ControllerList.Get<AutoDisplayController>();
			ControllerList.Get<ScoutController>().ControllerList = ControllerList;
			// Pluggable controllers join the list after the built-in ones and before the remaining
			// wiring; windows reach them through RegisterPluggableControllers and
			// UnRegisterPluggableControllers.
			PluggableControllersLoader.AddControllers(ControllerList);
			ControllerList.Get<MeasurementsController>().GraphController = ControllerList.Get<GraphController>();

			// The auto display controller also follows the series browser passed to this call.
			ControllerList.Get<AutoDisplayController>().AddSeriesBrowserControl(p.SeriesBrowserControl);
            ControllerList.Get<LayoutController>().ControlPanelForFullScreen = MainSplitLayout.ControllerPanel;

			// по команде массового экспорта запускается экспорт в DICOM
			ControllerList.Get<MiscController>().FilesExported += (a, b) => m_ControllerList.Get<ExportController>().PerformExportClick();
			// Export progress is reported on the main progress indicator from the init parameters.
			ControllerList.Get<ExportController>().Progress = p.MainProgress;

			ControllerList.Get<EditController>().MeasurementsController = m_ControllerList.Get<MeasurementsController>();

			((GroupController<ISheetView>)ControllerList.Get<LayoutController>()).Add(SheetView);
			// The ruler works against the same SheetView that the layout group received just
			// above.
			ControllerList.Get<RulerController>().SheetView = SheetView;
			ControllerList.Get<TransformController>().MeasurementsController = m_ControllerList.Get<MeasurementsController>();
			((GroupController<ISheetView>)ControllerList.Get<SameLayoutController>()).Add(SheetView);

			// The CR profile controller gets the layout, auto display and series browser
			// references, all set after those objects exist.
			ControllerList.Get<CRProfileController>().LayoutController = ControllerList.Get<LayoutController>();
			ControllerList.Get<CRProfileController>().AutoDisplayController = ControllerList.Get<AutoDisplayController>();
			ControllerList.Get<CRProfileController>().SeriesBrowserControl = p.SeriesBrowserControl;

			// Thumbnail actions of the mode are forwarded to the auto display controller through
			// MonitorMode2D_FrameThumbnailAction.
			FrameThumbnailAction += MonitorMode2D_FrameThumbnailAction;

			// DICOM PRINTER COMMANDS
			ActionsRegistry.Add(ControllerList.Get<Welsario.MultiVox.FilmMaker.Controllers.PrintController>().DicomPrinterPrintCommand);
			// Aggregate has no seed and throws on an empty sequence, but the registry holds at
			// least the printer command added just above. E.g. distinct ids A, B and C are logged
			// as "A, B, C".
			Log.WriteInformation("Mode2D Command registry:" + ActionsRegistry.Distinct().Select(w => w.Id).Aggregate((a, b) => a + ", " + b));

			// Pairs every distinct registered command with every distinct command id configured
			// for this mode and keeps the pairs whose ids match. E.g. registered ids Print and
			// Export with configured ids Export, Export and Zoom give one pair, for Export; Zoom
			// has no command and is skipped. Two distinct command objects sharing an id would each
			// produce a pair.
			foreach (var tmp in ActionsRegistry.Distinct().SelectMany(command =>
					SerializableSettings<UISettings>.Instance.Mode2D_CustomCommands.Distinct(),
					(command, displayCommand) =>
						new { command, displayCommand }).
				Where(a => a.command.Id == a.displayCommand).
				Select(a => new { a.command, a.displayCommand }))
			{
				// Each surviving pair adds one custom item holding the registered command.
				CustomItemsHolder[""].CustomItems.Add(new CustomItem { Command = tmp.command });
			}
		}

		/// <summary>
		/// Handed straight to AutoDisplayController, which decides what to do with the thumbnail's
		/// image.
		/// </summary>
		void MonitorMode2D_FrameThumbnailAction(IMainSplitLayout mainSplitLayout, Image image)
		{
			ControllerList.Get<AutoDisplayController>().Mode_FrameThumbnailAction(mainSplitLayout, image);
		}

		/// <summary>
		/// Undoes RegisterWindowControllers: the window is removed from each group controller whose
		/// interface it implements, using the same is checks, then from the pluggable controllers
		/// and the view model arranger. The cast on each controller picks which of its groups the
		/// window leaves.
		/// </summary>
		void UnRegisterWindowControllers(LayoutWnd window)
		{
			((GroupController<IControllerWindow>)ControllerList.Get<ScannerController>()).Remove(window);
			if (window is ImageWnd)
			{
				((GroupController<ImageWnd>)ControllerList.Get<PreFilterInterpolationController>()).Remove((ImageWnd)window);
				((GroupController<ImageWnd>)ControllerList.Get<IntimaMediaController>()).Remove((ImageWnd)window);
			}
			if (window is IExportContainer)
			{
				((GroupController<IExportContainer>)m_ControllerList.Get<ExportController>()).Remove((IExportContainer)window);
			}
			// LayoutWnd is passed to these groups without a cast, so the null check is the only
			// condition for this block.
			if (window != null)
			{
				((GroupController<IImageSeriesContainer>)ControllerList.Get<KeyFrameController>()).Remove(window);
				((GroupController<IImageSeriesContainer>)ControllerList.Get<DragController>()).Remove(window);
				((GroupController<IImageSeriesContainer>)ControllerList.Get<MiscController>()).Remove(window);
				((GroupController<IImageSeriesContainer>)ControllerList.Get<EditController>()).Remove(window);
				((GroupController<IImageSeriesContainer>)ControllerList.Get<AutoDisplayController>()).Remove(window);
				((GroupController<IImageSeriesContainer>)ControllerList.Get<DicomExportController>()).Remove(window);
				((GroupController<IImageSeriesContainer>)ControllerList.Get<FilmMaker.Controllers.PrintController>()).Remove(window);
				((GroupController<IImageSeriesContainer>)ControllerList.Get<Welsario.MultiVox.BaseControllers.DICOMSend.DICOMSendController>()).Remove(window);
				((GroupController<IImageSeriesContainer>)ControllerList.Get<Welsario.MultiVox.BaseControllers.Graph.GraphController>()).Remove(window);
				((GroupController<IImageSeriesContainer>)ControllerList.Get<Welsario.MultiVox.BaseControllers.Loupe.LoupeController>()).Remove(window);
				((GroupController<IImageSeriesContainer>)ControllerList.Get<Welsario.MultiVox.BaseControllers.SeriesCombine.SeriesCombineController>()).Remove(window);
				((GroupController<IImageSeriesContainer>)ControllerList.Get<Welsario.MultiVox.BaseControllers.SelfCrossController.CrossController>()).Remove(window);
				((GroupController<IImageSeriesContainer>)ControllerList.Get<Welsario.MultiVox.BaseControllers.CRProfileController>()).Remove(window);
				((GroupController<IImageSeriesContainer>)ControllerList.Get<Welsario.MultiVox.BaseControllers.FilterBox.FilterBoxController>()).Remove(window);
				((GroupController<IImageSeriesContainer>)ControllerList.Get<Welsario.MultiVox.BaseControllers.MammoTools.MammoToolsController>()).Remove(window);
			}
			if (window is IDrawOverlayImageBufferContainer)
			{
				((GroupController<IDrawOverlayImageBufferContainer>)ControllerList.Get<BinaryOverlayController>()).Remove((IDrawOverlayImageBufferContainer)window);
			}
			if (window is IMouseDragWnd)
			{
				((GroupController<IMouseDragWnd>)m_ControllerList.Get<TransformController>()).Remove((IMouseDragWnd)window);
			}
			if (window is IPaintViewSheetWindow)
			{
				((GroupController<IPaintViewSheetWindow>)m_ControllerList.Get<DrawBorderController>()).Remove((IPaintViewSheetWindow)window);
			}
			if (window is IPaintGraphicsOverlays)
			{
				((GroupController<IPaintGraphicsOverlays>)m_ControllerList.Get<SideMarkController>()).Remove((IPaintGraphicsOverlays)window);
			}
			if (window is IPaintWindowOverlays)
			{
				((GroupController<IPaintWindowOverlays>)ControllerList.Get<ScoutContainersController>()).Remove((IPaintWindowOverlays)window);
				((GroupController<IPaintWindowOverlays>)ControllerList.Get<Overlay2WindowController>()).Remove((IPaintWindowOverlays)window);
			}
			// Every non-null window also leaves the active border group, again passed without a
			// cast.
			if (window != null)
			{
				((GroupController<IActiveBorderContainer>)m_ControllerList.Get<ActiveWindowsController>()).Remove(window);
			}
			if (window is ISlicesWnd)
			{
				((GroupController<ISlicesWnd>)m_ControllerList.Get<SliceController>()).Remove((ISlicesWnd)window);
				((GroupController<ISlicesWnd>)m_ControllerList.Get<PlayButtonsController>()).Remove((ISlicesWnd)window);
			}
			if (window is ITransformWindow)
			{
				((GroupController<ITransformWindow>)ControllerList.Get<XYIntensityController>()).Remove((ITransformWindow)window);
				((GroupController<ITransformWindow>)ControllerList.Get<Welsario.MultiVox.BaseControllers.PatientOrientation.PatientOrientationController>()).Remove((ITransformWindow)window);
				((GroupController<ITransformWindow>)ControllerList.Get<CursorController>()).Remove((ITransformWindow)window);
			}
			if (window is ILutControlledWnd)
			{
				((GroupController<ILutControlledWnd>)m_ControllerList.Get<LutsStoreController>()).Remove((ILutControlledWnd)window);
				((GroupController<ILutControlledWnd>)m_ControllerList.Get<LutController>()).Remove((ILutControlledWnd)window);
			}
			if (window is IMeasureHandlerWnd)
			{
				((GroupController<IMeasureHandlerWnd>)m_ControllerList.Get<MeasurementsController>()).Remove((IMeasureHandlerWnd)window);
				((GroupController<IMeasureHandlerWnd>)m_ControllerList.Get<RulerController>()).Remove((IMeasureHandlerWnd)window);
			}
			if (window != null)
			{
				((GroupController<IImageSeriesContainer>)m_ControllerList.Get<ScoutController>()).Remove(window);
			}
			if (window is ImageWnd)
			{
				((GroupController<ImageWnd>)ControllerList.Get<Welsario.MultiVox.BaseControllers.ROIView.ROIViewController>()).Remove((ImageWnd)window);
			}
			// Pluggable controllers are removed after the built-in ones, and the arranger is
			// updated last.
			PluggableControllersLoader.UnRegisterPluggableControllers(ControllerList, window);
			viewModelArranger.RemoveWindows(new[] { window });
		}

		/// <summary>
		/// Adds the window to each group controller matching the interfaces it implements, so a
		/// window implementing several interfaces joins several groups. It also gets the shared
		/// context menu, the pluggable controllers and a place in the view model arranger.
		/// </summary>
		void RegisterWindowControllers(LayoutWnd window)
		{
			((GroupController<IControllerWindow>)ControllerList.Get<ScannerController>()).Add(window);
			// The scanner group above takes the window before any interface test; the remaining
			// groups depend on what the window implements.
			if (window is IExportContainer)
			{
				((GroupController<IExportContainer>)m_ControllerList.Get<ExportController>()).Add((IExportContainer)window);
			}
			if (window is ImageWnd)
			{
				((GroupController<ImageWnd>)ControllerList.Get<PreFilterInterpolationController>()).Add((ImageWnd)window);
				((GroupController<ImageWnd>)ControllerList.Get<IntimaMediaController>()).Add((ImageWnd)window);
			}
			// As in the removal path, only the null check guards these groups, since LayoutWnd is
			// passed to them without a cast.
			if (window != null)
			{
				((GroupController<IImageSeriesContainer>)ControllerList.Get<KeyFrameController>()).Add(window);
				((GroupController<IImageSeriesContainer>)ControllerList.Get<DragController>()).Add(window);
				((GroupController<IImageSeriesContainer>)ControllerList.Get<MiscController>()).Add(window);
				((GroupController<IImageSeriesContainer>)ControllerList.Get<EditController>()).Add(window);
				((GroupController<IImageSeriesContainer>)ControllerList.Get<AutoDisplayController>()).Add(window);
				((GroupController<IImageSeriesContainer>)ControllerList.Get<DicomExportController>()).Add(window);
				((GroupController<IImageSeriesContainer>)ControllerList.Get<FilmMaker.Controllers.PrintController>()).Add(window);
				((GroupController<IImageSeriesContainer>)ControllerList.Get<Welsario.MultiVox.BaseControllers.DICOMSend.DICOMSendController>()).Add(window);
				((GroupController<IImageSeriesContainer>)ControllerList.Get<Welsario.MultiVox.BaseControllers.Graph.GraphController>()).Add(window);
				((GroupController<IImageSeriesContainer>)ControllerList.Get<Welsario.MultiVox.BaseControllers.Loupe.LoupeController>()).Add(window);
				((GroupController<IImageSeriesContainer>)ControllerList.Get<Welsario.MultiVox.BaseControllers.SeriesCombine.SeriesCombineController>()).Add(window);
				((GroupController<IImageSeriesContainer>)ControllerList.Get<Welsario.MultiVox.BaseControllers.SelfCrossController.CrossController>()).Add(window);
				((GroupController<IImageSeriesContainer>)ControllerList.Get<Welsario.MultiVox.BaseControllers.CRProfileController>()).Add(window);
				((GroupController<IImageSeriesContainer>)ControllerList.Get<Welsario.MultiVox.BaseControllers.FilterBox.FilterBoxController>()).Add(window);
				((GroupController<IImageSeriesContainer>)ControllerList.Get<Welsario.MultiVox.BaseControllers.MammoTools.MammoToolsController>()).Add(window);
			}
			if (window is IDrawOverlayImageBufferContainer)
			{
				((GroupController<IDrawOverlayImageBufferContainer>)ControllerList.Get<BinaryOverlayController>()).Add((IDrawOverlayImageBufferContainer)window);
			}
			if (window is IMouseDragWnd)
			{
				((GroupController<IMouseDragWnd>)m_ControllerList.Get<TransformController>()).Add((IMouseDragWnd)window);
			}
			if (window is IPaintViewSheetWindow)
			{
				((GroupController<IPaintViewSheetWindow>)m_ControllerList.Get<DrawBorderController>()).Add((IPaintViewSheetWindow)window);
			}
			if (window is IPaintGraphicsOverlays)
			{
				((GroupController<IPaintGraphicsOverlays>)m_ControllerList.Get<SideMarkController>()).Add((IPaintGraphicsOverlays)window);
			}
			if (window is IPaintWindowOverlays)
			{
				((GroupController<IPaintWindowOverlays>)ControllerList.Get<ScoutContainersController>()).Add((IPaintWindowOverlays)window);
				((GroupController<IPaintWindowOverlays>)ControllerList.Get<Overlay2WindowController>()).Add((IPaintWindowOverlays)window);
			}
			// Every non-null window joins the active border group.
			if (window != null)
			{
				((GroupController<IActiveBorderContainer>)m_ControllerList.Get<ActiveWindowsController>()).Add(window);
			}
			if (window is ISlicesWnd)
			{
				((GroupController<ISlicesWnd>)m_ControllerList.Get<SliceController>()).Add((ISlicesWnd)window);
				((GroupController<ISlicesWnd>)m_ControllerList.Get<PlayButtonsController>()).Add((ISlicesWnd)window);
			}
			if (window is ITransformWindow)
			{
				((GroupController<ITransformWindow>)ControllerList.Get<XYIntensityController>()).Add((ITransformWindow)window);
				((GroupController<ITransformWindow>)ControllerList.Get<Welsario.MultiVox.BaseControllers.PatientOrientation.PatientOrientationController>()).Add((ITransformWindow)window);
				((GroupController<ITransformWindow>)ControllerList.Get<CursorController>()).Add((ITransformWindow)window);
			}
			if (window is ILutControlledWnd)
			{
				((GroupController<ILutControlledWnd>)m_ControllerList.Get<LutsStoreController>()).Add((ILutControlledWnd)window);
				((GroupController<ILutControlledWnd>)m_ControllerList.Get<LutController>()).Add((ILutControlledWnd)window);
			}
			if (window is IMeasureHandlerWnd)
			{
				((GroupController<IMeasureHandlerWnd>)m_ControllerList.Get<MeasurementsController>()).Add((IMeasureHandlerWnd)window);
				((GroupController<IMeasureHandlerWnd>)m_ControllerList.Get<RulerController>()).Add((IMeasureHandlerWnd)window);
			}
			if (window != null)
			{
				((GroupController<IImageSeriesContainer>)m_ControllerList.Get<ScoutController>()).Add(window);
			}
			if (window is ImageWnd)
			{
				((GroupController<ImageWnd>)ControllerList.Get<Welsario.MultiVox.BaseControllers.ROIView.ROIViewController>()).Add((ImageWnd)window);
			}
			// Every window shares the controller list's context menu strip rather than getting its
			// own.
			window.ContextMenuStrip = m_ControllerList.ContextMenuStrip;
			PluggableControllersLoader.RegisterPluggableControllers(ControllerList, window);
			// The arranger is told about the window last, after all controllers already hold it.
			viewModelArranger.AddWindows(new[] { window });
		}
	}
}
