/*
 * Builds a tool window that previews an image filter live on the frame shown in an embedded
 * ImageWnd and can turn a whole series into a new, DICOM-ready filtered series. The list of filter
 * types is fixed once by the static constructor, and one instance of each fills the method combo
 * box. Choosing a filter, editing its parameters, or changing frame or series starts a short
 * timer. Its tick hands the work to a thread-pool job, and that job posts the filtered frame back
 * to the UI thread. Presets are byte arrays kept per filter type name in
 * SerializableSettings<FilterSettings>, and that store is saved after each preset or filter
 * change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Welsario.EntLib.Logging;
using Welsario.Dicom.Lib;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using Welsario.Math.MV3DMath;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Base.SeriesInformation;
using Welsario.MultiVox.BaseControllers.FilterBox.BilateralFilter;
using Welsario.MultiVox.BaseControllers.FilterBox.CoreFilters;
using Welsario.MultiVox.BaseControllers.FilterBox.Moire;
using Welsario.MultiVox.BaseControllers.OverlayController;
using Welsario.MultiVox.BaseControllers.Properties;
using Welsario.MultiVox.Info;
using Welsario.Windows.Forms;
using Image = Welsario.Imaging.Image;
using ControllerList = Welsario.Imaging.Base.ControllerList;

namespace Welsario.MultiVox.BaseControllers.FilterBox
{
	public partial class FilterBoxForm : Form
	{
		/// <summary>
		/// Starts with seven built-in filters. The static constructor can only add to it, through
		/// Union, so duplicate types are dropped and index 0 always exists for UpdateFilters.
		/// </summary>
		internal static Type[] FILTER_TYPES = new[]
		                                      	{
		                                      		typeof (GaussFilter),
		                                      		typeof (SharpenFilter),
                                                    typeof (MedianFilter),
                                                    typeof (UNSharpFilter),
                                                    typeof (MVoxSharpnessFilter),
                                                    typeof (MVoxMiddleFilter),
													typeof (BilateralFilter.BilateralFilter)
		                                      	};
		/// <summary>
		/// Disposed together in FilterBoxForm_Disposed; currently holds the overlay element created
		/// for imageWnd.
		/// </summary>
		private readonly List<IDisposable> disposables = new List<IDisposable>();

		private readonly ControllerList controllerList;
		private ImageWnd imageWnd;
		private readonly SliceController sliceController = new SliceController();

		/// <summary>
		/// Use the CurrentFilter setter so that the ParametersChanged subscription moves with the
		/// value.
		/// </summary>
		private IFilterBase currentFilter;
		/// <summary>
		/// Debounces refiltering. Start on a timer that is already running does not queue a second
		/// tick, so bursts of changes lead to one tick 300 ms later, and the tick stops the timer.
		/// </summary>
		private System.Windows.Forms.Timer updateTimer = new System.Windows.Forms.Timer();
		/// <summary>
		/// Starts with one free slot, so at most one FilterFrame job works at a time and any others
		/// wait in WaitOne.
		/// </summary>
		private Semaphore semaphore = new Semaphore(1, 3);
		private ImageSeries currentSeries;
		/// <summary>
		/// Replaced on every timer tick. A FilterFrame job whose Guid no longer matches was
		/// overtaken by a newer request and shows nothing.
		/// </summary>
		private Guid sessionID;
		/// <summary>
		/// Each controller must be in controllerList with exactly one of these runtime types. Its
		/// public Add and Remove methods are called through reflection with imageWnd.
		/// </summary>
		private static Type[] controllerTypes = new[]
		                                        	{
		                                        		typeof (ActiveWindowsController),
		                                        		typeof (DrawBorderController),
		                                        		typeof (TransformController),
		                                        		typeof (LutController)
		                                        	};

		static FilterBoxForm()
		{
		    // Runs before AddExternalFilters, so these optional built-ins come ahead of types from
		    // plug-in assemblies in the list order.
		    AddDrarolorFilter();
            AddExternalFilters();
		}

		private static void AddExternalFilters()
		{
            // Looks in an ExternalFilters folder next to this assembly, including subfolders.
            DirectoryInfo info = new DirectoryInfo(Path.Combine(Path.GetDirectoryName(typeof(FilterBoxForm).Assembly.Location), "ExternalFilters"));
            if (info.Exists)
            {
                foreach (FileInfo file in info.GetFiles("*.dll", SearchOption.AllDirectories))
                {
                    // Any failure while loading one dll or reading its types skips only that file.
                    // Files already merged stay in the list.
                    try
                    {
                        var types = (from type in Assembly.LoadFile(file.FullName).GetTypes()
                                     where IsFilterType(type)
                                     select type).ToArray();

                        FILTER_TYPES = FILTER_TYPES.Union(types).ToArray();
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                Log.WriteInformation("'ExternalFilters' folder doesn't exist");
            }
		}

        private static bool IsFilterType(Type type)
        {
            // True also when the interface is only implemented by a base class, because
            // GetInterfaces returns inherited interfaces.
            return type.GetInterfaces().Contains(typeof(IFilterBase));
        }

        private static void AddDrarolorFilter()
        {
            // DrarolorFilter is offered only if this dll sits next to the executable.
            FileInfo file = new FileInfo(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "RASP_RAW.dll"));
            if (file.Exists)
            {
                FILTER_TYPES = FILTER_TYPES.Union(new[] { typeof(DrarolorFilter) }).ToArray();
            }

            // Unlike the check above, this folder is resolved against the current working
            // directory, not the executable's folder.
            DirectoryInfo info = new DirectoryInfo(Path.Combine(Environment.CurrentDirectory, "Moire"));
            if (info.Exists)
            {
                FILTER_TYPES = FILTER_TYPES.Union(new[] { typeof(MoireFilter) }).ToArray();
            }
        }

		public IFilterBase CurrentFilter
		{
			get { return currentFilter; }
			private set
			{
				if (currentFilter != null)
				{
					// Unhooks the old filter first, so a filter that was replaced can no longer
					// restart the timer.
					currentFilter.ParametersChanged -= currentFilter_ParametersChanged;
				}
				currentFilter = value;
				if (currentFilter != null)
				{
					currentFilter.ParametersChanged += currentFilter_ParametersChanged;
				}
			}
		}

	    private void currentFilter_ParametersChanged(object sender, EventArgs e)
		{
		    // Without a shown frame there is nothing to preview, so the change is ignored.
		    if (imageWnd.Frame != null)
		    {
		        updateTimer.Start();
		    }
		}

		public ImageSeries CurrentSeries
		{
			get { return currentSeries; }
			set 
			{ 
				currentSeries = value;
				// The window gets the series before the button state and timer are updated, so the
				// tick finds the new series in place.
				imageWnd.Series = currentSeries;
                UpdateButtonState();
                
				if (currentSeries != null)
				{
					updateTimer.Start();
				}
			}
		}

	    private void UpdateButtonState()
	    {
            button_Process.Enabled = currentSeries != null;
	    }

        public FilterBoxForm(ControllerList controllerList)
		{
			this.controllerList = controllerList;
			// Must run before imageWnd is created, because imageWnd and the slice controller are
			// placed into panels that InitializeComponent creates.
			InitializeComponent();

			imageWnd = new ImageWnd
			           	{
			           		Dock = DockStyle.Fill,
			           		UsePrefiltering = true
			           	};
			panel_ShowPanel.Controls.Add(imageWnd);
			imageWnd.BringToFront();
			disposables.Add(OverlayManager.GetWindowElement(imageWnd));
			RegisterWindow();
			sliceController.UserControl.Dock = DockStyle.Fill;
			panel_SliceController.Controls.Add(sliceController.UserControl);
			FormClosed += FilterBoxForm_FormClosed;

			// Selecting an item here raises comboBox_Method_SelectedValueChanged, which builds the
			// parameter control, loads presets and starts the timer.
			UpdateFilters();
			updateTimer.Interval = 300;
			updateTimer.Tick += updateTimer_Tick;
			UpdateButtonState();
			Disposed += FilterBoxForm_Disposed;
		}

		void FilterBoxForm_Disposed(object sender, EventArgs e)
		{
			foreach (var disposable in disposables)
			{
				disposable.Dispose();
			}
			disposables.Clear();
		}

		private void UpdateFilters()
		{
			// Items are filter instances; the disposable ones are released before new instances
			// replace them.
			foreach (var item in comboBox_Method.Items)
			{
				if (item is IDisposable)
				{
					((IDisposable)item).Dispose();
				}
			}
			comboBox_Method.Items.Clear();

			foreach (var type in FILTER_TYPES)
			{
				// Each filter type needs a public parameterless constructor.
				var item = Activator.CreateInstance(type);
				comboBox_Method.Items.Add(item);
				// Restores the filter chosen last time by matching the stored type name. If
				// nothing matches, the first filter is chosen below.
				if (type.Name == SerializableSettings<FilterSettings>.Instance.LastFilter)
				{
					comboBox_Method.SelectedItem = item;
				}
			}
			if (comboBox_Method.SelectedItem == null)
			{
				comboBox_Method.SelectedIndex = 0;
			}
		}

		private void updateTimer_Tick(object sender, EventArgs e)
		{
			try
			{
				// The form may already be closed, which sets imageWnd to null.
				if (currentSeries == null || imageWnd == null)
				{
					return;
				}
				if (imageWnd.Frame == null)
				{
					return;
				}
				label_FilterState.Text = Resources.String_Filtering;
                IFilterSession session = ((IFilterBase) comboBox_Method.SelectedItem).QuerySession(currentSeries);

				// A new id supersedes any job still queued or running. The window stays hidden
				// until a current job posts its result.
				sessionID = Guid.NewGuid();
                imageWnd.Visible = false;
				System.Threading.ThreadPool.QueueUserWorkItem(FilterFrame, new object[] { sessionID, session, imageWnd.Frame.FrameIndex });
			}
			finally
			{
				updateTimer.Stop();
			}
		}

		private void FilterFrame(object state)
		{
			var stateArray = (object[]) state;
			var guid = (Guid) stateArray[0];
			var session = (IFilterSession) stateArray[1];
			var frameIndex = (int) stateArray[2];
			// Waits for any earlier job to finish, then checks again whether this request is still
			// the newest.
			semaphore.WaitOne();
			if (sessionID != guid)
			{
				semaphore.Release();
				return;
			}
            Image[] filteredImages = new Image[session.Series.Count];
			for (int i = 0; i < session.Series.Count; i++)
			{
				var sourceImage = session.Series[i];
                // Each filtered image wraps a FilterProxy over its source inside a
                // DirectImageBufferProxy, so every frame of the series gets a filtered buffer with
                // the source size and format.
                filteredImages[i] = new Image(new DirectImageBufferProxy(sourceImage.Width, sourceImage.Height, sourceImage.Format, new FilterProxy(session, session.Series[i])));
                filteredImages[i].InfoEx = sourceImage.InfoEx;
                
				CopyImageParameters(sourceImage, filteredImages[i]);
			}
			var pointer = filteredImages[frameIndex].Data.Pointer;
			var ser = new ImageSeries(filteredImages);
			ser.InfoEx = session.Series.InfoEx;
			// Checked again after building, because a newer tick may have replaced sessionID in
			// the meantime.
			if (sessionID == guid)
			{
			        // The window is updated on the main UI context, because this method runs on a
			        // thread-pool thread.
			        MultiVoxInstance.MainContext.Post(
                        (postState) =>
                        {
                            label_FilterState.Text = Resources.String_Ready;
                            // The form may have closed while filtering ran;
                            // FilterBoxForm_FormClosed sets imageWnd to null.
                            if (imageWnd != null)
                            {
                                if (imageWnd.Frame != null)
                                {
                                    // The handlers are detached while the frame is swapped.
                                    // Otherwise setting Frame would raise FrameChanged, restart
                                    // the timer and filter the result again in an endless loop.
                                    imageWnd.FrameChanged -= imageWnd_FrameChanged;
                                    imageWnd.SeriesChanged -= imageWnd_SeriesChanged;
                                    imageWnd.Frame = ser[frameIndex];
                                    imageWnd.SeriesChanged += imageWnd_SeriesChanged;
                                    imageWnd.FrameChanged += imageWnd_FrameChanged;
                                }
                                imageWnd.Visible = true;
                            }
                        }, null);
			}
			// Frees the slot for the next waiting job, whether or not this one posted a result.
			semaphore.Release();
		}

		private static void CopyImageParameters(Image sourceImage, Image resImage)
		{
			resImage.Scale = sourceImage.Scale;
			resImage.Transform = sourceImage.Transform;
			CopyLutParameters(sourceImage, resImage);
		}

		/// <summary>
		/// Modality LUT and inversion are always copied. For the window settings, Params takes
		/// priority over VOILut; when the source has neither, nothing more is copied.
		/// </summary>
		public static void CopyLutParameters(Image sourceImage, Image resImage)
		{
			resImage.Lut.ModalityLut = sourceImage.Lut.ModalityLut;
			if (sourceImage.Lut.Params != null)
			{
				if (resImage.Lut.Params == null)
				{
					// SetLutParams copies into an existing object, so one is created first when
					// the target has none.
					resImage.Lut.Params = new LutParams();
				}
				resImage.Lut.Params.SetLutParams(sourceImage.Lut.Params);
			}
			else if (sourceImage.Lut.VOILut != null)
			{
				resImage.Lut.InitLut(sourceImage.Lut.VOILut);
			}
			resImage.Lut.Inversion = sourceImage.Lut.Inversion;
		}

		private void RegisterWindow()
		{
			sliceController.Add(imageWnd);
			imageWnd.FrameChanged += imageWnd_FrameChanged;
		    imageWnd.SeriesChanged += imageWnd_SeriesChanged;

			foreach (var type in controllerTypes)
			{
				// Matches the exact runtime type, so a subclass of a listed controller is not
				// picked.
				var controller = controllerList.OfType<IController>().Where(w => w.GetType() == type).FirstOrDefault();
				type.GetMethod("Add").Invoke(controller, new object[]{imageWnd});
			}
		}

	    private void imageWnd_SeriesChanged(object sender, EventArgs e)
	    {
            if (imageWnd.Series != null)
            {
                // Sets the field rather than the property, so the series is not assigned back to
                // imageWnd.
                currentSeries = imageWnd.Series;
                UpdateButtonState();
                updateTimer.Start();    
            }
	    }


		void imageWnd_FrameChanged(object sender, EventArgs e)
		{
			updateTimer.Start();
		}

		private void UnRegisterWindow()
		{
			sliceController.Remove(imageWnd);
			imageWnd.FrameChanged -= imageWnd_FrameChanged;
            imageWnd.SeriesChanged -= imageWnd_SeriesChanged;

			foreach (var type in controllerTypes)
			{
				var controller = controllerList.OfType<IController>().Where(w => w.GetType() == type).FirstOrDefault();
				type.GetMethod("Remove").Invoke(controller, new object[] { imageWnd });
			}
		}

		private void FilterBoxForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Filter instances own resources that have to be released when the form closes, as in
			// UpdateFilters.
			foreach (var item in comboBox_Method.Items)
			{
				if (item is IDisposable)
				{
					((IDisposable) item).Dispose();
				}
			}
			UnRegisterWindow();
			// Posted FilterFrame callbacks and updateTimer_Tick check for null, so they do nothing
			// once the form is closed.
			imageWnd = null;
		}


		private void comboBox_Method_SelectedValueChanged(object sender, EventArgs e)
		{
			// Removes and disposes the previous filter's parameter control before the new filter's
			// control is added.
			foreach (var item in panel_FilterParams.Controls.OfType<UserControl>().ToArray())
			{
				panel_FilterParams.Controls.Remove(item);
				item.Dispose();
			}

			var newFilter = (IFilterBase) comboBox_Method.SelectedItem;
		    // Detached while the list is refilled, so selecting a matching preset here does not
		    // overwrite FilterParameters or call UpdateFilters, which would select a filter again.
		    comboBox_Presets.SelectedValueChanged -= comboBox_Presets_SelectedValueChanged;
            comboBox_Presets.Items.Clear();
		    if (SerializableSettings<FilterSettings>.Instance.Presets.ContainsKey(newFilter.GetType().Name))
		    {
		        // With no stored parameters, only a preset whose data is an empty array matches.
		        byte[] presetData = new byte[0];
                if (SerializableSettings<FilterSettings>.Instance.FilterParameters.ContainsKey(newFilter.GetType().Name))
                {
		            presetData = SerializableSettings<FilterSettings>.Instance.FilterParameters[newFilter.GetType().Name];
                }

		        foreach (var preset in SerializableSettings<FilterSettings>.Instance.Presets[newFilter.GetType().Name])
		        {
		            comboBox_Presets.Items.Add(preset);
		            // A preset is selected when its bytes equal the filter's stored parameters. If
		            // several presets match, the last one stays selected.
		            if (preset.PresetData.SequenceEqual(presetData))
		            {
		                comboBox_Presets.SelectedItem = preset;
		            }
		        }
		    }
            UpdatePresetButtonsState();
            comboBox_Presets.SelectedValueChanged += comboBox_Presets_SelectedValueChanged;
            
			CurrentFilter = newFilter;

			if (newFilter != null)
			{
			    var control = newFilter.QueryControl();
                control.Dock = DockStyle.Fill;
				panel_FilterParams.Controls.Add(control);
				// The stored name is what UpdateFilters compares against to restore this choice
				// later.
				SerializableSettings<FilterSettings>.Instance.LastFilter = newFilter.GetType().Name;
				SerializableSettings<FilterSettings>.Instance.Save();
				updateTimer.Start();
			}
		}


        public static Information SameStudySeriesInfo(Information sourceInfoEx)
        {
            return Base.SeriesInformation.Utils.SameStudySeriesInfo(sourceInfoEx);
        }

        private void button_Process_Click(object sender, EventArgs e)
        {
            // Builds the whole series, which shows a progress form, adds it to the global series
            // list and closes the dialog.
            var filteredSeries = FilterSeries(((IFilterBase) comboBox_Method.SelectedItem).QuerySession(currentSeries));
            ImageSeriesList.Default.Add(filteredSeries);
            
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Returns a new series whose images lazily filter the given frames and share one new
        /// SeriesInstanceUID. Each image gets its own dataset, and all of them are then pressed
        /// into DICOM form by PrepareDICOMSeries.
        /// </summary>
        public static ImageSeries FilterSeriesFrames(IFilterSession session, Image[] frames, bool loadSync)
        {
            // Maps each filtered image back to its source, so PrepareDICOMSeries can drop both
            // buffers from the proxy cache.
            Dictionary<Image, Image> sourceFrames = new Dictionary<Image, Image>();
            Image[] filteredImages = new Image[frames.Length];
            // Generated once, outside the loop, so all frames belong to the same new series.
            var UID = DicomLib.NewUID("1.2.643.18619941");
            
            for (int i = 0; i < frames.Length; i++)
            {
                var sourceImage = frames[i];
                filteredImages[i] = new Image(new DirectImageBufferProxy(sourceImage.Width, sourceImage.Height, sourceImage.Format, new FilterProxy(session, frames[i])));
                sourceFrames[filteredImages[i]] = frames[i];
                
                // Each image gets its own dataset: a single-frame copy of the source's, or a fresh
                // one when the source has none.
                filteredImages[i].DataSet = FilterDataSet(frames[i]);
                new SeriesModule(filteredImages[i].DataSet){SeriesInstanceUID = UID}.UpdateDataSet(filteredImages[i].DataSet);
                
                CopyImageParameters(frames[i], filteredImages[i]);
            }
            
            var series = new ImageSeries(filteredImages);
            series.InfoEx = SameStudySeriesInfo(session.Series.InfoEx as Information);

            foreach (var item in series)
                item.InfoEx = new ImageOverlayInfo(item, series.InfoEx);
            if (loadSync)
            {
                // When loadSync is true, the work runs inside a NativeBuffersCache scope over all
                // filtered buffers, and the scope is disposed when the work ends.
                using (new NativeBuffersCache(filteredImages.Select(w=>w.Data).ToArray()))
                {
                    PrepareDICOMSeries(series, sourceFrames);
                }
            }
            else
            {
                PrepareDICOMSeries(series, sourceFrames);
            }
            return series;
        }

        public static ImageSeries FilterSeriesFrames(IFilterSession session, Image[] frames)
        {
            return FilterSeriesFrames(session, frames, false);
        }
        public static ImageSeries FilterSeries(IFilterSession session)
        {
            return FilterSeriesFrames(session, session.Series.ToArray());
        }
        private static DicomDataSet FilterDataSet(Image image)
        {
            if (image.DataSet == null)
            {
                return MakeSCDataSet();
            }
            return DataSetClone.SingleFrameGenerateDataSet(image);
        }

        private static DicomDataSet MakeSCDataSet()
        {
            var dataSet = new DicomDataSet();
            // Each module call gets its own newly generated UID with this prefix. The dataset
            // describes an image that has no DICOM source.
            new SOPCommonModule(){SOPClassUID = "1.2.840.10008.5.1.4.1.1.7", SOPInstanceUID = DicomLib.NewUID("1.2.643.18619941.3")}.UpdateDataSet(dataSet, false);
            new SeriesModule(){SeriesInstanceUID = DicomLib.NewUID("1.2.643.18619941.3"), Modality = "OT"}.UpdateDataSet(dataSet, false);
            new StudyModule(){StudyInstanceUID = DicomLib.NewUID("1.2.643.18619941.3")}.UpdateDataSet(dataSet, false);
            return dataSet;
        }

        private static void PrepareDICOMSeries(ImageSeries series, Dictionary<Image, Image> sourceFrames)
        {
            using (ProgressForm lf = new ProgressForm())
            {
                // Pressing cannot be cancelled, so the series is never left half-built by the
                // user.
                lf.CanCancel = false;
                BackProgressProcess bpr = new BackProgressProcess(lf);
                lf.StartPosition = FormStartPosition.CenterScreen;
                bpr.Process((state) =>
                    {
                        try
                        {
                            bpr.SynchronizedProgress.Maximum = series.Count;
                            bpr.SynchronizedProgress.StatusText = Resources.String_Building;
                            bpr.SynchronizedProgress.Value = 0;
                            int j = 0;

                            // Iterates over a snapshot array, because pressing changes each item's
                            // Data.
                            foreach (var item in series.ToArray())
                            {
                                // Kept because PressImages replaces item.Data; the old buffer
                                // still has to be removed from the cache below.
                                var oldData = item.Data;
                                DicomPress.PressImages(new Image[] { item });

                                item.InfoEx = new ImageOverlayInfo(item, series.InfoEx);
                                bpr.SynchronizedProgress.Increment(1);

                                // Removes the previous buffer, the new buffer and the source
                                // frame's buffer from the DirectImageBufferProxy cache after each
                                // image.
                                DirectImageBufferProxy.RemoveFromCache(oldData);
                                DirectImageBufferProxy.RemoveFromCache(item.Data);
                                DirectImageBufferProxy.RemoveFromCache(sourceFrames[item].Data);
                                j++;
                            }
                        }
                        catch (Exception e)
                        {
                            // Errors are logged and not rethrown, so the series is returned even
                            // if only some of its images were pressed.
                            Log.WriteCritical(e);
                        }
                    }, null, MultiVoxInstance.MainForm);
            }
        }

        private void comboBox_Presets_SelectedValueChanged(object sender, EventArgs e)
        {
            var item = (FilterSettings.Preset) comboBox_Presets.SelectedItem;
            if (item != null)
            {
                // The preset's bytes become the filter's current parameters. UpdateFilters then
                // rebuilds every filter instance and the method selection.
                SerializableSettings<FilterSettings>.Instance.FilterParameters[currentFilter.GetType().Name] = item.PresetData;
                UpdateFilters();
            }
            UpdatePresetButtonsState();
        }

        private void button_SaveCurrent_Click(object sender, EventArgs e)
        {
            var current = (FilterSettings.Preset) comboBox_Presets.SelectedItem;
            var filterKey = currentFilter.GetType().Name;
            // Array.Clone is shallow, so the loop below changes the same Preset objects the stored
            // array holds. Storing the array again then marks the entry as replaced.
            var array = (FilterSettings.Preset[])SerializableSettings<FilterSettings>.Instance.Presets[filterKey].Clone();
            // Every preset with the selected name gets the current parameters, not just the
            // selected object.
            foreach (var item in array.Where(w=>w.Name == current.Name))
            {
                item.PresetData = SerializableSettings<FilterSettings>.Instance.FilterParameters[currentFilter.GetType().Name];
            }
            SerializableSettings<FilterSettings>.Instance.Presets[filterKey] = array;
            SerializableSettings<FilterSettings>.Instance.Save();
        }

        private void UpdatePresetButtonsState()
        {
            var current = (FilterSettings.Preset)comboBox_Presets.SelectedItem;
            // Built-in presets can be neither overwritten nor deleted, and both buttons stay off
            // when nothing is selected.
            button_SaveCurrent.Enabled = button_DeletePreset.Enabled = current != null && !current.IsDefaultPreset;
        }

        /// <summary>
        /// Static, so it is raised for preset additions and deletions made from any instance of the
        /// form.
        /// </summary>
        public static event EventHandler PresetsChanged;

        private void button_DeletePreset_Click(object sender, EventArgs e)
        {
            var current = (FilterSettings.Preset) comboBox_Presets.SelectedItem;
            var message = String.Format(Resources.String_DeletePresetFS, current.Name);
            var key = currentFilter.GetType().Name;
            if (MessageBox.Show(MultiVoxInstance.MainForm, message, "MultiVox", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Filters by name, so every preset of this filter with the same name is removed.
                SerializableSettings<FilterSettings>.Instance.Presets[key] = 
                            SerializableSettings<FilterSettings>.Instance.Presets[key].Where(w=>w.Name != current.Name).ToArray();
                SerializableSettings<FilterSettings>.Instance.Save();
                UpdateFilters();
                if (PresetsChanged != null)
                {
                    PresetsChanged(this, EventArgs.Empty);
                }
            }
        }

        private void button_AddPreset_Click(object sender, EventArgs e)
        {
            using (var ld = new LineForm())
            {
                ld.Description = Resources.String_PresetName;
                ld.Validating += ld_Validating;
                ld.StartPosition = FormStartPosition.CenterParent;
                if (ld.ShowDialog(this) == DialogResult.OK)
                {
                    // The new preset takes a snapshot of the filter's current stored parameters.
                    // Names are not checked for uniqueness.
                    var newPreset = new FilterSettings.Preset
                    {
                        Name = ld.Line,
                        IsDefaultPreset = false,
                        PresetData = SerializableSettings<FilterSettings>.Instance.FilterParameters[currentFilter.GetType().Name]
                    };
                    // The first preset for a filter type needs an empty array to append to.
                    if (!SerializableSettings<FilterSettings>.Instance.Presets.ContainsKey(currentFilter.GetType().Name))
                    {
                        SerializableSettings<FilterSettings>.Instance.Presets[currentFilter.GetType().Name] = new FilterSettings.Preset[0];
                    }
                    SerializableSettings<FilterSettings>.Instance.Presets[currentFilter.GetType().Name] =
                        SerializableSettings<FilterSettings>.Instance.Presets[currentFilter.GetType().Name].Concat(new[] {newPreset}).ToArray();
                    SerializableSettings<FilterSettings>.Instance.Save();
                    UpdateFilters();
                    if (PresetsChanged != null)
                    {
                        PresetsChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        static void ld_Validating(object sender, Windows.Controls.Validator.ValidatingEventArgs e)
        {
            // Only rejects a null or empty name; any other text is accepted.
            if (string.IsNullOrEmpty(((LineDialog) sender).Line))
            {
                e.Valid = false;
            }
            else
            {
                e.Valid = true;
            }
        }
	}
}
