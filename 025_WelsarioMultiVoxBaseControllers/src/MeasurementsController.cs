/*
 * Runs interactive measurement and shape editing for a group of image windows, and keeps the
 * measurement panel's buttons and menus in step with them. Registered windows send mouse, key,
 * focus and paint events here, and the controller holds at most one current measurement and the
 * window it runs in. A measurement starts from StartMeasure, StartEdit or a click on an existing
 * shape, and moves on through the status events it raises. It ends in FinishMeasure, which unhooks
 * handlers, restores cursors and double buffering, and redraws. Painting is split between two
 * overlay passes, and RefreshState recomputes enabled states when windows, shapes or lock flags
 * change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Base;
using Welsario.Imaging.Overlay;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers.Graph;
using Welsario.MultiVox.BaseControllers.SettingsTabs;
using Welsario.MultiVox.Configuration;
using Welsario.MultiVox.Measurements;
using Welsario.Windows.Forms;
using Welsario.EntLib.Logging;
using Ninject;
using Image = Welsario.Imaging.Image;
using TextBox = Welsario.Imaging.Overlay.TextBox;
using LocalSettings = Welsario.MultiVox.Configuration.LocalSettings;

namespace Welsario.MultiVox.BaseControllers
{
	public class MeasurementsController : GroupController<IMeasureHandlerWnd>, IMeasureController
	{
		/// <summary>
		/// Shared by every instance. It is built once in the static constructor from resource bytes
		/// and set on each target window while a started measurement waits for input.
		/// </summary>
		private static Cursor crossCursor;

		/// <summary>
		/// Filled by LoadExternalMeasurements during construction; callers get a fresh array copy
		/// through ExternalMeasurements.
		/// </summary>
		private readonly List<IPluggableMeasurement> externalMeasurements = new List<IPluggableMeasurement>(); 

		/// <summary>
		/// Holds one drawing element and one monitor per registered window. Entries are added in
		/// RegisterWindow and disposed and removed in UnRegisterWindow, so registering a window
		/// twice makes Dictionary.Add throw.
		/// </summary>
		private readonly Dictionary<IMeasureHandlerWnd, ShapeResultDrawingElement> m_Dict = new Dictionary<IMeasureHandlerWnd, ShapeResultDrawingElement>();
		private readonly Dictionary<IMeasureHandlerWnd, MeasurementsMonitor> m_MonitorDict = new Dictionary<IMeasureHandlerWnd, MeasurementsMonitor>();
		private readonly MeasurementsControl Control;

		/// <summary>
		/// Windows a started measurement may begin in, set by StartMeasure to the given list or to
		/// all Windows.
		/// </summary>
		private IEnumerable currentWindows;

		/// <summary>
		/// When true, the graphics overlay pass skips every shape that does not belong to the
		/// current measurement.
		/// </summary>
		public bool DrawCurrentMeasurementOnly { get; set; }

		static MeasurementsController()
		{
			// The stream only has to live while the Cursor is built from it, so it is disposed
			// right after.
			using (var stream = new MemoryStream(Properties.Resources.EditCross))
			{
				crossCursor = new Cursor(stream);
			}
		}

		public MeasurementsController()
			: this(true)
		{
		}

		public bool UseStatMethods
		{
			get
			{
				return useStatMethods;
			}
		}

		private readonly bool useStatMethods;
		/// <summary>
		/// MeasurementsControl is created after LoadExternalMeasurements, so the plugin list is
		/// already filled when the panel is built.
		/// </summary>
		public MeasurementsController(bool useStatMethods)
		{
			this.useStatMethods = useStatMethods;
			viewCollection = new ToolStripItemCollection(new ToolStrip(), new ToolStripItem[0]);
			showMeasurements = new ToolStripMenuItem(Properties.Resources.String_MeasurementsShow);
			showMeasurements.CheckOnClick = true;
			showMeasurements.Checked = true;
			// Toggling visibility only redraws windows that hold shapes; the paint handlers read
			// ShowMeasurements and draw nothing while it is off.
			showMeasurements.CheckedChanged += delegate
			{
				foreach (IMeasureHandlerWnd window in Windows)
				{
					if (window.ShapeCollection != null && window.ShapeCollection.Count > 0)
					{
						window.UpdateOverlays(true);
					}
				}
			};
			viewCollection.Add(showMeasurements);
			ParamsDialog.Add<MeasurementsSettingsTab>();

			LoadExternalMeasurements();
			Control = new MeasurementsControl(this, useStatMethods);
			
			// A change of overlay font redraws the overlays of every registered window that can
			// paint them.
			SerializableSettings<LocalSettings>.Instance.OverlayFontChanged += new EventHandler(Instance_OverlayFontChanged);
		}

		public bool SaveInDBEnabled
		{
			get { return RisConnector.RisConnected; }
		}

		private ToolStripItemCollection viewCollection;
		private ToolStripMenuItem showMeasurements;

		public WaitCallback RepeatCallDelegate
		{
			get { return repeatCallDelegate; }
			set { repeatCallDelegate = value; }
		}

		private WaitCallback repeatCallDelegate;


		public IPluggableMeasurement[] ExternalMeasurements
		{
			get
			{
				return externalMeasurements.ToArray();
			}
		}

		private IMeasurement currentMeasurement;
		/// <summary>
		/// The private setter raises CurrentMeasurementChanged only when the reference changes, so
		/// assigning the same measurement again is silent.
		/// </summary>
		public IMeasurement CurrentMeasurement
		{
			get { return currentMeasurement; }
			private set
			{
				if (currentMeasurement == value)
				{
					return;
				}

				currentMeasurement = value;
				if (CurrentMeasurementChanged != null)
					CurrentMeasurementChanged(this, EventArgs.Empty);
			}
		}

		public bool IsAuto
		{
			get { return Control.IsAuto; }
			set { Control.IsAuto = value; }
		}

		public GraphController GraphController { get; set; }

		/// <summary>
		/// True as soon as any registered window's lock flags include VideoMode; RefreshState then
		/// leaves all enabled states untouched.
		/// </summary>
		bool IsVideoMode
		{
			get
			{
				foreach (IMeasureHandlerWnd window in Windows)
				{
					if ((ControllerLockFlags(window, false) & ControllerLockType.VideoMode) != 0)
					{
						return true;
					}
				}

				return false;
			}
		}

		public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
		{
			// A new dictionary is built on each read. It pairs the panel's context menu with Edit
			// and the show-measurements item with View.
			get
			{
				return new Dictionary<MenuCategory, ToolStripItemCollection>
				{
					{ MenuCategory.Edit, Control.ContextItemsMenu.Items },
					{ MenuCategory.View, viewCollection }
				};
			}
		}

		public override UserControl UserControl
		{
			get { return Control; }
		}

		/// <summary>
		/// Any running measurement is finished first. editType is created through Activator, so it
		/// needs a parameterless constructor and must implement IEditShapeMeasurement, or the cast
		/// throws. Unlike the click path, this does not start operation mode or watch for focus
		/// loss.
		/// </summary>
		public IEditShapeMeasurement StartEdit(IMeasureHandlerWnd window, Shape shape, Type editType)
		{
			if (CurrentMeasurement != null)
			{
				FinishMeasure();
			}

			var edit = (IEditShapeMeasurement)Activator.CreateInstance(editType);
			edit.Shape = shape;
			CurrentMeasurement = edit;
			currentMeasurement.StatusChanged += new EventHandler<MeasureStatusChangedArgs>(currentMeasurement_StatusChanged);
			edit.Start(window, new Point());

			currentWindow = window;
			if (!(currentWindow is IDoubleBufferChangeLock))
			{
				currentWindow.DoubleBuffered = true;
			}

			return edit;
		}

		public IEditShapeMeasurement StartEdit(IMeasureHandlerWnd window, Shape shape)
		{
			// Picks the edit type registered for the shape's exact runtime type; a type with no
			// entry makes the dictionary lookup throw KeyNotFoundException.
			return StartEdit(window, shape, ShapeEditDictionary.Dictionary[shape.GetType()]);
		}

		public void StartMeasure(IMeasurement measurement)
		{
			StartMeasure(measurement, null);
		}

		private IMeasureHandlerWnd currentWindow;

		public IMeasureHandlerWnd CurrentWindow
		{
			get { return currentWindow; }
		}

		public bool ShowMeasurements
		{
			get { return showMeasurements.Checked; }
			set
			{
				if (showMeasurements.Checked == value)
				{
					return;
				}

				showMeasurements.Checked = value;
			}
		}

		/// <summary>
		/// Replays a mouse press through the same visibility and left-button checks as a real one.
		/// </summary>
		public void PerformMouseDown(object sender, MouseEventArgs args)
		{
			window_MouseDown(sender, args);
		}

		public event EnabledChanged DeleteAllEnabledChanged;
		public event EnabledChanged FinishMeasurementsEnabledChanged;
		public event EnabledChanged PasteEnabledChanged;
		public event EnabledChanged SaveInDbEnabledChanged;
		public event EventHandler CurrentMeasurementChanged;

		public event EventHandler IsAutoChanged
		{
			add
			{
				Control.IsAutoChanged += value;
			}
			remove
			{
				Control.IsAutoChanged -= value;
			}
		}

		private void LoadExternalMeasurements()
		{
			// Each enabled entry is loaded by assembly and type name. A failure is logged and that
			// entry skipped, so one bad plugin does not stop the rest.
			foreach (Measurements.ExtendedMeasurements.Measurement measurement in SerializableSettings<Measurements.ExtendedMeasurements>.Instance.Measurements)
			{
				if (measurement.Enabled)
				{
					try
					{
						Assembly assembly = Assembly.Load(measurement.AssemblyName);
						externalMeasurements.Add((IPluggableMeasurement)Activator.CreateInstance(assembly.GetType(measurement.TypeName)));
					}
					catch (Exception e)
					{
						Log.Write(e);
						// A type-load failure carries its causes in LoaderExceptions, so each one
						// is logged too.
						if (e is ReflectionTypeLoadException)
						{
							foreach (Exception exception in ((ReflectionTypeLoadException)e).LoaderExceptions)
							{
								Log.Write(exception);
							}
						}
					}
				}
			}
			// The heel measurement and the measurements of every provider bound in the Ninject
			// kernel are added after the configured ones, whatever the settings say.
			externalMeasurements.Add(new Welsario.MultiVox.ExtendedMeasurements.Heel.HeelMeasurement());
		    var measurementsProviders = DependencyInjection.MainKernel.GetAll<IPluggableMeasurementsProvider>();
		    foreach (var provider in measurementsProviders)
		    {
                externalMeasurements.AddRange(provider.ProvideMeasurements());
		    }
		}

		private void Instance_OverlayFontChanged(object sender, EventArgs e)
        {
            foreach (var window in Windows)
            {
                if (window is IPaintViewSheetWindow)
                {
                    (window as IPaintViewSheetWindow).UpdateOverlays(true);
                }
            }
        }

		public void StartMeasure(IMeasurement measurement, IEnumerable<IMeasureHandlerWnd> windows)
		{
			// Measurements are switched on first so that the new shapes will be painted.
			// FinishMeasure then ends any previous measurement before the new one replaces it.
			ShowMeasurements = true;
			FinishMeasure();
			CurrentMeasurement = measurement;
			// The cast lets ?? choose between the typed list and the untyped Windows. A null list
			// means the measurement may start in any registered window.
			currentWindows = (IEnumerable)windows ?? Windows;
			currentMeasurement.StatusChanged += new EventHandler<MeasureStatusChangedArgs>(currentMeasurement_StatusChanged);

			foreach (IMeasureHandlerWnd window in currentWindows)
			{
				window.Cursor = crossCursor;
			}

			Control.UpdateState();

			Control.FinishMeasurements.Enabled = true;
			if (FinishMeasurementsEnabledChanged != null)
			{
				FinishMeasurementsEnabledChanged(true);
			}
		}

		/// <summary>
		/// Handles each status change of the current measurement. The order matters, because
		/// FinishMeasure clears currentMeasurement and currentWindow.
		/// </summary>
		private void currentMeasurement_StatusChanged(object sender, MeasureStatusChangedArgs e)
		{
			if (currentMeasurement is IEditShapeMeasurement)
			{
				// After an edit finishes, a shape that already has statistics gets them
				// recalculated from the window's frame, using the configured average and
				// dispersion options. A shape without statistics keeps none.
				if (e.Status == MeasureStatus.Finished && e.Shape.StatInfo != null)
				{
					e.Shape.StatInfo = StatInfoCalc.CalcStatInfo(e.Window.Frame, e.Shape,
						SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcAverageValue,
						SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcDispersionValue);
				}
			}

			// When a newly drawn shape finishes without cancel and the setting asks for it, its
			// result is unbound from the window's shapes.
			if (e.Status == MeasureStatus.Finished && !e.Cancel && currentWindow != null && currentWindow.ShapeCollection != null &&
				!(currentMeasurement is IEditShapeMeasurement) && SerializableSettings<ControllersSettings>.Instance.UnbindMeasurementResultByDefault)
			{
				UnbindSimpleMeasurement(currentMeasurement.Shapes, currentWindow.ShapeCollection);
			}

			// Kept because FinishMeasure below sets currentMeasurement to null, while the
			// auto-repeat check still needs to know whether it was an edit.
			IMeasurement measurement = currentMeasurement;

			if ((e.Status == MeasureStatus.Finished) || (e.Status == MeasureStatus.Canceled))
			{
				FinishMeasure();
			}

			// In auto mode, a finished new measurement asks RepeatCallDelegate to start the next
			// one. Edits and canceled measurements never repeat.
			if ((e.UseAutoStartMeasureFlag) && (e.Status == MeasureStatus.Finished) && Control.IsAuto && !(measurement is IEditShapeMeasurement ))
			{
				if ((RepeatCallDelegate != null))
					RepeatCallDelegate(this);
			}
		}

		/// <summary>
		/// Ends the current measurement and returns every window to its idle state. It does nothing
		/// when no measurement runs, so callers may call it unconditionally.
		/// </summary>
		public void FinishMeasure()
		{
			if (currentMeasurement == null)
			{
				return;
			}

			// Finish is called only on a measurement still in progress.
			if ((currentMeasurement.Status != MeasureStatus.Finished) && (currentMeasurement.Status != MeasureStatus.Canceled))
			{
				currentMeasurement.Finish();
			}


			// If Finish raised a Finished or Canceled status, the status handler has already run
			// FinishMeasure and cleared the field, so this outer call stops here.
			if (currentMeasurement == null) 
				return;

			// A canceled measurement gets Finish called once more at the very end, after the
			// controller's state is cleared.
			var isRepreatForward = (currentMeasurement.Status == MeasureStatus.Canceled);

			var sender  = currentMeasurement;

			if (currentWindow != null)
			{
				currentWindow.LostFocus -= new EventHandler(currentWindow_LostFocus);
			}

			// The handlers are detached while the reference is still at hand, before the field is
			// cleared.
			currentMeasurement.StatusChanged -= new EventHandler<MeasureStatusChangedArgs>(currentMeasurement_StatusChanged);

		    // Captured before the reset so that these shapes can still be notified at the end.
		    var changedShapes = currentMeasurement.Shapes;
			CurrentMeasurement = null;

			if (currentWindow != null)
			{
				// The redraw is posted to the current synchronization context instead of being run
				// now. It therefore happens after this call returns and sees the measurement
				// already cleared.
				SynchronizationContext.Current.Post(delegate(object window)
					{
						((IMeasureHandlerWnd)window).UpdateOverlays(true);
					}, currentWindow);

				if (!(currentWindow is IDoubleBufferChangeLock))
				{
					currentWindow.DoubleBuffered = false;
				}

				OperationWnd.FinishOperationMode(currentWindow);
				currentWindow = null;
			}

			Control.UpdateState();

			// Cursors are reset in every window in WindowList, not only in those the measurement
			// targeted.
			foreach (IMeasureHandlerWnd window in WindowList)
			{
				window.Cursor = Cursors.Default;
			}

			Control.FinishMeasurements.Enabled = false;
			if (FinishMeasurementsEnabledChanged != null)
			{
				FinishMeasurementsEnabledChanged(false);
			}

	        // Shape-change notifications go out last, when CurrentMeasurement is already null, so
	        // listeners see the idle state.
	        foreach (var shape in changedShapes)
	            shape.PerformShapeChanged();

			if (isRepreatForward)
			    sender.Finish();
		}

		/// <summary>
		/// Unbinds only shapes that implement IShapeWithResult and yield at least one result for a
		/// new Matrix2D and a factor of 1.
		/// </summary>
		private void UnbindSimpleMeasurement(Shape[] shapes, ShapeCollection shapeCollection)
		{
            if (shapes.Length != 0)
			    foreach (var shape in shapes)
				{
					if (shape != null && shape is IShapeWithResult && ((IShapeWithResult) shape).CreateResult(new Matrix2D(), 1).Length != 0)
					{
						ShapeEditMeasurement.UnbindMeasurementResult(shape, shapeCollection);
					}
				}
		}

		/// <summary>
		/// A running measurement adds the Measure, ContextMenu, OperationMode, Ctrl and EraseMode
		/// locks, plus OverlayEditing and LeftMousePressed once it is bound to a window. Example: a
		/// text box measurement not yet clicked adds the first five and TextMeasureMode, but not
		/// OverlayEditing.
		/// </summary>
		public override ControllerLockType GetLockFlags(IControllerWindow window)
		{
			IMeasureHandlerWnd measureWindow = ((IMeasureHandlerWnd)window);
			ControllerLockType flags = base.GetLockFlags(window);
			if (currentMeasurement != null)
			{
				flags |= ControllerLockType.Measure;
				flags |= ControllerLockType.ContextMenu;
				flags |= ControllerLockType.OperationMode;
				flags |= ControllerLockType.Ctrl;
				flags |= ControllerLockType.EraseMode;
				if (currentWindow != null)
				{
					flags |= ControllerLockType.OverlayEditing;
					flags |= ControllerLockType.LeftMousePressed;
				}

				if ((currentMeasurement is TextBoxMeasurement) || (currentMeasurement is TextBoxEditMeasurement))
				{
					flags |= ControllerLockType.TextMeasureMode;
				}
			}

			// A window that holds shapes also locks the context menu, even with no measurement
			// running.
			if ((measureWindow.ShapeCollection != null) && (measureWindow.ShapeCollection.Count > 0))
			{
				flags |= ControllerLockType.ContextMenu;
			}
			return flags;
		}

		/// <summary>
		/// Each handler attached here is detached again in UnRegisterWindow.
		/// </summary>
		protected override void RegisterWindow(IMeasureHandlerWnd window)
		{
			window.KeyDown += new KeyEventHandler(window_KeyDown);
			window.MouseDown += new MouseEventHandler(window_MouseDown);
			window.ShapeCollectionChanged += new EventHandler(window_ShapeCollectionChanged);
			window.PaintGraphicsOverlays += new PaintEventHandler(window_PaintGraphicsOverlays);
			window.PaintWindowOverlays += new PaintEventHandler(window_PaintWindowOverlays);
			window.LockFlagsChanged += new EventHandler(window_LockFlagsChanged);
			m_Dict.Add(window, new ShapeResultDrawingElement(window, this));
			m_MonitorDict.Add(window, new MeasurementsMonitor(this, window));
		}

		private void window_LockFlagsChanged(object sender, EventArgs e)
		{
			// Video mode disables the panel. RefreshState then returns early, so the panel stays
			// disabled.
			Control.Enabled = !IsVideoMode;
			RefreshState();
		}

		private void window_ShapeCollectionChanged(object sender, EventArgs e)
		{
			RefreshState();
		}

		private void window_KeyDown(object sender, KeyEventArgs e)
		{
			// Escape only calls Finish on the running measurement. The controller's own cleanup
			// runs from the status handler if the measurement then reports Finished or Canceled.
			if ((currentMeasurement != null) && (e.KeyCode == Keys.Escape))
			{
				currentMeasurement.Finish();
			}

		}

		/// <summary>
		/// Draws only the shapes of a measurement still in progress, with grips when an edit runs
		/// in this window. The graphics pass draws the rest, so each shape is painted by one pass.
		/// </summary>
		private void window_PaintWindowOverlays(object sender, PaintEventArgs e)
		{
			if (!ShowMeasurements) return;

			var window = ((IMeasureHandlerWnd)sender);

			if (currentMeasurement == null || window.ShapeCollection == null)
				return;

			var transform = window.TransformMetricClient;
			Image frame = null;
			var ciw = window as IImageSeriesContainer;
			if (ciw != null)
			{
				frame = ciw.Frame;
			}

			foreach (var shape in window.ShapeCollection)
			{
				if (Array.IndexOf(currentMeasurement.Shapes, shape) >= 0 && currentMeasurement.Status != MeasureStatus.Finished && currentMeasurement.Status != MeasureStatus.Canceled)
				{
				    try
				    {
				        // Without a frame an empty rectangle is passed; otherwise the rectangle
				        // spans the frame's metric size from the origin.
				        shape.Draw(e.Graphics, transform, frame == null ? new RectangleF() : new RectangleF(new PointF(), frame.MetricSize));
				        if (currentMeasurement is IEditShapeMeasurement && window == currentWindow)
				        {
				            if (currentMeasurement is IEditGripShapeMeasurement)
				            {
				                // Grip-aware edits draw the grip being dragged differently through
				                // its index.
				                shape.DrawGrips(e.Graphics, transform, ((IEditGripShapeMeasurement) currentMeasurement).EditGripIndex);
				            }
				            else
				            {
				                shape.DrawGrips(e.Graphics, transform);
				            }
				        }
				    }
				    catch (OverflowException exception)
				    {
				        // An overflow while drawing is logged and that shape skipped, so the
				        // remaining shapes still paint.
				        Log.WriteCritical(exception);
				    }
					}
			}
		}

		/// <summary>
		/// Draws every shape outside the current measurement unless DrawCurrentMeasurementOnly is
		/// set. The current measurement's own shapes are drawn here only after it finishes or is
		/// canceled.
		/// </summary>
		private void window_PaintGraphicsOverlays(object sender, PaintEventArgs e)
		{
			var window = ((IMeasureHandlerWnd)sender);
			if (window.ShapeCollection == null)
				return;

			if (!ShowMeasurements)
				return;

			Image frame = null;
			var ciw = window as IImageSeriesContainer;
			if (ciw != null)
			{
				frame = ciw.Frame;
			}

			foreach (var shape in window.ShapeCollection)
			{
				if (currentMeasurement == null || Array.IndexOf(currentMeasurement.Shapes, shape) < 0)
				{
					if (!DrawCurrentMeasurementOnly)
					{
						shape.Draw(e.Graphics, window.TransformMetricClient, frame == null ? new RectangleF() : new RectangleF(new PointF(), frame.MetricSize));
					}
				}

				else if (currentMeasurement.Status == MeasureStatus.Finished || currentMeasurement.Status == MeasureStatus.Canceled)
				{
					shape.Draw(e.Graphics, window.TransformMetricClient, frame == null ? new RectangleF() : new RectangleF(new PointF(), frame.MetricSize));
				}
			}
		}

		/// <summary>
		/// Only left-button presses count, and nothing happens while measurements are hidden.
		/// </summary>
		private void window_MouseDown(object sender, MouseEventArgs e)
		{
			if (ShowMeasurements == false) 
				return;

			var window = ((IMeasureHandlerWnd)sender);

			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				_window_MouseDown(e, window);
			}
		}

		/// <summary>
		/// With no measurement running, a click on a shape starts editing that shape; otherwise the
		/// click may start the waiting measurement. A click in a window other than the
		/// measurement's window then ends the measurement.
		/// </summary>
		private void _window_MouseDown(MouseEventArgs e, IMeasureHandlerWnd window)
		{
			// A window without a shape collection cannot host measurements, so a click there ends
			// any running one.
			if (window.ShapeCollection == null)
			{
				if (currentMeasurement != null)
				{
					FinishMeasure();
				}
				return;
			}

			Image frame = null;
			var ciw = window as IImageSeriesContainer;
			if (ciw != null)
			{
				frame = ciw.Frame;
			}

			if (currentMeasurement == null)
			{
				// Text boxes are hit by their interior as well, other shapes only by their
				// outline. The first hit in collection order is edited and the rest are ignored.
				foreach (var shape in window.ShapeCollection)
				{
					if ((shape is TextBox && shape.InteriorContains(e.Location, window.TransformMetricClient, frame == null ? new RectangleF() : new RectangleF(new PointF(), frame.MetricSize))) ||
						shape.OutlineContains(e.Location, window.TransformMetricClient, frame == null ? new RectangleF() : new RectangleF(new PointF(), frame.MetricSize)))
					{
						IEditShapeMeasurement edit = (IEditShapeMeasurement)Activator.CreateInstance(ShapeEditDictionary.Dictionary[shape.GetType()]);
						edit.Shape = shape;
						CurrentMeasurement = edit;
						if (currentMeasurement == null)
							throw new NullReferenceException("CurrentMeasurement is null");
						currentMeasurement.StatusChanged += new EventHandler<MeasureStatusChangedArgs>(currentMeasurement_StatusChanged);
						edit.Start(window, e.Location);

						currentWindow = window;
						OperationWnd.StartOperationMode(currentWindow);

						currentWindow.Focus();
						// If this window later loses focus, currentWindow_LostFocus ends the edit.
						currentWindow.LostFocus += new EventHandler(currentWindow_LostFocus);

						if (!(window is IDoubleBufferChangeLock))
						{
							window.DoubleBuffered = true;
						}
						return;
					}
				}
			}
			else
			{
				// A measurement not started yet, or a canceled one, starts on a click, but only in
				// one of the windows it was started for.
				if (currentMeasurement.Status == MeasureStatus.None || currentMeasurement.Status == MeasureStatus.Canceled)
				{
					bool isThisWindow = false;
					foreach (IMeasureHandlerWnd currentWnd in currentWindows)
					{
						if (currentWnd == window)
						{
							isThisWindow = true;
							break;
						}
					}

					// A click outside the target windows is ignored, and the measurement keeps
					// waiting.
					if (!isThisWindow)
					{
						return;
					}

					currentWindow = window;
					OperationWnd.StartOperationMode(currentWindow);
					currentMeasurement.Start(currentWindow, e.Location);
					if (!(window is IDoubleBufferChangeLock))
					{
						window.DoubleBuffered = true;
					}
				}
			}

			// Example: a line being drawn in window A, then a left click in window B, ends the
			// line through FinishMeasure.
			if (currentMeasurement != null)
			{
				if (window != currentWindow)
				{
					FinishMeasure();
				}
			}
		}

		/// <summary>
		/// Text-box edits survive focus loss; any other measurement bound to a window ends.
		/// </summary>
		private void currentWindow_LostFocus(object sender, EventArgs e)
		{
			if (currentWindow != null && !(currentMeasurement is TextBoxEditMeasurement))
			{
				FinishMeasure();
			}
		}

		/// <summary>
		/// Any running measurement is finished before the window's entries and handlers are
		/// removed, even when it runs in another window.
		/// </summary>
		protected override void UnRegisterWindow(IMeasureHandlerWnd window)
		{
			m_Dict[window].Dispose();
			if (CurrentMeasurement != null)
			{
				FinishMeasure();
			}
			m_Dict.Remove(window);
			m_MonitorDict[window].Dispose();
			m_MonitorDict.Remove(window);
			window.ShapeCollectionChanged -= new EventHandler(window_ShapeCollectionChanged);
			window.KeyDown -= new KeyEventHandler(window_KeyDown);
			window.PaintGraphicsOverlays -= new PaintEventHandler(window_PaintGraphicsOverlays);
			window.PaintWindowOverlays -= new PaintEventHandler(window_PaintWindowOverlays);
			window.MouseDown -= new MouseEventHandler(window_MouseDown);
			window.LockFlagsChanged -= new EventHandler(window_LockFlagsChanged);
		}

		/// <summary>
		/// Recomputes the enabled state of the panel and its commands, and is skipped entirely in
		/// video mode.
		/// </summary>
		public void RefreshState()
		{
			if (IsVideoMode)
			{
				return;
			}

			// The panel is enabled when any registered window has a shape collection, even an
			// empty one.
			bool enabled = false;
			foreach (IMeasureHandlerWnd window in WindowList)
			{
				if (window.ShapeCollection != null)
				{
					enabled = true;
				}
			}
			Control.Enabled = enabled;

			// Delete-all and paste raise their events only when their state flips; the
			// delete-in-series item changes without an event.
			bool deleteAllEnabled = false;
			foreach (IMeasureHandlerWnd window in ActiveWindows)
			{
				if (window.ShapeCollection != null && window.ShapeCollection.Count > 0)
				{
					deleteAllEnabled = true;
				}
			}
			if (Control.DeleteAllBtn.Enabled != deleteAllEnabled)
			{
				Control.DeleteAllBtn.Enabled = deleteAllEnabled;
				if (DeleteAllEnabledChanged != null)
				{
					DeleteAllEnabledChanged(deleteAllEnabled);
				}
			}

			// Enabled when any image in an active window's series carries measurements; windows
			// without a series are skipped.
			bool deleteAllInSeriesEnabled = false;
			foreach (IMeasureHandlerWnd window in ActiveWindows)
			{
			    var imgContainer = window as IImageSeriesContainer;
                if (imgContainer == null || imgContainer.Series == null) continue;
			    foreach (var image in  imgContainer.Series)
			        if (image.Measurements.Count > 0)
			        {
			            deleteAllInSeriesEnabled = true;
			            break;
			        }
			}
		    if (Control.toolStripMenuItem_DeleteAllInSeries.Enabled != deleteAllInSeriesEnabled)
		    {
		        Control.toolStripMenuItem_DeleteAllInSeries.Enabled = deleteAllInSeriesEnabled;
            }

			bool pasteEnabled = false;
			// Paste is possible when a clipboard shape exists and some window with a shape
			// collection does not already hold that exact instance.
			if (ShapeEditMeasurement.ClipboardShape != null)
			{
				foreach (IMeasureHandlerWnd window in WindowList)
				{
					if (window.ShapeCollection != null && !window.ShapeCollection.Contains(ShapeEditMeasurement.ClipboardShape))
					{
						pasteEnabled = true;
					}
				}
			}
			if (Control.PasteBtn.Enabled != pasteEnabled)
			{
				Control.PasteBtn.Enabled = pasteEnabled;
				if (PasteEnabledChanged != null)
				{
					PasteEnabledChanged(pasteEnabled);
				}
			}
		}

		protected override void OnActiveImagesCountChanged()
		{
			RefreshState();
		}

		/// <summary>
		/// Each active window that lacks the clipboard shape gets its own clone of shape, so the
		/// pasted copies are independent of each other.
		/// </summary>
		internal void PasteShape(Shape shape)
		{
			foreach (IMeasureHandlerWnd window in ActiveWindows)
			{
				if (window.ShapeCollection != null && !window.ShapeCollection.Contains(ShapeEditMeasurement.ClipboardShape))
				{
					window.ShapeCollection.Add((Shape)shape.Clone());
					window.UpdateOverlays(true);
				}
			}
		}

		/// <summary>
		/// Each Perform method runs the same handler as the matching panel button or menu item.
		/// </summary>
		public void PerformLineMeasurement()
		{
			Control.LineBtn_Click(this, null);
		}

		public void PerformDotMeasurement()
		{
			Control.DotBtn_Click(this, null);
		}

		public void PerformPolyLineMeasurement()
		{
			Control.PolyLineBtn_Click(this, null);
		}

		public void PerformPolygonMeasurement()
		{
			Control.PolygonBtn_Click(this, null);
		}

		public void PerformCurveMeasurement()
		{
			Control.CurveBtn_Click(this, null);
		}

		public void PerformRectangleMeasurement()
		{
			Control.RectBtn_Click(this, null);
		}

		public void PerformEllipseDistributionMeasurement()
		{
			Control.OnEllipseDistribution(this, null);
		}

		public void PerformEllipseMeasurement()
		{
			Control.EllipseBtn_Click(this, null);
		}

		public void PerformClosedCurveMeasurement()
		{
			Control.ClosedCurveBtn_Click(this, null);
		}

		public void PerformAngleMeasurement()
		{
			Control.AngleBtn_Click(this, null);
		}

		public void PerformEllipsoidMeasurement()
		{
			Control.EllipsoidBtn_Click(this, null);
		}

		public void PerformCommentMeasurement()
		{
			Control.CommentBtn_Click(this, null);
		}

		public void PerformArrowMeasurement()
		{
			Control.ArrowBtn_Click(this, null);
		}

		public void PerformFinishMeasurements()
		{
			FinishMeasure();
		}

		public void PerformDeleteAllMeasurements()
		{
			Control.DeleteAllBtn_Click(this, null);
		}

		public void PerformLineIntensity()
		{
			Control.LineIntensityMeasure(null, null);
		}

		public void PerformRectangleHistogram()
		{
			Control.OnRectangleHistogram(null, null);
		}

		public void PerformPasteMeasurements()
		{
			PasteShape(ShapeEditMeasurement.ClipboardShape);
		}

		public void PerformSaveInDb()
		{
			Control.SaveToDBMenu_Click(this, null);
		}

		internal void OnSaveToDbEnabledChanged(bool enabled)
		{
			if (SaveInDbEnabledChanged != null) SaveInDbEnabledChanged(enabled);
		}

		/// <summary>
		/// A shape counts as empty when it has no extent: a rectangle of zero area, a line of zero
		/// length, or a vertex list with fewer than two distinct vertices. Example: vertices (2,3),
		/// (2,3), (5,1) give two distinct points, so the list is not empty; (2,3) twice gives one,
		/// so it is. Every other shape type returns false.
		/// </summary>
		public static bool IsDumpShape(Shape shape)
		{
			if (shape is RectangleArea)
			{
				return ((RectangleArea)shape).Area == 0;
			}

			if (shape is Line)
			{
				return ((Line)shape).Length == 0;
			}

			if (shape is VertexList)
			{
				return ((VertexList)shape).Vertices.Distinct().Count() < 2;
			}

			return false;
		}
	}
}
