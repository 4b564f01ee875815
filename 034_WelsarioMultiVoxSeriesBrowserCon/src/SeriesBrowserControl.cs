/*
 * Sorts the image series of the shared ImageSeriesList into tab pages of TypeTab, each page
 * holding one PatientTab. Which tab a series lands in depends on the PatientExamTabStyle setting:
 * tabs are keyed by patient and exam, by patient, by patient and modality, or by modality alone.
 * Series with no Information, and lookups with a null patient, go to the unsorted tab. Added and
 * removed series and changed series info all go through GetTab, which finds or creates the owning
 * tab; a tab page is dropped when RemoveSeries reports false. Series whose Guids are in a locked
 * blacklist are kept out. Changing the style rebuilds every tab by replaying removal and then
 * addition for each series.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using Welsario.Framework;
using Welsario.Imaging;
using Welsario.Dicom.Lib;

using Welsario.MultiVox.Base;
using Welsario.MultiVox.Info;
using Welsario.MultiVox.Configuration;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.SeriesBrowserControl
{
	public partial class SeriesBrowserControl 
        : UserControl, ISeriesBrowserControl
	{
        /// <summary>
        /// Ticks every 500 ms once started by a current-exam change. Each tick tries to select the
        /// tab for MultiVoxInstance.CurrentExamGuid, and the timer stops when that tab is selected.
        /// </summary>
        private System.Windows.Forms.Timer currentExamTimer;

        public TabControl TypeTab;
        public TabPage unsortedTab;

        private IMiscController miscController;

        /// <summary>
        /// Set while the Petse setter rebuilds the tabs, so Default_SeriesAdded posts no automatic
        /// tab switch for each replayed series.
        /// </summary>
        private bool supressTabChange = false;

        /// <summary>
        /// Guids of series kept out of the browser, locked on itself. Default_SeriesRemoved deletes
        /// entries, which is why the Petse setter snapshots the list and restores it around its
        /// replay.
        /// </summary>
        private List<Guid> blackSeriesList = new List<Guid>();

        private UISettings.PatientExamTabStyleEnum petse;
        private UISettings.PatientExamTabStyleEnum Petse
        {
            get { return petse; }
            set
            {
                // Selecting the unsorted tab first keeps the selection off pages that are about to
                // be removed.
                supressTabChange = true;
                this.SelectTab(null, null, null);
                List<Guid> blackSnapshot;
                lock (blackSeriesList)
                {
                    blackSnapshot = new List<Guid>(blackSeriesList);
                }
                // Removal runs while petse still holds the old style, so GetTab matches the tabs
                // that were built under that style.
                foreach (ImageSeries imageSeries in ImageSeriesList.Default)
                {
                    Default_SeriesRemoved(this, new SeriesEventArgs(imageSeries));
                }
                // Puts back the blacklist entries that the removal replay deleted, skipping any
                // that are still present.
                lock (blackSeriesList)
                {
                    foreach (Guid blackGuid in blackSnapshot)
                    {
                        if (!blackSeriesList.Contains(blackGuid))
                        {
                            blackSeriesList.Add(blackGuid);
                        }
                    }
                }
                // Only after this assignment does GetTab match and create tabs under the new
                // style.
                petse = value;
                foreach (ImageSeries imageSeries in ImageSeriesList.Default)
                {
                    Default_SeriesAdded(this, new SeriesEventArgs(imageSeries));
                }
                supressTabChange = false;
                // PatientTabs[0] is the unsorted tab, the first page added to TypeTab, so index 1
                // is the first sorted tab. With only the unsorted tab present, the selection stays
                // where it is.
                if (PatientTabs.Length > 1)
                    this.SelectTab(PatientTabs[1].Patient, PatientTabs[1].Exam, PatientTabs[1].Modality);
            }
        }

        /// <summary>
        /// Read only by Default_SeriesAdded, which switches to a new series' tab automatically only
        /// while this is 0.
        /// </summary>
        private int index;
        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        /// <summary>
        /// Page waiting for a deferred automatic selection. Several adds before the posted delegate
        /// runs overwrite it, so the last series' page wins, and later posts find null and do
        /// nothing.
        /// </summary>
        private TabPage __seriesAddedTabPage;

        public IMiscController MiscController
        {
            get { return miscController; }
            set { miscController = value; }
        }

        /// <summary>
        /// InitializeComponent has to run before InitUnsortedTab because it creates unsortedTab.
        /// The handlers subscribed to shared events here are unsubscribed in
        /// SeriesBrowserControl_Disposed.
        /// </summary>
        public SeriesBrowserControl()
		{
            currentExamTimer = new System.Windows.Forms.Timer();
            currentExamTimer.Interval = 500;
            currentExamTimer.Tick += new EventHandler(currentExamTimer_Tick);
            InitializeComponent();
            InitUnsortedTab();
            MultiVoxInstance.CurrentExamGuidChanged += new EventHandler(MultiVoxInstance_CurrentExamGuidChanged);
			ImageSeriesList.Default.SeriesAdded += new EventHandler<SeriesEventArgs>(Default_SeriesAdded);
            ImageSeriesList.Default.SeriesRemoved += new EventHandler<SeriesEventArgs>(Default_SeriesRemoved);
            SerializableSettings<UISettings>.Instance.PatientExamTabStyleChanged += new EventHandler(Instance_PatientExamTabStyleChanged);
            // Sets the field rather than the Petse property, so construction does not trigger a
            // rebuild.
            petse = SerializableSettings<UISettings>.Instance.PatientExamTabStyle;
            this.Disposed += new EventHandler(SeriesBrowserControl_Disposed);
		}

        /// <summary>
        /// Unsubscribing with new delegate instances works because delegates compare equal when
        /// their target and method match.
        /// </summary>
        private void SeriesBrowserControl_Disposed(object sender, EventArgs e)
        {
            ImageSeriesList.Default.SeriesAdded -= new EventHandler<SeriesEventArgs>(Default_SeriesAdded);
            ImageSeriesList.Default.SeriesRemoved -= new EventHandler<SeriesEventArgs>(Default_SeriesRemoved);
            MultiVoxInstance.CurrentExamGuidChanged -= new EventHandler(MultiVoxInstance_CurrentExamGuidChanged);
            SerializableSettings<UISettings>.Instance.PatientExamTabStyleChanged -= new EventHandler(Instance_PatientExamTabStyleChanged);
            foreach (ImageSeries imageSeries in ImageSeriesList.Default)
            {
                imageSeries.InfoExChanged -= new EventHandler(Series_InfoExChanged);
            }
            currentExamTimer.Stop();
            currentExamTimer.Dispose();
        }

        private void Instance_PatientExamTabStyleChanged(object sender, EventArgs e)
        {
            Petse = SerializableSettings<UISettings>.Instance.PatientExamTabStyle;
        }

        /// <summary>
        /// If the selected tab's exam is the current exam, the timer stops. Otherwise, with a
        /// non-empty current exam, the first tab whose exam matches is selected and the timer
        /// stops. If no tab matches yet, the timer keeps ticking and retries until series for that
        /// exam arrive.
        /// </summary>
        private void currentExamTimer_Tick(object sender, EventArgs e)
        {
            if (SelectedTab != null &&
                SelectedTab.Exam != null &&
                SelectedTab.Exam.Guid == MultiVoxInstance.CurrentExamGuid)
            {
                currentExamTimer.Stop();
            }
            else if (SelectedTab == null ||
                     SelectedTab.Exam == null ||
                     SelectedTab.Exam.Guid != MultiVoxInstance.CurrentExamGuid)
            {
                if (MultiVoxInstance.CurrentExamGuid != Guid.Empty)
                {
                    foreach (ISeriesTabPage sTabPage in SeriesTabs)
                    {
                        if (sTabPage.Exam != null &&
                            sTabPage.Exam.Guid == MultiVoxInstance.CurrentExamGuid)
                        {
                            this.SelectTab(sTabPage.Patient, sTabPage.Exam, sTabPage.Modality);
                            currentExamTimer.Stop();
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The event can be raised on another thread, so starting the timer is posted to the main
        /// context.
        /// </summary>
        private void MultiVoxInstance_CurrentExamGuidChanged(object sender, EventArgs e)
        {
            MultiVoxInstance.MainContext.Post(delegate(object sender1)
            {
                currentExamTimer.Start();
            }, null);
        }

		/// <summary>
		/// Series of every PatientTab placed directly on the selected page, in control order.
		/// </summary>
		public ImageSeries[] ActivePageSeries
		{
			get
			{
				List<ImageSeries> allSeries = new List<ImageSeries>();
				foreach (Control ctr in TypeTab.SelectedTab.Controls)
				{
					if (ctr is PatientTab)
					{
						foreach (SeriesControl seriesCtr in ((PatientTab)ctr).SeriesControls)
						{
							allSeries.Add(seriesCtr.Series);
						}
					}
				}
				return allSeries.ToArray();
			}
		}

		/// <summary>
		/// One entry per page holding a PatientTab, in page order; the first match per page is
		/// used.
		/// </summary>
		public PatientTab[] PatientTabs
		{
			get
			{
				List<PatientTab> allPatientTabs = new List<PatientTab>();
				foreach (TabPage tPage in TypeTab.TabPages)
				{
                    PatientTab pt = tPage.Controls.OfType<PatientTab>().FirstOrDefault();
                    if (pt != null)
                    {
                        allPatientTabs.Add(pt);
                    }
				}
				return allPatientTabs.ToArray();
			}
		}

        private void InitUnsortedTab()
        {
            unsortedTab.Controls.Add(new PatientTab(null, null, null, this));
        }

		/// <summary>
		/// Returns the last page whose controls contain the tab, or null if no page does.
		/// </summary>
		public TabPage GetTabPage(PatientTab tab)
		{
			TabPage retTabPage = null;

			foreach (TabPage tPage in TypeTab.TabPages)
			{
				if (tPage.Controls.Contains(tab))
				{
					retTabPage = tPage;
				}
			}
			return retTabPage;
		}

		/// <summary>
		/// A null patient always returns the unsorted tab's PatientTab, ignoring exam and modality.
		/// Otherwise the first tab matching under petse is returned. For example, under PatientTab
		/// style two exams of one patient share a tab, while under PatientExamTab style they get
		/// separate tabs. With no match, a new page is appended and SeriesTabsChanged is raised.
		/// </summary>
		public PatientTab GetTab(Patient patient, Exam exam, string modality)
		{
			if (patient == null)
			{
                return ((PatientTab)unsortedTab.Controls[0]);
			}

			// The loop also visits the unsorted tab, whose PatientTab was created with a null
			// patient, exam and modality.
			foreach (PatientTab pTab in PatientTabs)
			{
                switch (petse)
                {
                    case UISettings.PatientExamTabStyleEnum.PatientExamTab:
                        // A null exam here throws a NullReferenceException from exam.Equals; a
                        // null modality does the same in the modality cases.
                        if (patient.Equals(pTab.Patient) && exam.Equals(pTab.Exam))
                        {
                            return pTab;
                        }
                        break;
                    case UISettings.PatientExamTabStyleEnum.PatientTab:
                        if (patient.Equals(pTab.Patient))
                        {
                            return pTab;
                        }
                        break;
                    case UISettings.PatientExamTabStyleEnum.PatientModalityTab:
                        if (patient.Equals(pTab.Patient) && modality.Equals(pTab.Modality))
                        {
                            return pTab;
                        }
                        break;
                    case UISettings.PatientExamTabStyleEnum.ModalityTab:
                        if (modality.Equals(pTab.Modality))
                        {
                            return pTab;
                        }
                        break;
                    default:
                        throw new ArgumentException("Unknown type "+petse.ToString());
                }
			}

            TabPage tPage;
            // Caption of the new page; under PatientExamTab style it is the patient's short name,
            // a slash, and the exam date in short date form.
            switch (petse)
            {
                case UISettings.PatientExamTabStyleEnum.PatientExamTab:
                    tPage = new TabPage(string.Format("{0} / {1}", patient.ShortName, exam.Time.ToShortDateString()));
                    break;
                case UISettings.PatientExamTabStyleEnum.PatientTab:
                    tPage = new TabPage(string.Format("{0}", patient.ShortName));
                    break;
                case UISettings.PatientExamTabStyleEnum.PatientModalityTab:
                    tPage = new TabPage(string.Format("{0} / {1}", patient.ShortName, modality));
                    break;
                case UISettings.PatientExamTabStyleEnum.ModalityTab:
                    tPage = new TabPage(string.Format("{0}", modality));
                    break;
                default:
                    throw new ArgumentException("Unknown type "+petse.ToString());
            }
            TypeTab.TabPages.Add(tPage);

            PatientTab ret = new PatientTab(patient, exam, modality, this);
            tPage.Controls.Add(ret);
            // Raised only after the PatientTab is on the page, so handlers already see it in
            // SeriesTabs.
            if (SeriesTabsChanged != null)
            {
                SeriesTabsChanged(this, EventArgs.Empty);
            }

            return ret;
		}

        /// <summary>
        /// A non-null series activates its matching SeriesControl and selects that control's page,
        /// leaving other controls unchanged. A null series deactivates every SeriesControl.
        /// </summary>
        public void ActivateSeries(ImageSeries series)
		{
			foreach (PatientTab pTab in PatientTabs)
			{
				foreach (SeriesControl BC in pTab.SeriesControls)
				{
					if (BC.Series == series || series == null)
					{
						if (series != null)
						{
							TabPage newTabPage = GetTabPage(pTab);
							if (newTabPage != TypeTab.SelectedTab)
							{
								TypeTab.SelectedTab = newTabPage;
							}
						}
						BC.Active = series != null;
					}
				}
			}
		}

        #region Events

        /// <summary>
        /// Fired when series has been activated (usually when user clicks somewhere).
        /// </summary>
        public event EventHandler<SeriesEventArgs> SeriesActivate;

        /// <summary>
        /// Use this method to add series to black list, to prevent appearing in browser
        /// </summary>
        /// <param name="seriesGuid"></param>
        public void AddToBlackSeriesList(Guid seriesGuid)
        {
            // Duplicates are not checked. Each removal event deletes only one occurrence, so a
            // Guid added twice stays listed after one removal.
            lock (blackSeriesList)
            {
                blackSeriesList.Add(seriesGuid);
            }
        }

        /// <summary>
        /// Looks up the owner through GetTab with the same key used when adding. That lookup
        /// creates a fresh tab if none matches, for instance after the series' info changed without
        /// a re-home.
        /// </summary>
        void Default_SeriesRemoved(object sender, Welsario.Imaging.SeriesEventArgs e)
        {
            PatientTab owner = null;
            SeriesControl sc;
            lock (blackSeriesList)
            {
                if (blackSeriesList.Contains(e.Series.Guid))
                {
                    blackSeriesList.Remove(e.Series.Guid);
                }
            }
            // Series without Information go to the unsorted tab.
            if (e.Series.InfoEx is Information)
            {
                Information info = (e.Series.InfoEx as Information);

                owner = GetTab(info.Patient, info.Exam, info.Modality);
            }
            else
            {
                owner = GetTab(null, null, null);
            }

            if (!owner.RemoveSeries(e.Series, out sc))
            {
                TabPage tPage = GetTabPage(owner);
                // The unsorted page is never removed, even when RemoveSeries returns false for it.
                if (tPage != unsortedTab)
                {
                    // The position is captured before removal. For example, removing page 2 of 4
                    // lets the posted delegate select the page that slid into index 2. Removing
                    // page 3 of 4 leaves 3 pages, so 3 ≥ 3 and index 2 is selected.
                    int index = this.TypeTab.TabPages.IndexOf(tPage);
                    TypeTab.TabPages.Remove(tPage);
                    // Posting defers the reselection until the current event handling finishes and
                    // the TabControl has settled after the removal.
                    SynchronizationContext.Current.Post(delegate(object state)
                    {
                        if (index < TypeTab.TabPages.Count)
                        {
                            TypeTab.SelectedIndex = index;
                        }
                        else if (TypeTab.TabPages.Count > 0)
                        {
                            TypeTab.SelectedIndex = TypeTab.TabPages.Count - 1;
                        }
                    }, null);
                    if (SeriesTabsChanged != null)
                    {
                        SeriesTabsChanged(this, EventArgs.Empty);
                    }
                }
            }
            // Handlers are detached only when RemoveSeries handed back a control.
            if (sc != null)
            {
                sc.ActiveChanged -= new EventHandler(seriesControl_ActiveChanged);
                e.Series.InfoExChanged -= new EventHandler(Series_InfoExChanged);
            }
        }

		void Default_SeriesAdded(object sender, Welsario.Imaging.SeriesEventArgs e)
		{
			PatientTab owner;
            // A blacklisted series is skipped entirely: it gets no control and no InfoExChanged or
            // ActiveChanged handler.
            lock (blackSeriesList)
            {
                if (blackSeriesList.Contains(e.Series.Guid))
                {
                    return;
                }
            }

            owner = null;
			if (e.Series.InfoEx is Information)
			{
				Information info = (e.Series.InfoEx as Information);
				
				owner = GetTab(info.Patient, info.Exam, info.Modality);
			} 
			else
			{
                owner = GetTab(null, null, null);
			}
			
			SeriesControl sc = owner.AddSeries(e.Series);
			e.Series.InfoExChanged += new EventHandler(Series_InfoExChanged);
			sc.ActiveChanged += new EventHandler(seriesControl_ActiveChanged);
			// The automatic switch happens only while the user is on the unsorted tab, outside a
			// rebuild, and while Index is 0.
			if (
                TypeTab.SelectedTab == unsortedTab && 
                !supressTabChange && 
                Index == 0)
			{
                __seriesAddedTabPage = GetTabPage(owner);
                SynchronizationContext.Current.Post(delegate(object state)
                {
                    if (__seriesAddedTabPage != null)
                    {
                        TypeTab.SelectedTab = __seriesAddedTabPage;
                        __seriesAddedTabPage = null;
                    }
                }, null);
			}
		}

		/// <summary>
		/// Activation forwards the control's series. Deactivation raises SeriesActivate with null
		/// only when no SeriesControl in any tab is still active.
		/// </summary>
		void seriesControl_ActiveChanged(object sender, EventArgs e)
		{
			if (SeriesActivate != null)
			{
				if (((SeriesControl)sender).Active)
				{
					SeriesActivate(this, new SeriesEventArgs(((SeriesControl)sender).Series));
				}
				else
				{
					foreach (PatientTab pTab in PatientTabs)
					{
						foreach (SeriesControl sc in pTab.SeriesControls)
						{
							if (sc.Active)
							{
								return;
							}
						}
					}
					SeriesActivate(this, new SeriesEventArgs(null));
				}
			}
		}
        
		/// <summary>
		/// Moves a series whose info changed to the tab matching its new info. The work is posted
		/// to the main context with the series as state. It finds the current owner by scanning
		/// every tab, removes the control (dropping the page if RemoveSeries returns false and it
		/// is not the unsorted tab), adds the series under GetTab's new key, then selects and
		/// activates it.
		/// </summary>
		void Series_InfoExChanged(object s, EventArgs e)
		{
            MultiVoxInstance.MainContext.Post(delegate(object sender)
            {
                ImageSeries series = sender as ImageSeries;
                if (series != null)
                {
                    PatientTab owner = null;
                    foreach (PatientTab pTab in PatientTabs)
                    {
                        foreach (SeriesControl sc in pTab.SeriesControls)
                        {
                            if (sc.Series == series)
                            {
                                owner = pTab;
                            }
                        }
                    }
                    if (owner != null)
                    {
                        SeriesControl sc;
                        if (!owner.RemoveSeries(series, out sc))
                        {
                            TabPage tPage = GetTabPage(owner);
                            if (tPage != unsortedTab)
                            {
                                TypeTab.TabPages.Remove(tPage);
                                if (SeriesTabsChanged != null)
                                {
                                    SeriesTabsChanged(this, EventArgs.Empty);
                                }
                            }
                        }
                        sc.ActiveChanged -= new EventHandler(seriesControl_ActiveChanged);
                    }

                    PatientTab oTab = null;
                    if (series.InfoEx is Information)
                    {
                        Information info = (series.InfoEx as Information);

                        oTab = GetTab(info.Patient, info.Exam, info.Modality);
                    }
                    else
                    {
                        oTab = GetTab(null, null, null);
                    }

                    // Only ActiveChanged is re-attached; the InfoExChanged subscription from the
                    // original add stays in place.
                    oTab.AddSeries(series).ActiveChanged += new EventHandler(seriesControl_ActiveChanged);
                    TypeTab.SelectedTab = GetTabPage(oTab);
                    this.ActivateSeries(series);
                }
            }, s);            
        }

        /// <summary>
        /// A null patient selects the unsorted tab; for other keys GetTab may create the tab before
        /// it is selected.
        /// </summary>
        public void SelectTab(Patient patient, Exam exam, string modality)
        {
            this.TypeTab.SelectedTab = GetTabPage(GetTab(patient, exam, modality));
        }

        #endregion

        #region Events

        public event ImagePerform ImagePerformedAction;
        public event ImagePerform ImageHardPerformedAction;
        public event SeriesPerform SeriesPerformedAction;

        
        /// <summary>
        /// Raise the event only when there are subscribers; otherwise these calls do nothing.
        /// </summary>
        internal void PerformImageAction(Image image)
        {
            if (ImagePerformedAction != null)
            {
                ImagePerformedAction(this, image);
            }
        }
        internal void PerformHardImageAction(Image image)
        {
            if (ImageHardPerformedAction != null)
            {
                ImageHardPerformedAction(this, image);
            }
        }

        public void PerformSeriesAction(ImageSeries[] imageSeries)
        {
            if (SeriesPerformedAction != null)
            {
                SeriesPerformedAction(this, imageSeries);
            }
        }
        #endregion

        #region ISeriesBrowserControl Members

        /// <summary>
        /// Same order as PatientTabs, so the unsorted tab comes first.
        /// </summary>
        public ISeriesTabPage[] SeriesTabs
        {
            get 
            {
                List<ISeriesTabPage> ret = new List<ISeriesTabPage>();
                foreach (PatientTab tab in this.PatientTabs)
                {
                    ret.Add(tab);
                }
                return ret.ToArray();
            }            
        }

        public event EventHandler SeriesTabsChanged;

        /// <summary>
        /// Returns the first PatientTab on the selected page, or null if that page has none.
        /// </summary>
        public ISeriesTabPage SelectedTab
        {
            get 
            {
                foreach (Control ctr in this.TypeTab.SelectedTab.Controls)
                {
                    if (ctr is PatientTab)
                    {
                        return (ctr as PatientTab);
                    }
                }
                return null;
            }
        }

        #endregion

        public event EventHandler SelectedTabChanged;

        /// <summary>
        /// Handlers receive null EventArgs and must not dereference them.
        /// </summary>
        private void TypeTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedTabChanged != null)
            {
                SelectedTabChanged(this, null);
            }
        }
	}
}
