/*
 * Shows one exam's image series as SeriesControl tiles in a flow panel, with an info panel beside
 * them that shows the details of the active tile's series. AddSeries and RemoveSeries change the
 * tiles, raise SeriesChanged and re-derive whether the show-all and key-series buttons are
 * enabled. Tile clicks send the tile's first series element to the browser control, and the
 * buttons send whole arrays of series. Two static fields are shared by every PatientTab, so
 * activating a tile deactivates the previously active tile, even one in another tab. Sorting goes
 * through a view model that reads and writes the tile order via ISeriesCollectionAccess.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Reflection;

using Welsario.Imaging;
using Welsario.Dicom;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Info;
using Welsario.Windows.Controls.ActionCommands.Bindings;
using Welsario.MultiVox.SeriesBrowserControl.SeriesSort.Base;
using Welsario.MultiVox.SeriesBrowserControl.SeriesSort.ViewModel;
using Welsario.MultiVox.Configuration;
using Welsario.Framework;
using Welsario.Framework.ActionCommands;

namespace Welsario.MultiVox.SeriesBrowserControl
{
    public partial class PatientTab : UserControl, ISeriesTabPage, ISeriesCollectionAccess
    {
        private ISeriesInfoControlHost seriesInfoControl;
        private SeriesBrowserControl seriesBrowserControl;
        private Patient   patient;
        private Exam      exam;
        private string    modality;

        /// <summary>
        /// Guards control_ActiveChanged against re-entry: setting the previous tile's Active to
        /// false raises ActiveChanged again, and this flag makes that nested call return at once.
        /// </summary>
        static private bool __active_locked = false;
        static private SeriesControl s_LastSelectedControl = null;

        public string Modality    { get { return modality; } }
        public Exam Exam { get { return exam; } }

        /// <summary>
        /// The fields are assigned before InitializeComponent because the external info control's
        /// constructor receives this tab. Both buttons start disabled until AddSeries finds
        /// something for them to act on.
        /// </summary>
        public PatientTab(Patient patient, Exam exam, string modality, SeriesBrowserControl seriesBrowserControl)
        {

            this.modality = modality;
            this.seriesBrowserControl = seriesBrowserControl;
            this.patient = patient;
            this.exam = exam;
			
			InitializeComponent();

            this.Dock = DockStyle.Fill;

            // A non-empty assembly name in configuration selects a reflection-loaded info control;
            // otherwise the built-in WinForms host is used.
            if (ConfigurationSettings.Instance.SeriesPatientInfoControlAssembly != string.Empty)
            {
                InitExternalSeriesPatientInfo(); 
            }
            else
            {
                InitWinFormsSeriesInfoControl();
            }

            seriesInfoControl.InfoEx = null;
            seriesInfoControl.Dock = DockStyle.Fill;
            this.splitContainer1.Panel1.Controls.Add((Control)seriesInfoControl);

            this.button_ShowAllImages.Enabled = false;
            this.button_ShowKeySeries.Enabled = false;

            SeriesSortViewModel sortModel = new SeriesSortViewModel(this);
            // The command only opens the sort menu; the menu items carry the actual sort commands
            // from the view model.
            ActionCommand sortCommand = new ActionCommand(DisplaySortMenu) { Name = "S" };

            this.button_Sort.ContextMenuStrip = this.sortMenuStrip;

            // The binders are collected here and disposed together when the tab is disposed.
            DisposablesCollection disposables = new DisposablesCollection();
            disposables.Add(new ButtonCommandBinder(this.button_Sort, sortCommand));
            
            ToolStripMenuItem sortMenuItem;
            sortMenuItem = new ToolStripMenuItem();
            sortMenuStrip.Items.Add(sortMenuItem);
            disposables.Add(new ToolStripItemCommandBinder(sortMenuItem, sortModel.SortBySeriesNumberCommand));

            this.Disposed += (c, e) => { disposables.Dispose(); };

            // With neither patient nor exam there is nothing to sort by, so the sort button is
            // hidden.
            if (patient == null && exam == null)
                this.button_Sort.Visible = false;
        }

        private void DisplaySortMenu()
        {
            // The offset is in button coordinates, so the menu opens at the button's right edge,
            // level with its top.
            this.sortMenuStrip.Show(this.button_Sort, this.button_Sort.Width, 0);
        }

        private void InitExternalSeriesPatientInfo()
        {
            string type = ConfigurationSettings.Instance.SeriesPatientInfoControlType;
            string assembly = ConfigurationSettings.Instance.SeriesPatientInfoControlAssembly;
            // The type needs a constructor taking this tab and the browser control. If the type
            // name is not found, GetType returns null and CreateInstance throws, so the tab's
            // constructor fails.
            seriesInfoControl = (ISeriesInfoControlHost)Activator.CreateInstance(Assembly.Load(assembly).GetType(type), this, seriesBrowserControl);
        }

        private void InitWinFormsSeriesInfoControl()
        {
            seriesInfoControl = new SeriesInfoControlHostWinForms(this, seriesBrowserControl);
        }

        public Patient Patient
        {
            get
            {
                return this.patient;
            }
        }

        /// <summary>
        /// Builds a new array on each call, keeping the tiles' panel order.
        /// </summary>
        private ImageSeries[] KeySeries
        {
            get
            {
                List<ImageSeries> keySeries = new List<ImageSeries>();

                foreach (SeriesControl dsControl in this.SeriesControls)
                {
                    if (SeriesDbInfoHelper.IsKeySeries(dsControl.Series))
                    {
                        keySeries.Add(dsControl.Series);
                    }
                }

                return keySeries.ToArray();
            }
        }

        public SeriesControl[] SeriesControls
        {
            get
            {
                List<SeriesControl> dsc = new List<SeriesControl>();

                // Each child of seriesFlow is cast to SeriesControl, so the panel must hold only
                // tiles or this loop throws.
                foreach (SeriesControl w in this.seriesFlow.Controls)
                {
				    dsc.Add(w);
                }

                return dsc.ToArray();
            }
        }

		public SeriesControl AddSeries(ImageSeries imageSeries)
        {
            SeriesControl SeriesControl;

            // The tile is built from element 0 of the series. RemoveSeries later finds tiles by
            // comparing their Series with the series it is given.
            SeriesControl = new SeriesControl(imageSeries[0]);
            SeriesControl.ActiveChanged += control_ActiveChanged;
            
            SeriesControl.MouseClick += control_MouseClick;
            SeriesControl.MouseDoubleClick += control_MouseDoubleClick;

            this.seriesFlow.Controls.Add(SeriesControl);

            if (this.SeriesChanged != null)
                this.SeriesChanged(this, null);

            // Button states are recomputed after every change. For example, adding the first key
            // series enables the key-series button.
            this.button_ShowAllImages.Enabled = this.SeriesControls.Length > 0;
            this.button_ShowKeySeries.Enabled = this.KeySeries.Length > 0;

            return SeriesControl;
        }

        void control_MouseDoubleClick(object sender, MouseEventArgs e)
        {
			// A double click sends the tile's first series element to the "hard" action, and a
			// single click sends it to the ordinary one.
			this.seriesBrowserControl.PerformHardImageAction(((SeriesControl)sender).Series[0]);
        }


        void control_MouseClick (object sender, MouseEventArgs e)
		{
            this.seriesBrowserControl.PerformImageAction(((SeriesControl)sender).Series[0]);
        }

		/// <summary>
		/// Trace: tile A is active and B becomes active. The info panel switches to B, the flag is
		/// set, A.Active = false raises A's event, which returns early, then B is recorded as last
		/// selected.
		/// </summary>
		void control_ActiveChanged(object sender, EventArgs e)
        {
            if (__active_locked)
                return;

            SeriesControl dsControl = sender as SeriesControl;

            if (dsControl != null)
            {
                // Assigns only when the shown info actually differs, so re-activating the same
                // tile does not reset the panel.
                if (dsControl.Active)
                    if (this.seriesInfoControl.InfoEx != dsControl.Series.InfoEx)
                        this.seriesInfoControl.InfoEx =  dsControl.Series.InfoEx;
            }

            __active_locked = true;

            if (dsControl.Active)
            {
                if (s_LastSelectedControl != dsControl)
                {
                    if (s_LastSelectedControl != null)
                        s_LastSelectedControl.Active = false;
                }
            }

            s_LastSelectedControl = dsControl;
            __active_locked = false;
        }

        /// <summary>
        /// Returns true when no tile matches (nothing removed). Otherwise it returns whether any
        /// tiles remain, so false means the tab is now empty.
        /// </summary>
        public bool RemoveSeries(ImageSeries imageSeries, out SeriesControl rem_control)
        {
            if (this.seriesInfoControl.InfoEx == imageSeries.InfoEx)
                this.seriesInfoControl.InfoEx = null;

			rem_control = null;

            // Every tile is checked, and if several share the series, the last one wins.
            foreach (SeriesControl dsControl in this.seriesFlow.Controls)
            {
                if (dsControl.Series == imageSeries)
                    rem_control = dsControl;
            }


            if (rem_control == null)
                return true;

            // Handlers are detached before disposal so the disposed tile no longer calls into this
            // tab.
            rem_control.MouseClick -= control_MouseClick;
            rem_control.MouseDoubleClick -= control_MouseDoubleClick;
            rem_control.ActiveChanged -= control_ActiveChanged;

            this.seriesFlow.Controls.Remove(rem_control);

            // Clearing the shared reference stops a later activation from setting Active on a
            // disposed tile.
            if (s_LastSelectedControl == rem_control)
                s_LastSelectedControl = null;

            rem_control.Dispose();

            if (this.SeriesChanged != null)
                this.SeriesChanged(this, null);
            
            this.button_ShowAllImages.Enabled = this.SeriesControls.Length > 0;
            this.button_ShowKeySeries.Enabled = this.KeySeries.Length > 0;

            return this.seriesFlow.Controls.Count > 0;
        }

        public void button_ShowAllImages_Click(object sender, EventArgs e)
        {
            List<ImageSeries> seriesList = new List<ImageSeries>();

			// Sends every tile's series in panel order, the same array the Series property
			// returns.
			foreach(SeriesControl sc in this.SeriesControls)
				seriesList.Add(sc.Series);
		
			this.seriesBrowserControl.PerformSeriesAction(seriesList.ToArray() );
		}

        private void button_ShowKeySeries_Click(object sender, EventArgs e)
        {
			this.seriesBrowserControl.PerformSeriesAction(this.KeySeries);
		}

        #region ISeriesTabPage Members

        public event EventHandler SeriesChanged;

        public ImageSeries[] Series
        {
            get
            {
                return this.SeriesControls.OfType<SeriesControl>().Select(w => w.Series).ToArray();
            }
        }

        #endregion ISeriesTabPage Members

        #region ISeriesCollectionAccess Members

        /// <summary>
        /// The getter gives the current panel order, and the setter rebuilds the panel in the order
        /// of the given array.
        /// </summary>
        ImageSeries[] ISeriesCollectionAccess.Series
        {
            get { return this.Series; }
            set
            {
                ResortSeriesControls(value);
            }
        }

        private void ResortSeriesControls(ImageSeries[] imageseries)
        {
            // Keys are the tiles' series, so two tiles with the same series make ToDictionary
            // throw. A series in the array with no tile makes the lookup below throw.
            var vals = this.seriesFlow.Controls.OfType<SeriesControl>().ToDictionary(w => w.Series);

            foreach (var psc in vals)
            {
                this.seriesFlow.Controls.Remove(psc.Value);
            }
            // Re-adding in array order sets the flow order. For example, tiles A,B,C with the
            // array C,A,B give C,A,B. A tile whose series is absent from the array stays out of
            // the panel.
            foreach (ImageSeries dt in imageseries)
            {
                this.seriesFlow.Controls.Add(vals[dt]);
            }
        }

        #endregion ISeriesCollectionAccess Members

        /// <summary>
        /// Field initializers run before the constructor body, so this menu already exists when the
        /// constructor attaches it to button_Sort and adds its item.
        /// </summary>
        private readonly ContextMenuStrip sortMenuStrip = new ContextMenuStrip();
        private readonly CommandCollection customCommandsCollection = new CommandCollection("Custom");

        public CommandCollection CustomCommandsCollection
        {
            get { return this.customCommandsCollection; }
        }
        
    }
}
