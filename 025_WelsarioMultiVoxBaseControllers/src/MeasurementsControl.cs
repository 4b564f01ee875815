/*
 * Builds a measurement toolbar and a matching context menu, then turns button and menu clicks into
 * measurements started on a shared MeasurementsController. Each drawing tool starts a new
 * measurement and stores a repeat delegate on the controller, and UpdateState reflects the
 * controller's current measurement back into the checked buttons. Statistic tools (line intensity,
 * histogram, intensity-time distribution) subscribe to a measurement's StatusChanged, sample pixel
 * values under the finished shape and plot the result as a curve in the controller's graph form.
 * Menu items mirror button state through handlers wired once in InitBridges, and plugin
 * measurements are inserted into both strip and menu at construction. Measurements can also be
 * cleared per window or per series, and saved to the RIS database.
 */
namespace Welsario.MultiVox.BaseControllers
{
	using System;
	using System.Windows.Forms;
	using Base;
	using Imaging;
	using Imaging.Overlay;
	using Framework;
	using Ris;
	using Windows;
	using System.Collections.Generic;
	using Base.Controls;
	using System.ComponentModel;
	using Controllers.Measurements;
	using Graph;
	using Measurements;
	using Welsario.Imaging.Cpp;
	using System.Threading;
	using Welsario.EntLib.Logging;
	using Dialogs.ContrastSettingsController;
/// <summary>
/// Toolbar and context-menu front end for a MeasurementsController.
/// </summary>
public	class MeasurementsControl : UserControl
	{
		/// <summary>
		/// Order matters: Controller is used by InitExternal and InitBridges, both need the items
		/// created by InitializeComponent, and InitStatMethods locates the end separator after
		/// plugin items have already been inserted before it. FinishMeasurements is disabled only
		/// after InitBridges, so its EnabledChanged bridge also disables FinishMeasurementsMenu.
		/// </summary>
		public	MeasurementsControl(MeasurementsController controller, bool initStatMethods)
		{
			Controller = controller;

			InitializeComponent();

		    new ControlAutoResizer(this, Strip);

			InitExternal();
			InitBridges();
            
            // The statistics submenu is optional; callers pass false to build the control without
            // it.
            if (initStatMethods)
            {
                InitStatMethods();
            }
            FinishMeasurements.Enabled = false;

			if(MultiVoxInstance.IsMiniVox)
			{
				SateToDBButn.Enabled = SateToDBButn.Enabled = false;
			}
		}
		/// <summary>
		/// Disabling the strip together with the control also raises EnabledChanged, whose handler
		/// from InitBridges sets the context menu's first item to match.
		/// </summary>
		public	bool Enabled 
		{
			get { return base.Enabled; }
			set 
			{
				Strip.Enabled = value;
				base.Enabled = value;
			}
		}

		public	bool IsAuto 
		{
			get { return AutoMeasureBtn.Checked; }
			// Returns early when the state is unchanged, so assigning the same value raises no
			// IsAutoChanged from here.
			set
			{
				if(AutoMeasureBtn.Checked == value)
					return;

				// Setting Checked also runs the CheckedChanged handlers added in InitBridges,
				// which sync AutoMeasureMenu, raise IsAutoChanged and may finish the current
				// measurement.
				AutoMeasureBtn.Checked = value;

				if(IsAutoChanged != null)
					IsAutoChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Inserts one menu item and one strip button per plugin measurement. Menu items go just
		/// above the item named "measurementsEndSeparator"; strip buttons go just before the item
		/// named "FinishMeasurements". When no item has that name the index ends at the collection
		/// count, so insertion happens at the end.
		/// </summary>
		private	void InitExternal()
		{
			int	startMenuIndex = 0;
			foreach (object item in MeasurementsToolStripMenuItem.DropDownItems)
			{
				if (((ToolStripItem)item).Name == "measurementsEndSeparator") break;
				startMenuIndex++;
			}

			int			startStripIndex = 0;
			foreach (object item in Strip.Items)
			{
				if (((ToolStripItem)item).Name == "FinishMeasurements") break;
				startStripIndex++;
			}

			foreach (Welsario.MultiVox.Measurements.IPluggableMeasurement meas in Controller.ExternalMeasurements)
			{
				var	measToolblItem = new ToolStripMenuItem(meas.Name, null, OnExternalMeasurementClick);
				measToolblItem.Tag = meas;
				// The menu index is advanced after each insert, so plugin menu items keep the
				// order of Controller.ExternalMeasurements.
				MeasurementsToolStripMenuItem.DropDownItems.Insert(startMenuIndex++, measToolblItem);
				externalMenuItems.Add(measToolblItem);
				
				ToolStripButton	stripMeasItem = new ToolStripButton(meas.Name, meas.Icon, OnExternalMeasurementClick);
				stripMeasItem.Tag = meas;
				stripMeasItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
				stripMeasItem.ImageScaling = ToolStripItemImageScaling.None;
				// The strip index is not advanced, so each new button lands at the same position,
				// before the buttons inserted earlier.
				Strip.Items.Insert(startStripIndex, stripMeasItem);
				externalButtonItems.Add(stripMeasItem);
			}
		}
        /// <summary>
        /// Generic method for external measurements.
        /// </summary>
		private	void OnExternalMeasurementClick(object sender, EventArgs args) 
		{
			// The plugin is carried in Tag for both the menu item and the strip button, so one
			// handler serves both.
			var senderItem = sender as ToolStripItem;
			var	meas = senderItem.Tag as Welsario.MultiVox.Measurements.IPluggableMeasurement;
			meas.StartMeasurement(Controller);
			// The repeat delegate reuses the same plugin instance captured here.
			Controller.RepeatCallDelegate = (obj) =>
				{
					meas.StartMeasurement(Controller);
				};
		}
		public				event	EventHandler			IsAutoChanged;

		/// <summary>
		/// Wires one-way mirrors from buttons to their menu items, so menu items follow the toolbar
		/// state without their own logic. Auto-measure is linked both ways; the loop stops because
		/// Checked raises CheckedChanged only when the value actually changes.
		/// </summary>
		private				void	InitBridges()
		{
			EnabledChanged += (a, b) =>
			{
				// Items[0] is MeasurementsToolStripMenuItem, the only item added to
				// ContextItemsMenu in InitializeComponent.
				if(ContextItemsMenu.Items.Count > 0)
				{
					ContextItemsMenu.Items[0].Enabled = Enabled;
				}
			};

			DeleteAllBtn.EnabledChanged += (a, b) => DeleteAllMenu.Enabled = DeleteAllBtn.Enabled;
			FinishMeasurements.EnabledChanged += (a, b) => FinishMeasurementsMenu.Enabled = FinishMeasurements.Enabled;

			PasteBtn.EnabledChanged += (a, b) => PasteMenu.Enabled = PasteBtn.Enabled;
			// PasteMenu has no click handler of its own; it forwards to PasteBtn so both share
			// PasteBtn_Click.
			PasteMenu.Click += (a, b) => PasteBtn.PerformClick();

			LineBtn.CheckedChanged	 += (a, b) => LineMenu.Checked    = LineBtn.Checked    ;
			PolygonBtn.CheckedChanged += (a, b) => PolygonMenu.Checked = PolygonBtn.Checked;
			EllipseBtn.CheckedChanged += (a, b) => EllipseMenu.Checked = EllipseBtn.Checked;
			ClosedCurveBtn.CheckedChanged += (a, b) => ClosedCurveMenu.Checked   = ClosedCurveBtn.Checked  ;
			CommentBtn.CheckedChanged += (a, b) => CommentMenu.Checked  = CommentBtn.Checked;
			CurveBtn.CheckedChanged += (a, b) => CurveMenu.Checked   = CurveBtn.Checked  ;
			PolyLineBtn.CheckedChanged += (a, b) => PolyLineMenu.Checked = PolyLineBtn.Checked;
			RectBtn.CheckedChanged += (a, b) => RectangleMenu.Checked = RectBtn.Checked;
			AngleBtn.CheckedChanged += (a, b) => AngleMenu.Checked    = AngleBtn.Checked;
			EllipsoidBtn.CheckedChanged += (a, b) => EllipsoidMenu.Checked = EllipsoidBtn.Checked;
			ArrowBtn.CheckedChanged += (a, b) => ArrowMenu.Checked    = ArrowBtn.Checked;

			AutoMeasureBtn.CheckedChanged += (a, b) =>
				AutoMeasureMenu.Checked = AutoMeasureBtn.Checked;
			AutoMeasureMenu.CheckedChanged += (a, b) =>
				AutoMeasureBtn.Checked = AutoMeasureMenu.Checked;

			// Raised on every change of the button, whether it came from a click, the menu or the
			// IsAuto setter.
			AutoMeasureBtn.CheckedChanged += (a, b) =>
			{
				if(IsAutoChanged != null)
					IsAutoChanged(this, EventArgs.Empty);
			};

			AutoMeasureBtn.CheckedChanged += AutoMeasureBtn_CheckedChanged;
			try
			{
				// Save-to-database is enabled only for a non-MiniVox instance with a connected
				// RIS. Otherwise it starts disabled and a Connected subscription enables it later.
				if(!MultiVoxInstance.IsMiniVox && RisConnector.RisConnected)
				{
					SateToDBButn.Enabled = SaveToDBMenu.Enabled = true;
					Controller.OnSaveToDbEnabledChanged(true);
				}
				else
				{
					SateToDBButn.Enabled = SaveToDBMenu.Enabled = false;
					Controller.OnSaveToDbEnabledChanged(false);
					RisConnector.Connected += RisConnector_Connected;
				}
			}
			catch
			{

			}
		}

		/// <summary>
		/// Send runs the update synchronously on the main synchronization context, where the strip
		/// items and controller are updated.
		/// </summary>
		private void RisConnector_Connected(object sender, EventArgs e)
		{
			if (!MultiVoxInstance.IsMiniVox)
			{
				MultiVoxInstance.MainContext.Send((obj) =>
				{
					SateToDBButn.Enabled = SaveToDBMenu.Enabled = true;
					Controller.OnSaveToDbEnabledChanged(true);
				}, null);
			}
		}

		/// <summary>
		/// Turning auto-measure off while a measurement is in progress finishes that measurement
		/// through the same click path as the Finish button.
		/// </summary>
		private void AutoMeasureBtn_CheckedChanged(object sender, EventArgs e)
		{
			if (!AutoMeasureBtn.Checked && Controller.CurrentMeasurement != null)
			{
				FinishMeasurements.PerformClick();
			}
		}

		/// <summary>
		/// Each tool handler starts a fresh measurement and stores a RepeatCallDelegate that
		/// creates yet another new one of the same kind whenever the controller invokes it.
		/// </summary>
		public		void	DotBtn_Click(object sender, EventArgs args)
		{
			Controller.StartMeasure(new SimpleShapeMeasurement<Dot>());
			Controller.RepeatCallDelegate = (obj) =>
				{
					Controller.StartMeasure(new SimpleShapeMeasurement<Dot>());
				};
		}
		internal	void	LineBtn_Click(object sender, EventArgs e)
		{
			// The average and dispersion flags are read from ControllersSettings at each start,
			// including inside the repeat delegate, so a settings change affects the next repeated
			// measurement.
			Controller.StartMeasure(new SimpleShapeMeasurement<Line>(SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcAverageValue, SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcDispersionValue));
			Controller.RepeatCallDelegate = (obj) =>
			{
				Controller.StartMeasure(new SimpleShapeMeasurement<Line>(SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcAverageValue, SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcDispersionValue));
			};
		}
		internal	void	PolygonBtn_Click(object sender, EventArgs e)
		{
			Controller.StartMeasure(new SimpleShapeMeasurement<Polygon>(SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcAverageValue, SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcDispersionValue));
			Controller.RepeatCallDelegate = (obj) =>
			{
				Controller.StartMeasure(new SimpleShapeMeasurement<Polygon>(SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcAverageValue, SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcDispersionValue));
			};
		}
		internal	void	EllipseBtn_Click(object sender, EventArgs e)
		{
			Controller.StartMeasure(new SimpleShapeMeasurement<Ellipse>(SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcAverageValue, SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcDispersionValue));
			Controller.RepeatCallDelegate = (obj) =>
			{
				Controller.StartMeasure(new SimpleShapeMeasurement<Ellipse>(SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcAverageValue, SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcDispersionValue));
			};
		}
		internal	void	ClosedCurveBtn_Click(object sender, EventArgs e)
		{
			Controller.StartMeasure(new SimpleShapeMeasurement<ClosedCurve>(SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcAverageValue, SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcDispersionValue));
			Controller.RepeatCallDelegate = (obj) =>
			{
				Controller.StartMeasure(new SimpleShapeMeasurement<ClosedCurve>(SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcAverageValue, SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcDispersionValue));
			};
		}
		/// <summary>
		/// Comments use TextBoxMeasurement rather than a SimpleShapeMeasurement and take no
		/// statistic flags.
		/// </summary>
		internal	void	CommentBtn_Click(object sender, EventArgs e)
		{
			Controller.StartMeasure(new TextBoxMeasurement());
			Controller.RepeatCallDelegate = (obj) =>
			{
				Controller.StartMeasure(new TextBoxMeasurement());
			};
		}
		internal	void	CurveBtn_Click(object sender, EventArgs e)
		{
			Controller.StartMeasure(new SimpleShapeMeasurement<Curve>(SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcAverageValue, SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcDispersionValue));
			Controller.RepeatCallDelegate = (obj) =>
			{
				Controller.StartMeasure(new SimpleShapeMeasurement<Curve>(SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcAverageValue, SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcDispersionValue));
			};
		}
		internal	void	PolyLineBtn_Click(object sender, EventArgs e)
		{
			Controller.StartMeasure(new SimpleShapeMeasurement<Polyline>(SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcAverageValue, SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcDispersionValue));
			Controller.RepeatCallDelegate = (obj) =>
			{
				Controller.StartMeasure(new SimpleShapeMeasurement<Polyline>(SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcAverageValue, SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcDispersionValue));
			};
		}
		internal	void	RectBtn_Click(object sender, EventArgs e)
		{
			Controller.StartMeasure(new SimpleShapeMeasurement<Rectangle>(SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcAverageValue, SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcDispersionValue));
			Controller.RepeatCallDelegate = (obj) =>
			{
				Controller.StartMeasure(new SimpleShapeMeasurement<Rectangle>(SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcAverageValue, SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcDispersionValue));
			};
		}
		internal	void	AngleBtn_Click(object sender, EventArgs e)
		{
			Controller.StartMeasure(new SimpleShapeMeasurement<Angle>(SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcAverageValue, SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcDispersionValue));
			Controller.RepeatCallDelegate = (obj) =>
			{
				Controller.StartMeasure(new SimpleShapeMeasurement<Angle>(SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcAverageValue, SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcDispersionValue));
			};
		}
		internal	void	EllipsoidBtn_Click(object sender, EventArgs e)
		{
			Controller.StartMeasure(new SimpleShapeMeasurement<Ellipsoid>(SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcAverageValue, SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcDispersionValue));
			Controller.RepeatCallDelegate = (obj) =>
			{
				Controller.StartMeasure(new SimpleShapeMeasurement<Ellipsoid>(SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcAverageValue, SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcDispersionValue));
			};
		}
		internal	void	ArrowBtn_Click(object sender, EventArgs e)
		{
			Controller.StartMeasure(new SimpleShapeMeasurement<Arrow>(SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcAverageValue, SerializableSettings<ControllersSettings>.Instance.StatMeasurementsCalcDispersionValue));
			Controller.RepeatCallDelegate = (obj) =>
			{
				Controller.StartMeasure(new SimpleShapeMeasurement<Arrow>());
			};
		}

		/// <summary>
		/// After a Yes answer, clears the shape collection of each active window that has one,
		/// refreshing the controller after each cleared window; frames elsewhere in a series keep
		/// their measurements.
		/// </summary>
		internal	void	DeleteAllBtn_Click(object sender, EventArgs e)
		{
			if(Welsario.Windows.Forms.QuestionBox.Show(Properties.Resources.String_MeasurementsController_RemoveMeasurements) == DialogResult.Yes)
			{
				foreach(var window in Controller.ActiveWindows)
				{
					if(window.ShapeCollection != null)
					{
						window.ShapeCollection.Clear();
						Controller.RefreshState();
					}
				}
			}
		}

		/// <summary>
		/// Unchecks every strip button except AutoMeasureBtn, plugin buttons included, then checks
		/// the button whose measurement type matches Controller.CurrentMeasurement. Through the
		/// InitBridges mirrors the menu items follow. A measurement of another type, such as a Dot
		/// or a plugin, leaves all tool buttons unchecked.
		/// </summary>
		public		void	UpdateState()
		{
			foreach(ToolStripItem item in Strip.Items)
			{
				if(item is ToolStripButton && item != AutoMeasureBtn)
					((ToolStripButton)item).Checked = false;
			}

			if(Controller.CurrentMeasurement == null)
				return;

			// The checks are exact generic types, so SimpleShapeMeasurement<Line> does not match
			// SimpleShapeMeasurement<Polyline>.
			if(Controller.CurrentMeasurement is SimpleShapeMeasurement<Line>)
				LineBtn.Checked = true;
			if(Controller.CurrentMeasurement is SimpleShapeMeasurement<Polygon>)
				PolygonBtn.Checked = true;
			if(Controller.CurrentMeasurement is SimpleShapeMeasurement<Ellipse>)
				EllipseBtn.Checked = true;
			if(Controller.CurrentMeasurement is SimpleShapeMeasurement<ClosedCurve>)
				ClosedCurveBtn.Checked = true;
			if(Controller.CurrentMeasurement is TextBoxMeasurement)
				CommentBtn.Checked = true;
			if(Controller.CurrentMeasurement is SimpleShapeMeasurement<Curve>)
				CurveBtn.Checked = true;
			if (Controller.CurrentMeasurement is SimpleShapeMeasurement<Polyline>)
                PolyLineBtn.Checked = true;
			if(Controller.CurrentMeasurement is SimpleShapeMeasurement<Rectangle>)
				RectBtn.Checked = true;
			if(Controller.CurrentMeasurement is SimpleShapeMeasurement<Angle>)
				AngleBtn.Checked = true;
			if(Controller.CurrentMeasurement is SimpleShapeMeasurement<Ellipsoid>)
				EllipsoidBtn.Checked = true;
			if(Controller.CurrentMeasurement is SimpleShapeMeasurement<Arrow>)
				ArrowBtn.Checked = true;
		}

		private		void	FinishMeasurements_Click(object sender, EventArgs e)
		{
			Controller.FinishMeasure();
		}
		private		void	PasteBtn_Click(object sender, EventArgs e)
		{
			// Pastes whatever shape ShapeEditMeasurement currently holds as its static clipboard
			// shape.
			Controller.PasteShape(ShapeEditMeasurement.ClipboardShape);
		}

		/// <summary>
		/// For each active image whose series has at least one frame with measurements, opens
		/// SaveMeasurementsToDB with the RIS measurements for that series, the series and, if
		/// found, an exported frame image. An image that did not come from the database shows a
		/// message and ends the whole loop. When no active image has measurements, a "no
		/// measurements" error is shown instead.
		/// </summary>
		internal	void	SaveToDBMenu_Click(object sender, EventArgs e)
		{
			bool hasMeasurements = false;
			foreach(var image in Controller.ActiveImages)
			{
				bool hasSeriesMeasurements = false;
				foreach (var item in image.Series)
				{
					if (item.Measurements.Count > 0)
					{
						hasSeriesMeasurements = true;
						break;
					}
				}
				if (hasSeriesMeasurements)
				{
					hasMeasurements = true;

					// The series must carry Info.Information with IsFromDB set; both the type
					// check and the flag are required.
					if (!(image.Series.InfoEx is Info.Information)
						|| !(image.Series.InfoEx as Info.Information).IsFromDB)
					{
						MessageBox.Show(MultiVoxInstance.MainForm, Properties.Resources.String_ImageIsNotSavedInDB);
						return;
					}
					try
					{
						ImageBuffer resultImage = null;
						// Takes the first window showing this frame that can export and reports a
						// non-empty export size; if none does, resultImage stays null and the
						// dialog gets null.
						foreach (Welsario.Imaging.Windows.IFrameSeriesContainer wnd in Controller.Windows)
						{
							if (wnd.Frame == image)
							{
								var exportable = wnd as Welsario.Imaging.Windows.IExportContainer;
								if (exportable != null)
								{
									if (exportable.GetExportSize() != System.Drawing.Size.Empty)
									{
										resultImage = exportable.ExportFrame();
										break;
									}
								}
							}
						}
						using (SaveMeasurementsToDB dlg = new SaveMeasurementsToDB(RisInstance.Ris.GetMeasurements(RisInstance.Ris.GetImage(image.Series.Guid)), image.Series, resultImage))
						{
							dlg.ShowDialog(this);
						}
					}
					catch (System.InvalidOperationException)
					{
						Welsario.Windows.Forms.ErrorBox.Show(Properties.Resources.String_MeasurementsController_NoMeasurements);
					}
					catch (Exception)
					{
						Welsario.Windows.Forms.ErrorBox.Show(Properties.Resources.String_MeasurementsController_SavingError);
					}
				}
			}

			if (!hasMeasurements)
			{
				Welsario.Windows.Forms.ErrorBox.Show(Properties.Resources.String_MeasurementsController_NoMeasurements);
			}
		}

		/// <summary>
		/// Adds a statistics submenu just after the measurementsEndSeparator, followed by a new
		/// separator. The separator is found by reference, so its position already includes plugin
		/// items inserted by InitExternal. The submenu holds line intensity plus histogram and
		/// intensity-time submenus, each offered for rectangle, polygon, closed curve and ellipse.
		/// </summary>
		private		void	InitStatMethods()
		{	
			int	startMenuIndex = 0;
			foreach (object item in MeasurementsToolStripMenuItem.DropDownItems)
			{
				if ((ToolStripItem)item == measurementsEndSeparator) break;
				startMenuIndex++;
			}
			ToolStripMenuItem statMethodsItem = new ToolStripMenuItem(Properties.Resources.String_StatMethods);
			MeasurementsToolStripMenuItem.DropDownItems.Insert(startMenuIndex+1, statMethodsItem);
			MeasurementsToolStripMenuItem.DropDownItems.Insert(startMenuIndex + 2, new ToolStripSeparator());
			
			statMethodsItem.DropDownItems.Add(Properties.Resources.String_LineIntensity, null, LineIntensityMeasure);

			ToolStripMenuItem histogramMenuItem = new ToolStripMenuItem(Properties.Resources.String_Histogram);

			histogramMenuItem.DropDownItems.Add(Properties.Resources.String_Rectangle, null, OnRectangleHistogram);
			histogramMenuItem.DropDownItems.Add(Properties.Resources.String_Polygon, null, OnPolygonHistogram);
			histogramMenuItem.DropDownItems.Add(Properties.Resources.String_ClosedCurve, null, OnClosedCurveHistogram);
			histogramMenuItem.DropDownItems.Add(Properties.Resources.String_Ellipse, null, OnEllipseHistogram);
			
			statMethodsItem.DropDownItems.Add(histogramMenuItem);

			ToolStripMenuItem distributionMenuItem = new ToolStripMenuItem(Properties.Resources.String_IntensityTimeDistribution);

			distributionMenuItem.DropDownItems.Add(Properties.Resources.String_Rectangle, null, OnRectangleDistribution);
			distributionMenuItem.DropDownItems.Add(Properties.Resources.String_Polygon, null, OnPolygonDistribution);
			distributionMenuItem.DropDownItems.Add(Properties.Resources.String_ClosedCurve, null, OnClosedCurveDistribution);
			distributionMenuItem.DropDownItems.Add(Properties.Resources.String_Ellipse, null, OnEllipseDistribution);

			statMethodsItem.DropDownItems.Add(distributionMenuItem);
		}

		#region Distribution

		/// <summary>
		/// The distribution tools start a plain shape measurement with no statistic flags and
		/// attach distribution_measureStatusChanged to it, so only that measurement drives the
		/// graph.
		/// </summary>
		public void OnEllipseDistribution(object sender, EventArgs e)
		{
			SimpleShapeMeasurement<Ellipse> meas = new SimpleShapeMeasurement<Ellipse>();
			meas.StatusChanged += distribution_measureStatusChanged;
			Controller.StartMeasure(meas);
		}
		private void OnClosedCurveDistribution(object sender, EventArgs e)
		{
			SimpleShapeMeasurement<ClosedCurve> meas = new SimpleShapeMeasurement<ClosedCurve>();
			meas.StatusChanged += distribution_measureStatusChanged;
			Controller.StartMeasure(meas);
		}
		private void OnPolygonDistribution(object sender, EventArgs e)
		{
			SimpleShapeMeasurement<Polygon> meas = new SimpleShapeMeasurement<Polygon>();
			meas.StatusChanged += distribution_measureStatusChanged;
			Controller.StartMeasure(meas);
		}
		private void OnRectangleDistribution(object sender, EventArgs e)
		{
			SimpleShapeMeasurement<Rectangle> meas = new SimpleShapeMeasurement<Rectangle>();
			meas.StatusChanged += distribution_measureStatusChanged;
			Controller.StartMeasure(meas);
		}
		/// <summary>
		/// On success the handler detaches itself, so it fires for one finished shape only. A
		/// usable shape is handed to an edit session posted to the current synchronization context,
		/// which runs it after this event has been processed; a shape rejected by IsDumpShape is
		/// cancelled instead.
		/// </summary>
		private void distribution_measureStatusChanged(object sender, MeasureStatusChangedArgs e)
		{
			var meas = (IMeasurement)sender;
			if (e.Status == MeasureStatus.Success)
			{
				if (!MeasurementsController.IsDumpShape(e.Shape))
				{
					System.Threading.SynchronizationContext.Current.Post((a) =>
					{
						((IMeasurement)Controller.StartEdit(e.Window, e.Shape)).StatusChanged += distribution_measureEditStatusChanged;	
					}, null);
				}
				else
				{
					e.Cancel = true;
				}
				
				meas.StatusChanged -= distribution_measureStatusChanged;
			}
		}
		/// <summary>
		/// Once editing succeeds, computes the average intensity inside the shape on every frame of
		/// the window's series and plots it against position in the series. Failures are logged and
		/// the handler still registers the shape for removal and detaches itself.
		/// </summary>
		void distribution_measureEditStatusChanged(object sender, MeasureStatusChangedArgs e)
		{
			var meas = (IMeasurement)sender;
			if (e.Status == MeasureStatus.Success)
			{
				try
				{
					var	points = e.Shape.GetOutline(System.Drawing.RectangleF.Empty).PathPoints;

					// With Matrix.Multiply's default prepend order, TransformMetricClient is
					// applied to each point before TransformClientImage.
					var	matrix = e.Window.TransformClientImage;
						matrix.Multiply(e.Window.TransformMetricClient);
						matrix.TransformPoints(points);

					List<float> list = new List<float>();
					foreach (var image in e.Window.Series)
					{
						// Frames for which CheckPoints fails are skipped, so the list can be
						// shorter than the series and list positions are not frame indices.
						if (StatInfoCalc.CheckPoints(image, points))
						{
							float avg = 0f;
							float disp = 0f;
							Welsario.Math.MV3DMath.ImageStatMethods2.CalcAverageDispersionArea(
								image.Data, image.Lut.ModalityLut, points, ref avg, ref disp);
							list.Add(avg);
						}
					}

					if (list.Count > 0)
					{
                        System.Drawing.Color color;
                        var gForm = Controller.GraphController.GraphForm;
                        // A visible graph form with a container receives the curve as an extra
                        // one; otherwise a new container synchronized to this series replaces the
                        // current one.
                        if (gForm.Visible && (gForm.CurrentContainer != null))
                        {
                            gForm.CurrentContainer.AddCurve(GetDistributionCurve(list));
                        }
                        else
                        {
                            gForm.CurrentContainer = NewDistributionContainer(e.Window.Series, list);
                        }
                        // Reads the color of the curve just added, which is the last curve in the
                        // container, so the copied shapes match their graph line.
                        color = gForm.CurrentContainer.Curves[gForm.CurrentContainer.Curves.Length - 1].LineProperties.Color;
                        // Posted to run later on the current context. A clone of the shape,
                        // recolored and with StatInfo and result display cleared, is added to
                        // every frame of the series and registered to be removed when the graph
                        // closes.
                        System.Threading.SynchronizationContext.Current.Post(obj =>
                        {
                            var data = ((object[])obj);
                            var color1 = (System.Drawing.Color)data[0];
                            var series = (ImageSeries)data[1];
                            var shape = (Welsario.Imaging.Overlay.Shape)(((Welsario.Imaging.Overlay.Shape)data[2]).Clone());
                            shape.Color = color1;
                            shape.StatInfo = null;
                            shape.ShowResult = false;
                            foreach (var image in series)
                            {
                                image.Measurements.Add(shape);
                                if (Controller.GraphController != null)
                                {
                                    Controller.GraphController.AddRemoveShapesOnClose(image.Measurements, shape);
                                }
                            }
                        }, new object[] { color, e.Window.Series, e.Shape });
						Controller.GraphController.ShowGraphForm();
					}
				}
				catch (Exception _ex)
				{
					Log.Write(_ex);
				}

				if (Controller.GraphController != null)
				{
					Controller.GraphController.AddRemoveShapesOnClose(e.Window.ShapeCollection, e.Shape);
				}
				meas.StatusChanged -= distribution_measureEditStatusChanged;
			}
		}
		/// <summary>
		/// New graph container titled for intensity-time distribution, holding one curve and
		/// synchronized with the given series.
		/// </summary>
		private CurvesContainer NewDistributionContainer(ImageSeries series, List<float> list)
		{
			return new CurvesContainer(Properties.Resources.String_IntensityTimeDistribution, new Welsario.Graph.Curve[] { GetDistributionCurve(list)})
				{
					SynchronizedSeries = series,
				};
		}
		/// <summary>
		/// Maps the list index to X and the value to Y; averages 10, 12, 11 give points (0,10),
		/// (1,12), (2,11).
		/// </summary>
		private Welsario.Graph.Curve GetDistributionCurve(List<float> list)
		{
			var	values = new System.Drawing.PointF[list.Count];
			System.Drawing.PointF point = new System.Drawing.PointF();
			for (int i = 0; i < list.Count; i++)
			{
				point.X = i;
				point.Y = list[i];
				values[i] = point;
			}
			return new Welsario.Graph.Curve(values) { Tension = 1 };
		}

		#endregion

		#region Histogram

		private void OnEllipseHistogram(object sender, EventArgs e)
		{
			SimpleShapeMeasurement<Ellipse> meas = new SimpleShapeMeasurement<Ellipse>();
			meas.StatusChanged += histogram_measureStatusChanged;
			Controller.StartMeasure(meas);
		}
		private void OnClosedCurveHistogram(object sender, EventArgs e)
		{
			SimpleShapeMeasurement<ClosedCurve> meas = new SimpleShapeMeasurement<ClosedCurve>();
			meas.StatusChanged += histogram_measureStatusChanged;
			Controller.StartMeasure(meas);
		}
		public void OnRectangleHistogram(object sender, EventArgs e)
		{
			SimpleShapeMeasurement<Rectangle> meas = new SimpleShapeMeasurement<Rectangle>();
			meas.StatusChanged += histogram_measureStatusChanged;
			Controller.StartMeasure(meas);
		}
		private void OnPolygonHistogram(object sender, EventArgs e)
		{
			SimpleShapeMeasurement<Polygon> meas = new SimpleShapeMeasurement<Polygon>();
			meas.StatusChanged += histogram_measureStatusChanged;
			Controller.StartMeasure(meas);
		}
		/// <summary>
		/// Like the distribution handler, it detaches on success and posts an edit session for a
		/// usable shape. A shape rejected by IsDumpShape is not cancelled here but registered with
		/// the graph controller for removal on close.
		/// </summary>
		private void histogram_measureStatusChanged(object sender, MeasureStatusChangedArgs e)
		{
			var meas = (IMeasurement)sender;
			if (e.Status == MeasureStatus.Success)
			{
				if (!MeasurementsController.IsDumpShape(e.Shape))
				{
					System.Threading.SynchronizationContext.Current.Post((a) =>
					{
						((IMeasurement)Controller.StartEdit(e.Window, e.Shape)).StatusChanged += histogram_measureEditStatusChanged;
					}, null);
				}
				else if (Controller.GraphController != null)
				{
					Controller.GraphController.AddRemoveShapesOnClose(e.Window.ShapeCollection, e.Shape);
				}
				
				meas.StatusChanged -= histogram_measureStatusChanged;
			}
		}
		/// <summary>
		/// After editing, computes a histogram of the current frame only, inside the transformed
		/// outline. Nothing is plotted when CheckPoints fails or the histogram array is empty; the
		/// shape is registered for removal either way.
		/// </summary>
		private void histogram_measureEditStatusChanged(object sender, MeasureStatusChangedArgs e)
		{
			var meas = (IMeasurement)sender;
			if (e.Status == MeasureStatus.Success)
			{
				try
				{
					var points = e.Shape.GetOutline(System.Drawing.RectangleF.Empty).PathPoints;

					var matrix = e.Window.TransformClientImage;
						matrix.Multiply(e.Window.TransformMetricClient);
						matrix.TransformPoints(points);
					var image = e.Window.Frame;

					if (StatInfoCalc.CheckPoints(image, points))
					{
						int offset = 0;
						int	count = 0;
						uint[] arr = Welsario.Math.MV3DMath.ImageStatMethods2.CalcHistogramArea(
							image.Data, image.Lut.ModalityLut, points, ref offset, ref count);

						if (arr.Length > 0)
						{
							var gForm = Controller.GraphController.GraphForm;
							if (gForm.Visible && (gForm.CurrentContainer != null))
							{
								gForm.CurrentContainer.AddCurve(GetHistogramCurve(offset, arr, count));
							}
							else
							{
								gForm.CurrentContainer = NewHistogramContainer(offset, arr, count);
							}
							Controller.GraphController.ShowGraphForm();
						}
					}
				}
				catch (Exception _ex)
				{
					Log.Write(_ex);
				}
				if (Controller.GraphController != null)
				{
					Controller.GraphController.AddRemoveShapesOnClose(e.Window.ShapeCollection, e.Shape);
				}
				meas.StatusChanged -= histogram_measureEditStatusChanged;
			}
		}
		/// <summary>
		/// X is the bin index shifted by offset, and Y is the bin count divided by pcount; offset
		/// -5, counts {2, 6, 2} and pcount 10 give (-5,0.2), (-4,0.6), (-3,0.2).
		/// </summary>
		private Welsario.Graph.Curve GetHistogramCurve(int offset, uint[] arr, int pcount)
		{
			var points = new System.Drawing.PointF[arr.Length];
			System.Drawing.PointF point = new System.Drawing.PointF();
			for (int i = 0; i < points.Length; i++)
			{
				point.X = i + offset;
				point.Y = (float)arr[i] / pcount;
				points[i] = point;
			}
			return new Welsario.Graph.Curve(points) { Tension = -1 };
		}
		private CurvesContainer NewHistogramContainer(int offset, uint[] arr, int pcount)
		{
			return new CurvesContainer(Properties.Resources.String_Histogram,
				new Welsario.Graph.Curve[] { GetHistogramCurve(offset, arr, pcount) });
		}

		#endregion

		#region LineIntensity

		/// <summary>
		/// Starts a plain line measurement whose completion plots pixel intensity along the line.
		/// </summary>
		public		void	LineIntensityMeasure(object sender, EventArgs args)
		{
			SimpleShapeMeasurement<Line> meas = new SimpleShapeMeasurement<Line>();
			meas.StatusChanged += lineMeasurement_StatusChanged;
			Controller.StartMeasure(meas);
		}
		/// <summary>
		/// On success with a non-zero-length line inside the image, adds an IntensityLineWithMarks
		/// copy of the line to the window and plots intensity along it. The graph form gets an
		/// IntensityMarksSetControl bound to that copy. Afterwards the handler detaches and sets
		/// Cancel on the original line's event whether or not anything was plotted.
		/// </summary>
		private void lineMeasurement_StatusChanged(object sender, MeasureStatusChangedArgs e)
		{
			var meas = (SimpleShapeMeasurement<Line>)sender;
			if (e.Status == MeasureStatus.Success)
			{
				var line = (Line)e.Shape;
				var points = line.GetOutline(System.Drawing.RectangleF.Empty).PathPoints;

				var matrix = e.Window.TransformClientImage;
					matrix.Multiply(e.Window.TransformMetricClient);
					matrix.TransformPoints(points);
				var image = e.Window.Frame;

				if ((line.Length > 0) && StatInfoCalc.CheckPoints(image, points))
				{
					IntensityLineWithMarks mod = new IntensityLineWithMarks() 
					{
						Begin =line.Begin,
						End = line.End,
						Color = line.Color,
						Complete = true,
					};
					// The marked line is added before sampling, so it stays in the window even
					// when the intensity array comes back empty.
					e.Window.ShapeCollection.Add(mod);

					var arr = Welsario.Math.MV3DMath.ImageStatMethods2.CalcDistributionOutline(image.Data, image.Lut.ModalityLut, points);
					if (arr.Length > 0)
					{
						var gForm = Controller.GraphController.GraphForm;
						if (gForm.Visible && (gForm.CurrentContainer != null))
						{
							gForm.CurrentContainer.AddCurve(GetLineIntensityCurve(line, arr));
						}
						else
						{
							gForm.CurrentContainer = NewLineIntensityContainer(line, arr);
						}
						gForm.MethodControl = new IntensityMarksSetControl(mod, gForm) { Dock = DockStyle.Bottom, Height = 41 };
						Controller.GraphController.ShowGraphForm();
					}



					if (Controller.GraphController != null)
					{
						// RemoveILWM is passed along with the marked line when registering it for
						// removal on graph close.
						Controller.GraphController.AddRemoveShapesOnClose(e.Window.ShapeCollection, (Shape)mod, RemoveILWM);
					}
				}

				meas.StatusChanged -= lineMeasurement_StatusChanged;
                e.Cancel = true;
			}
		}

		/// <summary>
		/// Returns false for an IntensityLineWithMarks with any of MarkA, MarkB or MarkC set, and
		/// true otherwise, including for shapes of any other type.
		/// </summary>
		private bool RemoveILWM(Shape shape)
		{
			var lw = shape as IntensityLineWithMarks;
			if (lw != null)
			{
				if(lw.MarkA != null || lw.MarkB != null || lw.MarkC != null)
				{
					return false;
				}
			}
			return true;
		}
		private CurvesContainer NewLineIntensityContainer(Line line, float[] values)
		{
			return new CurvesContainer(Properties.Resources.String_LineIntensity,
				new Welsario.Graph.Curve[] { GetLineIntensityCurve(line, values) });
		}
		/// <summary>
		/// Spaces samples evenly along the line's untransformed outline: the segment is split into
		/// values.Length steps and X is the step length times the index. For an outline from (0,0)
		/// to (30,40) and 10 values, dx is 3, dy is 4 and the step is 5, so X runs 0, 5, …, 45.
		/// </summary>
		private Welsario.Graph.Curve GetLineIntensityCurve(Line line, float[] values)
		{
			var points = new System.Drawing.PointF[values.Length];
			var outline = ((Shape)line).GetOutline(System.Drawing.RectangleF.Empty).PathPoints;
			float	dx = (outline[1].X - outline[0].X) / values.Length;
			float	dy = (outline[1].Y - outline[0].Y) / values.Length;
			float	d = (float)System.Math.Sqrt(dx * dx + dy * dy);
			System.Drawing.PointF point = new System.Drawing.PointF();
			for (int i = 0; i < points.Length; i++)
			{
				point.X = d * i;
				point.Y = values[i];
				points[i] = point;
			}
			return new Welsario.Graph.Curve(points) { Tension = 0.5f};
		}

		#endregion

		/// <summary>
		/// After a Yes answer, clears the measurement list of every frame in the series of each
		/// active window, then refreshes the controller once.
		/// </summary>
		private void toolStripMenuItem_DeleteAllInSeries_Click(object sender, EventArgs e)
		{
			if (Welsario.Windows.Forms.QuestionBox.Show(Properties.Resources.String_MeasurementsController_RemoveMeasurementsInSeries) == DialogResult.Yes)
			{
				foreach (var window in Controller.ActiveWindows)
				{
					if (window.Series != null)
					{
						foreach (var frame in window.Series)
						{
							frame.Measurements.Clear();
						}
					}
				}
				Controller.RefreshState();
			}
		}

		/// <summary>
		/// Releases the designer component container, which owns ContextItemsMenu.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();

			base.Dispose(disposing);
		}


		/// <summary>
		/// Designer-style setup: applies localized resources, sets images and click handlers on
		/// strip buttons, and builds the context menu in its fixed order. Each drawing menu item
		/// calls the same handler as its button. measurementsEndSeparator marks where plugin and
		/// statistics items are inserted later, and FinishMeasurements is the strip anchor for
		/// plugin buttons.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MeasurementsControl));
			this.Strip = new ToolStripEx();
			this.LineBtn = new ToolStripButton();
			this.PolyLineBtn = new ToolStripButton();
			this.CurveBtn = new ToolStripButton();
			this.RectBtn = new ToolStripButton();
			this.EllipseBtn = new ToolStripButton();
			this.PolygonBtn = new ToolStripButton();
			this.ClosedCurveBtn = new ToolStripButton();
			this.AngleBtn = new ToolStripButton();
			this.EllipsoidBtn = new ToolStripButton();
			this.CommentBtn = new ToolStripButton();
			this.ArrowBtn = new ToolStripButton();
			this.FinishMeasurements = new ToolStripButton();
			this.AutoMeasureBtn = new ToolStripButton();
			this.DeleteAllBtn = new ToolStripButton();
			this.PasteBtn = new ToolStripButton();
			this.SateToDBButn = new ToolStripButton();
			this.ContextItemsMenu = new ContextMenuStrip(this.components);
			this.MeasurementsToolStripMenuItem = new ToolStripMenuItem();
			this.LineMenu = new ToolStripMenuItem();
			this.PolyLineMenu = new ToolStripMenuItem();
			this.CurveMenu = new ToolStripMenuItem();
			this.toolStripSeparator7 = new ToolStripSeparator();
			this.RectangleMenu = new ToolStripMenuItem();
			this.EllipseMenu = new ToolStripMenuItem();
			this.PolygonMenu = new ToolStripMenuItem();
			this.ClosedCurveMenu = new ToolStripMenuItem();
			this.toolStripSeparator9 = new ToolStripSeparator();
			this.AngleMenu = new ToolStripMenuItem();
			this.toolStripSeparator10 = new ToolStripSeparator();
			this.EllipsoidMenu = new ToolStripMenuItem();
			this.toolStripSeparator11 = new ToolStripSeparator();
			this.CommentMenu = new ToolStripMenuItem();
			this.ArrowMenu = new ToolStripMenuItem();
			this.measurementsEndSeparator = new ToolStripSeparator();
			this.FinishMeasurementsMenu = new ToolStripMenuItem();
			this.AutoMeasureMenu = new ToolStripMenuItem();
			this.toolStripSeparator12 = new ToolStripSeparator();
			this.DeleteAllMenu = new ToolStripMenuItem();
			this.toolStripMenuItem_DeleteAllInSeries = new ToolStripMenuItem();
			this.PasteMenu = new ToolStripMenuItem();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.SaveToDBMenu = new ToolStripMenuItem();
			this.Strip.SuspendLayout();
			(this.ContextItemsMenu).SuspendLayout();
			this.SuspendLayout();
			// 
			// Strip
			// 
			resources.ApplyResources(this.Strip, "Strip");
			this.Strip.BackgroundImage = null;
			this.Strip.Font = null;
			this.Strip.GripMargin = new Padding(0);
			this.Strip.GripStyle = ToolStripGripStyle.Hidden;
			this.Strip.Items.AddRange(new ToolStripItem[] {
            this.LineBtn,
            this.PolyLineBtn,
            this.CurveBtn,
            this.RectBtn,
            this.EllipseBtn,
            this.PolygonBtn,
            this.ClosedCurveBtn,
            this.AngleBtn,
            this.EllipsoidBtn,
            this.CommentBtn,
            this.ArrowBtn,
            this.FinishMeasurements,
            this.AutoMeasureBtn,
            this.DeleteAllBtn,
            this.PasteBtn,
            this.SateToDBButn});
			this.Strip.LayoutStyle = ToolStripLayoutStyle.Flow;
			this.Strip.Name = "Strip";
			this.Strip.RenderMode = ToolStripRenderMode.System;
			// 
			// LineBtn
			// 
			resources.ApplyResources(this.LineBtn, "LineBtn");
			this.LineBtn.BackgroundImage = null;
			this.LineBtn.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.LineBtn.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_Line;
			this.LineBtn.Margin = new Padding(0);
			this.LineBtn.Name = "LineBtn";
			this.LineBtn.Click += new EventHandler(this.LineBtn_Click);
			// 
			// PolyLineBtn
			// 
			resources.ApplyResources(this.PolyLineBtn, "PolyLineBtn");
			this.PolyLineBtn.BackgroundImage = null;
			this.PolyLineBtn.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.PolyLineBtn.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_Polyline;
			this.PolyLineBtn.Margin = new Padding(0);
			this.PolyLineBtn.Name = "PolyLineBtn";
			this.PolyLineBtn.Click += new EventHandler(this.PolyLineBtn_Click);
			// 
			// CurveBtn
			// 
			resources.ApplyResources(this.CurveBtn, "CurveBtn");
			this.CurveBtn.BackgroundImage = null;
			this.CurveBtn.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.CurveBtn.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_Curve;
			this.CurveBtn.Margin = new Padding(0);
			this.CurveBtn.Name = "CurveBtn";
			this.CurveBtn.Click += new EventHandler(this.CurveBtn_Click);
			// 
			// RectBtn
			// 
			resources.ApplyResources(this.RectBtn, "RectBtn");
			this.RectBtn.BackgroundImage = null;
			this.RectBtn.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.RectBtn.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_Rectangle;
			this.RectBtn.Margin = new Padding(0);
			this.RectBtn.Name = "RectBtn";
			this.RectBtn.Click += new EventHandler(this.RectBtn_Click);
			// 
			// EllipseBtn
			// 
			resources.ApplyResources(this.EllipseBtn, "EllipseBtn");
			this.EllipseBtn.BackgroundImage = null;
			this.EllipseBtn.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.EllipseBtn.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_Ellipse;
			this.EllipseBtn.Margin = new Padding(0);
			this.EllipseBtn.Name = "EllipseBtn";
			this.EllipseBtn.Click += new EventHandler(this.EllipseBtn_Click);
			// 
			// PolygonBtn
			// 
			resources.ApplyResources(this.PolygonBtn, "PolygonBtn");
			this.PolygonBtn.BackgroundImage = null;
			this.PolygonBtn.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.PolygonBtn.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_Polygon;
			this.PolygonBtn.Margin = new Padding(0);
			this.PolygonBtn.Name = "PolygonBtn";
			this.PolygonBtn.Click += new EventHandler(this.PolygonBtn_Click);
			// 
			// ClosedCurveBtn
			// 
			resources.ApplyResources(this.ClosedCurveBtn, "ClosedCurveBtn");
			this.ClosedCurveBtn.BackgroundImage = null;
			this.ClosedCurveBtn.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.ClosedCurveBtn.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_ClosedCurve;
			this.ClosedCurveBtn.Margin = new Padding(0);
			this.ClosedCurveBtn.Name = "ClosedCurveBtn";
			this.ClosedCurveBtn.Click += new EventHandler(this.ClosedCurveBtn_Click);
			// 
			// AngleBtn
			// 
			resources.ApplyResources(this.AngleBtn, "AngleBtn");
			this.AngleBtn.BackgroundImage = null;
			this.AngleBtn.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.AngleBtn.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_Angle;
			this.AngleBtn.Margin = new Padding(0);
			this.AngleBtn.Name = "AngleBtn";
			this.AngleBtn.Click += new EventHandler(this.AngleBtn_Click);
			// 
			// EllipsoidBtn
			// 
			resources.ApplyResources(this.EllipsoidBtn, "EllipsoidBtn");
			this.EllipsoidBtn.BackgroundImage = null;
			this.EllipsoidBtn.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.EllipsoidBtn.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_Ellipsoid;
			this.EllipsoidBtn.Margin = new Padding(0);
			this.EllipsoidBtn.Name = "EllipsoidBtn";
			this.EllipsoidBtn.Click += new EventHandler(this.EllipsoidBtn_Click);
			// 
			// CommentBtn
			// 
			resources.ApplyResources(this.CommentBtn, "CommentBtn");
			this.CommentBtn.BackgroundImage = null;
			this.CommentBtn.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.CommentBtn.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_Comment;
			this.CommentBtn.Margin = new Padding(0);
			this.CommentBtn.Name = "CommentBtn";
			this.CommentBtn.Click += new EventHandler(this.CommentBtn_Click);
			// 
			// ArrowBtn
			// 
			resources.ApplyResources(this.ArrowBtn, "ArrowBtn");
			this.ArrowBtn.BackgroundImage = null;
			this.ArrowBtn.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.ArrowBtn.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_Arrow;
			this.ArrowBtn.Margin = new Padding(0);
			this.ArrowBtn.Name = "ArrowBtn";
			this.ArrowBtn.Click += new EventHandler(this.ArrowBtn_Click);
			// 
			// FinishMeasurements
			// 
			resources.ApplyResources(this.FinishMeasurements, "FinishMeasurements");
			this.FinishMeasurements.BackgroundImage = null;
			this.FinishMeasurements.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.FinishMeasurements.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_GearDelete;
			this.FinishMeasurements.Margin = new Padding(0);
			this.FinishMeasurements.Name = "FinishMeasurements";
			this.FinishMeasurements.Click += new EventHandler(this.FinishMeasurements_Click);
			// 
			// AutoMeasureBtn
			// 
			resources.ApplyResources(this.AutoMeasureBtn, "AutoMeasureBtn");
			this.AutoMeasureBtn.BackgroundImage = null;
			this.AutoMeasureBtn.CheckOnClick = true;
			this.AutoMeasureBtn.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.AutoMeasureBtn.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_Auto;
			this.AutoMeasureBtn.Margin = new Padding(0);
			this.AutoMeasureBtn.Name = "AutoMeasureBtn";
			// 
			// DeleteAllBtn
			// 
			resources.ApplyResources(this.DeleteAllBtn, "DeleteAllBtn");
			this.DeleteAllBtn.BackgroundImage = null;
			this.DeleteAllBtn.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.DeleteAllBtn.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_Delete;
			this.DeleteAllBtn.Margin = new Padding(0);
			this.DeleteAllBtn.Name = "DeleteAllBtn";
			this.DeleteAllBtn.Click += new EventHandler(this.DeleteAllBtn_Click);
			// 
			// PasteBtn
			// 
			resources.ApplyResources(this.PasteBtn, "PasteBtn");
			this.PasteBtn.BackgroundImage = null;
			this.PasteBtn.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.PasteBtn.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_Paste;
			this.PasteBtn.Margin = new Padding(0);
			this.PasteBtn.Name = "PasteBtn";
			this.PasteBtn.Click += new EventHandler(this.PasteBtn_Click);
			// 
			// SateToDBButn
			// 
			resources.ApplyResources(this.SateToDBButn, "SateToDBButn");
			this.SateToDBButn.BackgroundImage = null;
			this.SateToDBButn.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.SateToDBButn.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_SaveToDb;
			this.SateToDBButn.Margin = new Padding(0);
			this.SateToDBButn.Name = "SateToDBButn";
			this.SateToDBButn.Click += new EventHandler(this.SaveToDBMenu_Click);
			// 
			// ContextItemsMenu
			// 
			resources.ApplyResources(this.ContextItemsMenu, "ContextItemsMenu");
			this.ContextItemsMenu.BackgroundImage = null;
			this.ContextItemsMenu.Font = null;
			this.ContextItemsMenu.Items.AddRange(new ToolStripItem[] {
            this.MeasurementsToolStripMenuItem});
			this.ContextItemsMenu.Name = "ContextItemsMenu";
			// 
			// MeasurementsToolStripMenuItem
			// 
			resources.ApplyResources(this.MeasurementsToolStripMenuItem, "MeasurementsToolStripMenuItem");
			this.MeasurementsToolStripMenuItem.BackgroundImage = null;
			this.MeasurementsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.LineMenu,
            this.PolyLineMenu,
            this.CurveMenu,
            this.toolStripSeparator7,
            this.RectangleMenu,
            this.EllipseMenu,
            this.PolygonMenu,
            this.ClosedCurveMenu,
            this.toolStripSeparator9,
            this.AngleMenu,
            this.toolStripSeparator10,
            this.EllipsoidMenu,
            this.toolStripSeparator11,
            this.CommentMenu,
            this.ArrowMenu,
            this.measurementsEndSeparator,
            this.FinishMeasurementsMenu,
            this.AutoMeasureMenu,
            this.toolStripSeparator12,
            this.DeleteAllMenu,
            this.toolStripMenuItem_DeleteAllInSeries,
            this.PasteMenu,
            this.toolStripSeparator2,
            this.SaveToDBMenu});
			this.MeasurementsToolStripMenuItem.Name = "MeasurementsToolStripMenuItem";
			this.MeasurementsToolStripMenuItem.ShortcutKeyDisplayString = null;
			// 
			// LineMenu
			// 
			resources.ApplyResources(this.LineMenu, "LineMenu");
			this.LineMenu.BackgroundImage = null;
			this.LineMenu.Name = "LineMenu";
			this.LineMenu.ShortcutKeyDisplayString = null;
			this.LineMenu.Click += new EventHandler(this.LineBtn_Click);
			// 
			// PolyLineMenu
			// 
			resources.ApplyResources(this.PolyLineMenu, "PolyLineMenu");
			this.PolyLineMenu.BackgroundImage = null;
			this.PolyLineMenu.Name = "PolyLineMenu";
			this.PolyLineMenu.ShortcutKeyDisplayString = null;
			this.PolyLineMenu.Click += new EventHandler(this.PolyLineBtn_Click);
			// 
			// CurveMenu
			// 
			resources.ApplyResources(this.CurveMenu, "CurveMenu");
			this.CurveMenu.BackgroundImage = null;
			this.CurveMenu.Name = "CurveMenu";
			this.CurveMenu.ShortcutKeyDisplayString = null;
			this.CurveMenu.Click += new EventHandler(this.CurveBtn_Click);
			// 
			// toolStripSeparator7
			// 
			resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			// 
			// RectangleMenu
			// 
			resources.ApplyResources(this.RectangleMenu, "RectangleMenu");
			this.RectangleMenu.BackgroundImage = null;
			this.RectangleMenu.Name = "RectangleMenu";
			this.RectangleMenu.ShortcutKeyDisplayString = null;
			this.RectangleMenu.Click += new EventHandler(this.RectBtn_Click);
			// 
			// EllipseMenu
			// 
			resources.ApplyResources(this.EllipseMenu, "EllipseMenu");
			this.EllipseMenu.BackgroundImage = null;
			this.EllipseMenu.Name = "EllipseMenu";
			this.EllipseMenu.ShortcutKeyDisplayString = null;
			this.EllipseMenu.Click += new EventHandler(this.EllipseBtn_Click);
			// 
			// PolygonMenu
			// 
			resources.ApplyResources(this.PolygonMenu, "PolygonMenu");
			this.PolygonMenu.BackgroundImage = null;
			this.PolygonMenu.Name = "PolygonMenu";
			this.PolygonMenu.ShortcutKeyDisplayString = null;
			this.PolygonMenu.Click += new EventHandler(this.PolygonBtn_Click);
			// 
			// ClosedCurveMenu
			// 
			resources.ApplyResources(this.ClosedCurveMenu, "ClosedCurveMenu");
			this.ClosedCurveMenu.BackgroundImage = null;
			this.ClosedCurveMenu.Name = "ClosedCurveMenu";
			this.ClosedCurveMenu.ShortcutKeyDisplayString = null;
			this.ClosedCurveMenu.Click += new EventHandler(this.ClosedCurveBtn_Click);
			// 
			// toolStripSeparator9
			// 
			resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			// 
			// AngleMenu
			// 
			resources.ApplyResources(this.AngleMenu, "AngleMenu");
			this.AngleMenu.BackgroundImage = null;
			this.AngleMenu.Name = "AngleMenu";
			this.AngleMenu.ShortcutKeyDisplayString = null;
			this.AngleMenu.Click += new EventHandler(this.AngleBtn_Click);
			// 
			// toolStripSeparator10
			// 
			resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			// 
			// EllipsoidMenu
			// 
			resources.ApplyResources(this.EllipsoidMenu, "EllipsoidMenu");
			this.EllipsoidMenu.BackgroundImage = null;
			this.EllipsoidMenu.Name = "EllipsoidMenu";
			this.EllipsoidMenu.ShortcutKeyDisplayString = null;
			this.EllipsoidMenu.Click += new EventHandler(this.EllipsoidBtn_Click);
			// 
			// toolStripSeparator11
			// 
			resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			// 
			// CommentMenu
			// 
			resources.ApplyResources(this.CommentMenu, "CommentMenu");
			this.CommentMenu.BackgroundImage = null;
			this.CommentMenu.Name = "CommentMenu";
			this.CommentMenu.ShortcutKeyDisplayString = null;
			this.CommentMenu.Click += new EventHandler(this.CommentBtn_Click);
			// 
			// ArrowMenu
			// 
			resources.ApplyResources(this.ArrowMenu, "ArrowMenu");
			this.ArrowMenu.BackgroundImage = null;
			this.ArrowMenu.Name = "ArrowMenu";
			this.ArrowMenu.ShortcutKeyDisplayString = null;
			this.ArrowMenu.Click += new EventHandler(this.ArrowBtn_Click);
			// 
			// measurementsEndSeparator
			// 
			resources.ApplyResources(this.measurementsEndSeparator, "measurementsEndSeparator");
			this.measurementsEndSeparator.Name = "measurementsEndSeparator";
			// 
			// FinishMeasurementsMenu
			// 
			resources.ApplyResources(this.FinishMeasurementsMenu, "FinishMeasurementsMenu");
			this.FinishMeasurementsMenu.BackgroundImage = null;
			this.FinishMeasurementsMenu.Name = "FinishMeasurementsMenu";
			this.FinishMeasurementsMenu.ShortcutKeyDisplayString = null;
			this.FinishMeasurementsMenu.Click += new EventHandler(this.FinishMeasurements_Click);
			// 
			// AutoMeasureMenu
			// 
			resources.ApplyResources(this.AutoMeasureMenu, "AutoMeasureMenu");
			this.AutoMeasureMenu.BackgroundImage = null;
			this.AutoMeasureMenu.CheckOnClick = true;
			this.AutoMeasureMenu.Name = "AutoMeasureMenu";
			this.AutoMeasureMenu.ShortcutKeyDisplayString = null;
			// 
			// toolStripSeparator12
			// 
			resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			// 
			// DeleteAllMenu
			// 
			resources.ApplyResources(this.DeleteAllMenu, "DeleteAllMenu");
			this.DeleteAllMenu.BackgroundImage = null;
			this.DeleteAllMenu.Name = "DeleteAllMenu";
			this.DeleteAllMenu.ShortcutKeyDisplayString = null;
			this.DeleteAllMenu.Click += new EventHandler(this.DeleteAllBtn_Click);
			// 
			// toolStripMenuItem_DeleteAllInSeries
			// 
			resources.ApplyResources(this.toolStripMenuItem_DeleteAllInSeries, "toolStripMenuItem_DeleteAllInSeries");
			this.toolStripMenuItem_DeleteAllInSeries.BackgroundImage = null;
			this.toolStripMenuItem_DeleteAllInSeries.Name = "toolStripMenuItem_DeleteAllInSeries";
			this.toolStripMenuItem_DeleteAllInSeries.ShortcutKeyDisplayString = null;
			this.toolStripMenuItem_DeleteAllInSeries.Click += new EventHandler(this.toolStripMenuItem_DeleteAllInSeries_Click);
			// 
			// PasteMenu
			// 
			resources.ApplyResources(this.PasteMenu, "PasteMenu");
			this.PasteMenu.BackgroundImage = null;
			this.PasteMenu.Name = "PasteMenu";
			this.PasteMenu.ShortcutKeyDisplayString = null;
			// 
			// toolStripSeparator2
			// 
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			// 
			// SaveToDBMenu
			// 
			resources.ApplyResources(this.SaveToDBMenu, "SaveToDBMenu");
			this.SaveToDBMenu.BackgroundImage = null;
			this.SaveToDBMenu.Name = "SaveToDBMenu";
			this.SaveToDBMenu.ShortcutKeyDisplayString = null;
			this.SaveToDBMenu.Click += new EventHandler(this.SaveToDBMenu_Click);
			// 
			// MeasurementsControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.Strip);
			this.Font = null;
			this.Name = "MeasurementsControl";
			this.Strip.ResumeLayout(false);
			this.Strip.PerformLayout();
			this.ContextItemsMenu.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
            

		}

		/// <summary>
		/// Items created for plugin measurements by InitExternal, collected in insertion order.
		/// </summary>
		private	readonly	List<ToolStripButton>		externalButtonItems = new List<ToolStripButton>();
		private	readonly	List<ToolStripMenuItem>		externalMenuItems = new List<ToolStripMenuItem>();

		/// <summary>
		/// Assigned once in the constructor; every tool, statistic and save handler acts through
		/// it.
		/// </summary>
		private		readonly		MeasurementsController		Controller;
		private		System.ComponentModel.IContainer	components;
		private		ToolStripEx			Strip;
		private		ToolStripButton 	LineBtn;
		private		ToolStripButton 	PolygonBtn;
		private		ToolStripButton 	EllipseBtn;
		private		ToolStripButton 	ClosedCurveBtn;
		private		ToolStripButton 	CommentBtn;
		private		ToolStripButton 	CurveBtn;
		private		ToolStripButton 	PolyLineBtn;
		private		ToolStripButton 	RectBtn;
		private		ToolStripButton 	AngleBtn;
		private		ToolStripButton 	EllipsoidBtn;
		private		ToolStripButton 	ArrowBtn;
		public		ToolStripButton 	DeleteAllBtn;
		private		ToolStripMenuItem	MeasurementsToolStripMenuItem;
		private		ToolStripMenuItem	LineMenu;
		private		ToolStripMenuItem	PolyLineMenu;
		private		ToolStripMenuItem	CurveMenu;
		private		ToolStripMenuItem	PolygonMenu;
		private		ToolStripMenuItem	RectangleMenu;
		private		ToolStripMenuItem	EllipseMenu;
		private		ToolStripMenuItem	ClosedCurveMenu;
		private		ToolStripSeparator	toolStripSeparator7;
		private		ToolStripSeparator	toolStripSeparator9;
		private		ToolStripMenuItem	AngleMenu;
		private		ToolStripSeparator	toolStripSeparator10;
		private		ToolStripMenuItem	EllipsoidMenu;
		private		ToolStripSeparator	toolStripSeparator11;
		private		ToolStripMenuItem	CommentMenu;
		private		ToolStripMenuItem	ArrowMenu;
		private		ToolStripSeparator	toolStripSeparator12;
		private		ToolStripMenuItem	DeleteAllMenu;
		/// <summary>
		/// Public so the host can show this menu; its first item is the Measurements submenu, whose
		/// Enabled state follows the control's.
		/// </summary>
		public		ContextMenuStrip	ContextItemsMenu;
		private		ToolStripButton 	AutoMeasureBtn;
		private		ToolStripMenuItem	AutoMeasureMenu;
		public		ToolStripButton		FinishMeasurements;
		private		ToolStripMenuItem	FinishMeasurementsMenu;
		private		ToolStripSeparator	measurementsEndSeparator;
		private		ToolStripMenuItem	PasteMenu;
		public		ToolStripButton		PasteBtn;
		private		ToolStripMenuItem	SaveToDBMenu;
		private		ToolStripButton		SateToDBButn;
		private		ToolStripSeparator	toolStripSeparator2;
		public		ToolStripMenuItem	toolStripMenuItem_DeleteAllInSeries;
	}
}
