/*
 * Binds the image windows of a multi-sheet viewer into display groups and routes series browser,
 * series list and window events into them. The GroupController base registers windows,
 * RegisterWindow records each window's sheet view, and UpdateGroups rebuilds the group list for
 * the current group mode: one group for all windows, one per layout row, one per sheet, or one per
 * run of sheets taken from a custom combination. With auto display active, image and series
 * actions add series to a chosen group and scroll it to a frame; otherwise frames go straight into
 * windows in sheet order. The UserControl getter creates autoDisplayControl, and it must run
 * before any member that reads group mode or toggles. While groups are rebuilt,
 * __series_change_lock is set, and GetLockFlags reports it to other controllers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;

using Welsario.Imaging;
using Welsario.Imaging.Base;
using Welsario.Imaging.Base.Extensions;
using Welsario.Imaging.Windows;

using Welsario.MultiVox.Base;
using Welsario.MultiVox.Configuration;
using Welsario.Windows.Controls;
using Welsario.Framework;
using Welsario.MultiVox.Dialogs;
using Welsario.Windows.Forms;

using Welsario.Dicom.Services;

using Image = Welsario.Imaging.Image;
using FilmElement = Welsario.MultiVox.Base.FilmElement;

namespace Welsario.MultiVox.BaseControllers
{
    /// <summary>
    /// Group mode is read from two places: autoDisplayControl.GroupMode drives group lookup and
    /// regrouping, and SerializableSettings&lt;AutoDisplaySettings&gt;.Instance.GroupMode drives
    /// posting and refresh decisions. The settings object is reached through a static property, so
    /// every instance reads the same values.
    /// </summary>
    public class AutoDisplayController : GroupController<IImageSeriesContainer>
    {
        /// <summary>
        /// Browsers registered through AddSeriesBrowserControl. It is used to sync tabs between
        /// browsers that post into the same group and to refresh every browser's group when ExamTab
        /// mode is switched on.
        /// </summary>
        private List<ISeriesBrowserControl> seriesBrowserControlList = new List<ISeriesBrowserControl>();

        /// <summary>
        /// The tab each browser had selected at its last SelectedTabChanged. It lets the handler
        /// detach SeriesChanged from the old tab before attaching it to the new one, and lets
        /// SeriesBrowserSelectedTab_SeriesChanged map a changed tab back to its browser.
        /// </summary>
        private Dictionary<ISeriesBrowserControl, ISeriesTabPage> selectedTabsDict = new Dictionary<ISeriesBrowserControl, ISeriesTabPage>();

        /// <summary>
        /// Keyed by browser index, this holds the last exam modality seen when a tab was selected.
        /// A layout switch on tab change happens only when the new modality differs from this
        /// entry, unless ForceLayoutSwitch is set. It is cleared whenever the settings group mode
        /// changes.
        /// </summary>
        private Dictionary<int, string> __lastModalityDict = new Dictionary<int, string>();

        private SeriesShowControl m_SeriesShowControl;
        public SeriesShowControl SeriesShowControl
        {

            get { return m_SeriesShowControl; }
            set { m_SeriesShowControl = value; }
        }

        /// <summary>
        /// Runs once, before the class is first used, and registers the layout settings tab with
        /// the parameters dialog for every instance.
        /// </summary>
        static AutoDisplayController()
        {
            Welsario.Windows.Forms.ParamsDialog.Add<LayoutSettingsTab>();
        }
        /// <summary>
        /// Each constructor call appends the new controller here.
        /// </summary>
        internal static List<AutoDisplayController> s_Instances = new List<AutoDisplayController>();

        /// <summary>
        /// Lock flags this controller reads from the other controllers of a window.
        /// </summary>
        public static class EControllerLock
        {
            /// <summary>
            /// Another controller changes window/level, so the wheel must not scroll the group.
            /// </summary>
            public const ControllerLockType WindowLevel = ControllerLockType.Lut;
        }

        /// <summary>
        /// Created lazily by the UserControl getter. The pass-through properties and events below,
        /// MenuItems, UpdateGroups and the group lookups all dereference it, so they throw
        /// NullReferenceException until UserControl has been read once.
        /// </summary>
        private AutoDisplayControl autoDisplayControl;

        /// <summary>
        /// Groups are created with groups.Count as their GroupIndex, and surplus groups are
        /// disposed and cut from the tail. So a group's GroupIndex equals its position here, which
        /// Groups[sheetIndex] and groups[i] lookups rely on.
        /// </summary>
        private List<AutoDisplayGroup> groups = new List<AutoDisplayGroup>();
        /// <summary>
        /// One entry per distinct sheet view, added in RegisterWindow. It is read through Sheets,
        /// which sorts it by SheetIndex first.
        /// </summary>
        private List<ISheetView> m_Sheets = new List<ISheetView>();
        /// <summary>
        /// These three flags are read live from autoDisplayControl on each access, not cached here.
        /// </summary>
        public bool AutoEraseEnabled { get {return autoDisplayControl.AutoEraseEnabled;} }
        public bool BySheetGroupEnabled { get { return autoDisplayControl.BySheetsGroupEnabled; } }
        public bool ByOtherGroupEnabled { get { return autoDisplayControl.ByOtherGroupEnabled; } }

        /// <summary>
        /// Subscriptions go straight to autoDisplayControl's own events, so the handler is attached
        /// to the control, and the control must already exist when a handler is added or removed.
        /// </summary>
        public event EnabledChanged AutoEraseEnabledChanged { add { autoDisplayControl.AutoEraseEnabledChanged += value; } remove { autoDisplayControl.AutoEraseEnabledChanged -= value; } }
        public event EnabledChanged BySheetGroupEnabledChanged { add { autoDisplayControl.BySheetsGroupEnabledChanged += value; } remove { autoDisplayControl.BySheetsGroupEnabledChanged -= value; } }
        public event EnabledChanged ByOtherGroupEnabledChanged { add { autoDisplayControl.ByOtherGroupEnabledChanged += value; } remove { autoDisplayControl.ByOtherGroupEnabledChanged -= value; } }

        /// <summary>
        /// Returns autoDisplayControl's arrays directly, without copying them here.
        /// </summary>
        public int[][] ByOtherCombinations { get { return autoDisplayControl.ByOtherCombinations; } }
        public event EventHandler ByOtherCombinationsChanged { add { autoDisplayControl.ByOtherCombinationsChanged += value; } remove { autoDisplayControl.ByOtherCombinationsChanged -= value; } }

        /// <summary>
        /// Orders windows by a page-wide position: the window's Index plus the window counts of
        /// every registered sheet with a lower SheetIndex. For example, with two sheets of 4
        /// windows each, Index 2 on sheet 1 sorts with key 6, after Index 3 on sheet 0 with key 3.
        /// A window whose parent is not a sheet view keeps its bare Index. The sort is applied to
        /// WindowList itself, so the base list keeps this order afterwards.
        /// </summary>
        private IImageSeriesContainer[] SortedWindows
        {
            get
            {
                WindowList.Sort(delegate(IImageSeriesContainer wnd1, IImageSeriesContainer wnd2)
                {
                    int index1 = wnd1.Index;
                    int index2 = wnd2.Index;
                    if (wnd1.Parent is ISheetView)
                    {
                        ISheetView sheet1 = wnd1.Parent as ISheetView;
                        foreach (ISheetView sheet in Sheets)
                        {
                            if (sheet.SheetIndex < sheet1.SheetIndex)
                            {
                                index1 += sheet.Windows.Length;
                            }
                        }
                    }
                    if (wnd2.Parent is ISheetView)
                    {
                        ISheetView sheet2 = wnd2.Parent as ISheetView;
                        foreach (ISheetView sheet in Sheets)
                        {
                            if (sheet.SheetIndex < sheet2.SheetIndex)
                            {
                                index2 += sheet.Windows.Length;
                            }
                        }
                    }
                    return index1.CompareTo(index2);
                });
                // Returns a separate array, so callers can iterate while handlers change
                // WindowList.
                return WindowList.ToArray();
            }
        }

        /// <summary>
        /// Handles a thumbnail click on the sheet at mainSplit.Index. In auto mode it acts only if
        /// the image is one of the frames of that sheet's group. It scrolls the group to the page
        /// holding the frame and moves the active border to the windows showing it. Outside auto
        /// mode the sheet is switched to 1x1, and each of its thumbnail windows is given the image.
        /// </summary>
        public void Mode_FrameThumbnailAction(IMainSplitLayout mainSplit, Image image)
        {
            int sheetIndex = mainSplit.Index;
            if (SerializableSettings<AutoDisplaySettings>.Instance.AutoDisplayActive)
            {
                AutoDisplayGroup group = GetGroupFromSheetIndex(sheetIndex);
                if ((group != null) && (Array.IndexOf(group.Frames, image) >= 0))
                {
                    foreach (IImageSeriesContainer window in group.Windows)
                    {
                        // Before scrolling, active borders are cleared on the group's
                        // non-thumbnail windows; thumbnail windows keep their flag until the pass
                        // after the scroll.
                        if ((window is IActiveBorderContainer) && (window.SheetMode != SheetWindowMode.Thumbnails))
                        {
                            ((IActiveBorderContainer)window).Active = false;
                        }
                    }

                    ISheetView currentSheet = null;
                    // mainSplit.Index is used as a position in the SheetIndex-sorted Sheets array.
                    // The guard passes a null sheet to ScrollToFramePage when fewer sheets are
                    // registered.
                    if (Sheets.Length > mainSplit.Index)
                    {
                        currentSheet = Sheets[mainSplit.Index];
                    }
                    group.ScrollToFramePage(image, currentSheet);
                    // After the scroll, every bordered window in the group, thumbnails included,
                    // is active exactly when it now shows the clicked image.
                    foreach (IImageSeriesContainer window in group.Windows)
                    {
                        if (window is IActiveBorderContainer)
                        {
                            ((IActiveBorderContainer)window).Active = window.Frame == image;
                        }
                    }
                }
            }
            else
            {
                // Here sheetIndex is used as a position in Sheets without a bounds check, so it
                // must be below the number of registered sheets.
                Sheets[sheetIndex].SheetLayout = SheetLayout.Layout1x1;
                foreach (IImageSeriesContainer window in Sheets[sheetIndex].Windows)
                {
                    if (window.SheetMode == SheetWindowMode.Thumbnails)
                    {
                        window.Frame = image;
                    }
                }
            }
        }

        /// <summary>
        /// Registers a browser and subscribes the five handlers below. A browser that is already
        /// registered raises InvalidOperationException, so each browser's handlers are attached
        /// only once.
        /// </summary>
        public void AddSeriesBrowserControl(ISeriesBrowserControl control)
        {
            if (seriesBrowserControlList.Contains(control))
            {
                throw new InvalidOperationException();
            }
            seriesBrowserControlList.Add(control);
            control.ImagePerformedAction += new ImagePerform(seriesBrowserController_ImagePerformedAction);
            control.ImageHardPerformedAction += new ImagePerform(control_ImageHardPerformedAction);
            control.SeriesPerformedAction += new SeriesPerform(control_SeriesPerformedAction);
            control.SelectedTabChanged += new EventHandler(control_SelectedTabChanged);
            control.SeriesTabsChanged += new EventHandler(control_SeriesTabsChanged);
        }

        /// <summary>
        /// Re-subscribes page_SeriesChanged on every current tab. The removal first stops a tab
        /// that was already subscribed from getting a second subscription, because a new delegate
        /// to the same instance method compares equal to the one added earlier.
        /// </summary>
        void control_SeriesTabsChanged(object sender, EventArgs e)
        {
            ISeriesBrowserControl browser = (ISeriesBrowserControl)sender;
            foreach (ISeriesTabPage page in browser.SeriesTabs)
            {
                page.SeriesChanged -= new EventHandler(page_SeriesChanged);
            }
            foreach (ISeriesTabPage page in browser.SeriesTabs)
            {
                page.SeriesChanged += new EventHandler(page_SeriesChanged);
            }
        }

        void page_SeriesChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// In auto mode, for any group mode but Row, an image whose series has a modality may
        /// switch the layout of sheets tied to the browser. In Sheet and ExamTab modes these are
        /// the sheet whose index equals the browser index; in Custom mode, the sheets of the
        /// browser's group; in other modes, every sheet. Once a matching LayoutModality entry
        /// differs from a sheet's size, it is applied, the image action is posted, and the handler
        /// returns. So at most one sheet is switched per call, and nothing more happens here when
        /// no sheet needs a new layout.
        /// </summary>
        void control_ImageHardPerformedAction(ISeriesBrowserControl browser, Image image)
        {
            if (SerializableSettings<AutoDisplaySettings>.Instance.AutoDisplayActive)
            {
                if (SerializableSettings<AutoDisplaySettings>.Instance.GroupMode == GroupMode.Row)
                {
                    return;
                }
                if ((image != null) && (image.Series.InfoEx != null) && !string.IsNullOrEmpty(image.Series.InfoEx.Modality))
                {
                    foreach (ISheetView sheet in Sheets)
                    {
                        if ((autoDisplayControl.GroupMode == GroupMode.Sheet) || (autoDisplayControl.GroupMode == GroupMode.ExamTab))
                        {
                            if (sheet.SheetIndex != browser.Index)
                                continue;
                        }
                        if (autoDisplayControl.GroupMode == GroupMode.Custom)
                        {
                            if (Array.Find<ISheetView>(GetGroupFromSheetIndex(sheet.SheetIndex).Sheets, delegate(ISheetView v) { return v.SheetIndex == browser.Index; }) == null)
                                continue;
                        }

                        // Entries whose size already equals the sheet's layout are skipped, so a
                        // later entry for the same modality can still be applied to that sheet.
                        string modality = image.Series.InfoEx.Modality;
                        foreach (AutoDisplaySettings.LayoutModality layoutModality in SerializableSettings<AutoDisplaySettings>.Instance.LayoutModalities)
                        {
                            if (layoutModality.modality != modality)
                                continue;
                            if ((sheet.SheetLayout.Rows == layoutModality.rows) && (sheet.SheetLayout.Columns == layoutModality.columns))
                                continue;

                            // SheetLayout takes columns first and then rows, matching the order in
                            // which rows and columns are compared just above.
                            sheet.SheetLayout = new SheetLayout(layoutModality.columns, layoutModality.rows);
                            // Post queues the image action to run after the current message has
                            // been handled, by which time the new layout is in place.
                            // SynchronizationContext.Current must be non-null, which holds on a
                            // WinForms UI thread.
                            SynchronizationContext.Current.Post(delegate(object state)
                            {
                                object[] args = (object[])state;
                                seriesBrowserController_ImagePerformedAction(args[0] as ISeriesBrowserControl, args[1] as Image);
                            }, new object[] { browser, image });
                            return;
                        }
                    }
                }
            }
            else
            {
                // Outside auto mode the image goes into the first empty non-table window in page
                // order. If every window is filled, nothing changes.
                PerformWindowsAction(image, browser.Index);
            }
        }

        /// <summary>
        /// Runs only in auto mode. It first moves the SeriesChanged subscription from the
        /// previously selected tab to the new one. It may then switch the layouts of the browser's
        /// group to suit the exam modality, refresh that group, and, when
        /// RefreshItemsAfterExamTabChanged is set, replace the group's series with the tab's series
        /// and sync other browsers to the same tab. The browser index is used as a sheet index for
        /// every group lookup here.
        /// </summary>
        void control_SelectedTabChanged(object sender, EventArgs e)
        {
            if (!SerializableSettings<AutoDisplaySettings>.Instance.AutoDisplayActive)
                return;

            ISeriesBrowserControl browser = sender as ISeriesBrowserControl;
            if (selectedTabsDict.ContainsKey(browser) && (selectedTabsDict[browser] != null))
            {
                selectedTabsDict[browser].SeriesChanged -= new EventHandler(SeriesBrowserSelectedTab_SeriesChanged);
            }
            selectedTabsDict[browser] = browser.SelectedTab;
            if (selectedTabsDict[browser] != null)
            {
                selectedTabsDict[browser].SeriesChanged += new EventHandler(SeriesBrowserSelectedTab_SeriesChanged);

                string modality = null;
                if (selectedTabsDict[browser].Exam != null)
                {
                    modality = selectedTabsDict[browser].Exam.Modality;
                }

                // Every matching entry whose size differs from the sheet's current layout is
                // applied in turn, and each one first clears the group's series. So a sheet always
                // ends with the size of the last entry listed for that modality. This happens only
                // on a modality change for this browser or with ForceLayoutSwitch. Row and Custom
                // modes never switch layouts here.
                foreach (ISheetView sheet in GetGroupFromSheetIndex(browser.Index).Sheets)
                {
                    if ((modality != null) && (autoDisplayControl.GroupMode != GroupMode.Row) && (autoDisplayControl.GroupMode != GroupMode.Custom))
                    {
                        foreach (AutoDisplaySettings.LayoutModality layoutModality in SerializableSettings<AutoDisplaySettings>.Instance.LayoutModalities)
                        {
                            if (layoutModality.modality != modality)
                                continue;
                            if ((sheet.SheetLayout.Rows == layoutModality.rows) && (sheet.SheetLayout.Columns == layoutModality.columns))
                                continue;

                            // Seeds a missing entry so that the dictionary lookup in the next
                            // condition cannot throw KeyNotFoundException.
                            if (!__lastModalityDict.ContainsKey(browser.Index))
                            {
                                __lastModalityDict[browser.Index] = "";
                            }
                            if ((__lastModalityDict[browser.Index] != modality) || SerializableSettings<AutoDisplaySettings>.Instance.ForceLayoutSwitch)
                            {
                                GetGroupFromSheetIndex(browser.Index).ClearSeriesList();
                                sheet.SheetLayout = new SheetLayout(layoutModality.columns, layoutModality.rows);
                            }
                        }
                    }
                }

                // The modality is recorded after the loop, so every sheet of the group is compared
                // against the previous value, not against this one.
                if (modality != null)
                {
                    __lastModalityDict[browser.Index] = modality;
                }
            }

            // ExamTab mode resyncs the group's series to the selected tab; other modes only redraw
            // the group's current series.
            if (SerializableSettings<AutoDisplaySettings>.Instance.GroupMode == GroupMode.ExamTab)
            {
                PerformExamTabRefreshItems(browser);
            }
            else
            {
                GetGroupFromSheetIndex(browser.Index).PerformRefreshItems();
            }

            if (SerializableSettings<AutoDisplaySettings>.Instance.RefreshItemsAfterExamTabChanged)
            {
                GroupMode groupMode = SerializableSettings<AutoDisplaySettings>.Instance.GroupMode;
                // The target group is the one this browser posts to, as chosen by GetGroupForPost:
                // the emptiest group in Simple mode, the group at the browser index in Sheet mode,
                // and the custom-mapped group in Custom mode.
                if ((groupMode == GroupMode.Simple) || (groupMode == GroupMode.Sheet) || (groupMode == GroupMode.Custom))
                {
                    AutoDisplayGroup group = GetGroupForPost(browser.Index);
                    if ((browser.SelectedTab != null) && !CollectionHelper.ValueEquals(group.Series, browser.SelectedTab.Series))
                    {
                        // The tab's series are copied into a list and compared again. The group is
                        // rebuilt only when the two still differ, and it is refreshed once after
                        // all additions, scrolled to the page start.
                        List<ImageSeries> tabSeries = new List<ImageSeries>();
                        foreach (ImageSeries series in browser.SelectedTab.Series)
                        {
                            tabSeries.Add(series);
                        }
                        if (!CollectionHelper.ValueEquals(tabSeries, group.Series))
                        {
                            group.ClearSeriesList(false);
                            foreach (ImageSeries series in tabSeries)
                            {
                                group.AddSeries(series, false);
                            }
                            group.PerformRefreshItems(AutoDisplayTuneType.ToPageStart);

                            // Every other browser that posts into the same group is made to select
                            // the same patient, exam and modality tab, so all views of one group
                            // show one exam.
                            foreach (ISeriesBrowserControl control in seriesBrowserControlList)
                            {
                                if ((GetGroupForPost(control.Index) == group) && (control != browser))
                                {
                                    control.SelectTab(browser.SelectedTab.Patient, browser.SelectedTab.Exam, browser.SelectedTab.Modality);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Makes the browser's group hold exactly the selected tab's series: series missing from
        /// the tab are removed, every tab series is passed to AddSeries, and the group scrolls to
        /// the page start. It does nothing unless auto display is active in ExamTab mode, or when
        /// the group or the selected tab is null.
        /// </summary>
        private void PerformExamTabRefreshItems(ISeriesBrowserControl control)
        {
            if (SerializableSettings<AutoDisplaySettings>.Instance.AutoDisplayActive && (SerializableSettings<AutoDisplaySettings>.Instance.GroupMode == GroupMode.ExamTab))
            {
                AutoDisplayGroup group = GetGroupFromSheetIndex(control.Index);
                if ((group != null) && (control.SelectedTab != null))
                {
                    ImageSeries[] tabSeries = control.SelectedTab.Series;
                    foreach (ImageSeries series in group.Series)
                    {
                        if (Array.IndexOf(tabSeries, series) < 0)
                        {
                            group.RemoveSeries(series, null);
                        }
                    }
                    foreach (ImageSeries series in tabSeries)
                    {
                        group.AddSeries(series, false);
                    }
                    group.PerformRefreshItems(AutoDisplayTuneType.ToPageStart);
                }
            }
        }

        /// <summary>
        /// Finds each browser whose recorded tab raised the event and resyncs its group. Outside
        /// ExamTab mode the resync returns without changes.
        /// </summary>
        void SeriesBrowserSelectedTab_SeriesChanged(object sender, EventArgs e)
        {
            foreach (ISeriesBrowserControl browser in selectedTabsDict.Keys)
            {
                if (selectedTabsDict[browser] == sender)
                {
                    PerformExamTabRefreshItems(browser);
                }
            }
        }

        /// <summary>
        /// In auto mode the browser's target group is cleared and then given the series, scrolled
        /// to the first frame of the first one. Otherwise windows are filled in page order,
        /// skipping DICOM table windows. For example, with 3 series and 4 image windows, windows 1
        /// to 3 get the first frame of each series, and window 4 is emptied. Each series must hold
        /// at least one frame.
        /// </summary>
        void control_SeriesPerformedAction(ISeriesBrowserControl sender, ImageSeries[] series)
        {
            if (SerializableSettings<AutoDisplaySettings>.Instance.AutoDisplayActive)
            {
                GetGroupForPost(sender.Index).ClearSeriesList();
                PerformGroupsSeriesAction(sender.Index, series);
                return;
            }

            int seriesIndex = 0;
            foreach (IImageSeriesContainer window in SortedWindows)
            {
                if (window.SheetMode != SheetWindowMode.DicomTable)
                {
                    window.Series = null;
                    if (seriesIndex < series.Length)
                    {
                        window.Frame = series[seriesIndex++][0];
                    }
                }
            }
        }

        public AutoDisplayControl AutoDisplayControl
        {
            get { return autoDisplayControl; }
        }

        /// <summary>
        /// Returns a new array on each read, so sorting the result elsewhere leaves the groups list
        /// in its own order.
        /// </summary>
        public AutoDisplayGroup[] Groups
        {
            get { return groups.ToArray(); }
        }

        /// <summary>
        /// Subscribes to the shared series list and to the settings object. These static sources
        /// keep a reference to this controller until the handlers are removed.
        /// </summary>
        public AutoDisplayController()
        {
            s_Instances.Add(this);

            ImageSeriesList.Default.SeriesAdded += new EventHandler<SeriesEventArgs>(Default_SeriesAdded);
            ImageSeriesList.Default.SeriesRemoved += new EventHandler<SeriesEventArgs>(Default_SeriesRemoved);

            SerializableSettings<AutoDisplaySettings>.Instance.UseAutoControllerChanged += new EventHandler(Instance_UseAutoControllerChanged);
            SerializableSettings<AutoDisplaySettings>.Instance.GroupModeChanged += new EventHandler(Instance_GroupModeChanged);
        }

        void Instance_UseAutoControllerChanged(object sender, EventArgs e)
        {
            UpdateGroups();
        }

        /// <summary>
        /// Only outside auto mode: any window whose current frame belongs to the removed series is
        /// emptied. In auto mode this handler leaves windows alone.
        /// </summary>
        void Default_SeriesRemoved(object sender, SeriesEventArgs e)
        {
            if (!SerializableSettings<AutoDisplaySettings>.Instance.AutoDisplayActive)
            {
                foreach (IImageSeriesContainer w in Windows)
                {
                    if((w.Frame!=null)&&(Array.IndexOf(e.Series.ToArray(), w.Frame)>=0))
                        w.Series = null;
                }
            }
        }

        /// <summary>
        /// Forgetting the last modalities makes the next tab change switch layouts again. Row mode
        /// sets every sheet to 3 columns by 2 rows. In ExamTab mode, each browser's group is
        /// resynced to its tab after the current message is handled.
        /// </summary>
        void Instance_GroupModeChanged(object sender, EventArgs e)
        {
            __lastModalityDict.Clear();

            if ((SerializableSettings<AutoDisplaySettings>.Instance.AutoDisplayActive) && (SerializableSettings<AutoDisplaySettings>.Instance.GroupMode==GroupMode.Row))
            {
                foreach (ISheetView sheet in Sheets)
                {
                    sheet.SheetLayout = new SheetLayout(3, 2);
                }
            }

            if ((SerializableSettings<AutoDisplaySettings>.Instance.AutoDisplayActive) && (SerializableSettings<AutoDisplaySettings>.Instance.GroupMode == GroupMode.ExamTab))
            {
                SynchronizationContext.Current.Post(delegate
                {
                    foreach (ISeriesBrowserControl control in seriesBrowserControlList)
                    {
                        PerformExamTabRefreshItems(control);
                    }
                }, null);
            }
        }

        /// <summary>
        /// In auto mode the first frame of the clicked image's series is handed to
        /// PerformGroupsAction, so the group scrolls to the start of the series, not to the clicked
        /// frame.
        /// </summary>
        void seriesBrowserController_ImagePerformedAction(ISeriesBrowserControl browser, Image image)
        {
            if (SerializableSettings<AutoDisplaySettings>.Instance.AutoDisplayActive)
            {
                    PerformGroupsAction(image.Series[0], browser.Index);
            }
        }

        /// <summary>
        /// Stops at the first window in page order that is not a DICOM table and has no frame.
        /// </summary>
        private void PerformWindowsAction(Image image, int browserIndex)
        {
            foreach (IImageSeriesContainer window in SortedWindows)
            {
                if ((window.SheetMode!=SheetWindowMode.DicomTable)&&(window.Frame == null))
                {
                    window.Frame = image;
                    return;
                }
            }
        }

        /// <summary>
        /// Maps a sheet position to its group. In Sheet and ExamTab modes it is Groups at that
        /// position, and in Row and Simple modes it is always group 0. Custom mode, and any other
        /// mode, walks the combination, where each entry is the number of sheets in one group. For
        /// example, with {2,1,3} and sheetIndex 3, sheets 0 and 1 use up group 0, sheet 2 uses up
        /// group 1, and sheet 3 returns group 2.
        /// </summary>
        private AutoDisplayGroup GetGroupFromSheetIndex(int sheetIndex)
        {
            if ((autoDisplayControl.GroupMode == GroupMode.Sheet) || (autoDisplayControl.GroupMode == GroupMode.ExamTab))
            {
                return Groups[sheetIndex];
            }
            if ((autoDisplayControl.GroupMode == GroupMode.Row) || (autoDisplayControl.GroupMode == GroupMode.Simple))
            {
                return Groups[0];
            }
            int[] combination = autoDisplayControl.CustomCombination;
            AutoDisplayGroup[] groups = this.Groups;
            // Groups is a copy, so it is sorted here by GroupIndex to make position n mean
            // GroupIndex n.
            Array.Sort<AutoDisplayGroup>(groups, delegate(AutoDisplayGroup a1, AutoDisplayGroup a2) { return a1.GroupIndex.CompareTo(a2.GroupIndex); });

            int totalCount = Sheets.Length;
            int n = 0;
            for (int s1 = 0; s1 < totalCount; s1++)
            {
                // Counts down the current group's entry of combination once per sheet and moves to
                // the next group when it reaches zero.
                combination[n]--;
                if (s1 == sheetIndex)
                    return groups[n];
                if (combination[n] == 0)
                    n++;
            }
            // Reached when sheetIndex is not below the number of registered sheets.
            throw (new Exception("Very strange exception"));
        }

        /// <summary>
        /// Chooses the target group the same way as GetGroupForPost, adds the image's series to it
        /// and scrolls it to the image, passing the sheet at browserIndex. It then makes the first
        /// non-table window showing the frame active and clears every window showing another frame.
        /// Row mode skips all of that and routes the series through PerformGroupsSeriesAction with
        /// sheet 0.
        /// </summary>
        private void PerformGroupsAction(Image image, int browserIndex)
        {
            AutoDisplayGroup[] gr = Groups;
            // Array.Sort is not stable, so ties in series count are settled afterwards: every
            // group with the smallest count is collected and sorted by GroupIndex. For example,
            // groups 0, 1 and 2 holding 3, 1 and 1 series choose group 1.
            Array.Sort<AutoDisplayGroup>(gr, delegate(AutoDisplayGroup a1, AutoDisplayGroup a2) { return a1.Series.Length.CompareTo(a2.Series.Length); });

            AutoDisplayGroup[] gr1 = Array.FindAll<AutoDisplayGroup>(gr, delegate(AutoDisplayGroup g) { return g.Series.Length == gr[0].Series.Length; });
            Array.Sort<AutoDisplayGroup>(gr1, delegate(AutoDisplayGroup a1, AutoDisplayGroup a2) { return a1.GroupIndex.CompareTo(a2.GroupIndex); });

            AutoDisplayGroup gr0 = gr1[0];

            bool scrollAllPages = false;
            if ((autoDisplayControl.GroupMode == GroupMode.Sheet) || (autoDisplayControl.GroupMode == GroupMode.ExamTab))
            {
                scrollAllPages = true;
                // Sheet and ExamTab modes override the emptiest-group choice with the group whose
                // GroupIndex equals browserIndex, and the scrolling then spans all pages.
                Array.Sort<AutoDisplayGroup>(gr, delegate(AutoDisplayGroup a1, AutoDisplayGroup a2) { return a1.GroupIndex.CompareTo(a2.GroupIndex); });
                gr0 = gr[browserIndex];
            }

            if (autoDisplayControl.GroupMode == GroupMode.Custom)
            {
                scrollAllPages = true;
                gr0 = GetGroupFromSheetIndex(browserIndex);
            }



            if (SerializableSettings<AutoDisplaySettings>.Instance.AutoDisplayActive)
            {
                if (SerializableSettings<AutoDisplaySettings>.Instance.GroupMode != GroupMode.Row)
                {
                    gr0.AddSeries(image.Series, true);
                    Image frame = image;

                    ISheetView currentSheet = null;
                    if (Sheets.Length > browserIndex)
                    {
                        currentSheet = Sheets[browserIndex];
                    }

                    gr0.ScrollToFramePage(frame, currentSheet);
                    // Only the first qualifying window is activated. Other windows that show the
                    // same frame keep their previous flag, because the next loop clears only
                    // windows showing a different frame.
                    foreach (IImageSeriesContainer window in gr0.Windows)
                    {
                        if ((window is IActiveBorderContainer) && (window.Frame == frame) && (window.SheetMode!=SheetWindowMode.DicomTable))
                        {
                            ((IActiveBorderContainer)window).Active = true;
                            break;
                        }
                    }
                    foreach (IImageSeriesContainer window in gr0.Windows)
                    {
                        if ((window is IActiveBorderContainer) && (window.Frame != frame))
                        {
                            ((IActiveBorderContainer)window).Active = false;
                        }
                    }
                }

                if (SerializableSettings<AutoDisplaySettings>.Instance.AutoDisplayActive && SerializableSettings<AutoDisplaySettings>.Instance.GroupMode == GroupMode.Row)
                {
                    PerformGroupsSeriesAction(0, new ImageSeries[] { image.Series });
                }

            }
        }
        /// <summary>
        /// Returns the group that posts from the given sheet go to. In Sheet and ExamTab modes it
        /// is the group with that GroupIndex; in Custom mode, the custom-mapped group. In every
        /// other mode it is the group holding the fewest series, the lowest GroupIndex winning
        /// ties. Groups must be non-empty.
        /// </summary>
        private AutoDisplayGroup GetGroupForPost(int sheetIndex)
        {
            AutoDisplayGroup[] gr = Groups;
            Array.Sort<AutoDisplayGroup>(gr, delegate(AutoDisplayGroup a1, AutoDisplayGroup a2) { return a1.Series.Length.CompareTo(a2.Series.Length); });

            AutoDisplayGroup[] gr1 = Array.FindAll<AutoDisplayGroup>(gr, delegate(AutoDisplayGroup g) { return g.Series.Length == gr[0].Series.Length; });
            Array.Sort<AutoDisplayGroup>(gr1, delegate(AutoDisplayGroup a1, AutoDisplayGroup a2) { return a1.GroupIndex.CompareTo(a2.GroupIndex); });

            AutoDisplayGroup gr0 = gr1[0];
            if ((autoDisplayControl.GroupMode == GroupMode.Sheet) || (autoDisplayControl.GroupMode == GroupMode.ExamTab))
            {
                Array.Sort<AutoDisplayGroup>(gr, delegate(AutoDisplayGroup a1, AutoDisplayGroup a2) { return a1.GroupIndex.CompareTo(a2.GroupIndex); });
                gr0 = gr[sheetIndex];

            }
            if (autoDisplayControl.GroupMode == GroupMode.Custom)
            {
                gr0 = GetGroupFromSheetIndex(sheetIndex);
            }

            return gr0;
        }
        /// <summary>
        /// Adds every series to the target group and scrolls it to the first frame of the first
        /// series, on the sheet at sheetIndex when one exists. An empty array adds and scrolls
        /// nothing.
        /// </summary>
        private void PerformGroupsSeriesAction(int sheetIndex, ImageSeries[] series)
        {
            AutoDisplayGroup gr0 = GetGroupForPost(sheetIndex);

            ISheetView currentSheet = null;
            if (Sheets.Length > sheetIndex)
            {
                currentSheet = Sheets[sheetIndex];
            }
            foreach (ImageSeries newseries in series)
            {
                gr0.AddSeries(newseries, false);
            }
            if (series.Length != 0)
            {
                gr0.ScrollToFramePage(series[0][0], currentSheet);
            }
        }

        /// <summary>
        /// In auto mode, outside ExamTab, and with PutOnSheetAfterLoading set, each loaded series
        /// is placed after the current message is handled. ExamTab groups instead take their series
        /// from the selected tab.
        /// </summary>
        void Default_SeriesAdded(object sender, SeriesEventArgs e)
        {
            if ((SerializableSettings<AutoDisplaySettings>.Instance.AutoDisplayActive) && (SerializableSettings<AutoDisplaySettings>.Instance.GroupMode != GroupMode.ExamTab) && SerializableSettings<AutoDisplaySettings>.Instance.PutOnSheetAfterLoading && (SerializableSettings<AutoDisplaySettings>.Instance.AutoDisplayActive))
            {
                SynchronizationContext.Current.Post(delegate(object s) { PutSeries((ImageSeries)s); }, e.Series);
            }
        }

        /// <summary>
        /// Places one newly loaded series. Row mode places nothing. In Sheet and Custom modes it
        /// goes to the first group with an active window, else group 0. Other modes spread series
        /// round-robin by the total already held. For example, 2 groups holding 2 and 1 series give
        /// 3 % 2 = 1, so group 1 gets it.
        /// </summary>
        private void PutSeries(ImageSeries series)
        {
            #region Temporary Failure
            // Groups are only built once UserControl has been read and auto display is active, so
            // loads before that are skipped.
            if (Groups.Length == 0) return;
            #endregion

            if (SerializableSettings<AutoDisplaySettings>.Instance.GroupMode == GroupMode.Row)
            {
            }
            else
            {
                if ((SerializableSettings<AutoDisplaySettings>.Instance.GroupMode != GroupMode.Custom)
                    && (SerializableSettings<AutoDisplaySettings>.Instance.GroupMode != GroupMode.Sheet))
                {
                    //count series
                    int i = 0;
                    foreach (AutoDisplayGroup gr in groups)
                    {
                        i += gr.Series.Length;
                    }

                    int sheetIndex = i % groups.Count;
                    groups[sheetIndex].AddSeries(series, true);
                }
                else
                {
                    int sheetIndex = 0;
                    for (int i = 0; i < Groups.Length; i++)
                    {
                        if (Groups[i].ActiveWindows.Length > 0)
                        {
                            sheetIndex = i;
                            break;
                        }
                    }
                    Groups[sheetIndex].AddSeries(series, true);
                }
            } 
        }

        /// <summary>
        /// Each group is disposed before the handler is detached and the base class is disposed.
        /// </summary>
        public override void Dispose()
        {
            foreach (AutoDisplayGroup group in groups)
            {
                group.Dispose();
            }
            ImageSeriesList.Default.SeriesAdded -= new EventHandler<SeriesEventArgs>(Default_SeriesAdded);
            base.Dispose();
        }

        /// <summary>
        /// Builds a new dictionary on each read, holding only the context menu's items under the
        /// Image category.
        /// </summary>
        public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
        {
            get {
                Dictionary<MenuCategory, ToolStripItemCollection> dict = new Dictionary<MenuCategory, ToolStripItemCollection>();
                dict[MenuCategory.Image] = ((ToolStrip)autoDisplayControl.contextMenu).Items;
                return dict;
            }
        }

        /// <summary>
        /// Called for each window the base class takes on. A sheet view is recorded and its layout
        /// event hooked only the first time one of its windows arrives. Each window must be a
        /// Control, because of the DragDrop cast.
        /// </summary>
        protected override void RegisterWindow(IImageSeriesContainer window)
        {
            if (window.Parent is ISheetView)
            {
                ISheetView sheetView = (ISheetView)window.Parent;
                if (Array.IndexOf(Sheets, sheetView) < 0)
                {
                    m_Sheets.Add(sheetView);
                    sheetView.SheetLayoutChanged += new EventHandler(sheetview_SheetLayoutChanged);
                }

                
            }
            window.SheetModeChanged += new SheetModeChangedEventHandler(window_SheetModeChanged);

            ((Control)window).DragDrop += new DragEventHandler(AutoDisplayController_DragDrop);

            

        }

        /// <summary>
        /// Only outside auto mode and with exactly Ctrl held; Ctrl with any other modifier does
        /// nothing. A dropped series flows from its first frame and a dropped image from itself. If
        /// the data carries both formats, both flows run in that order.
        /// </summary>
        void AutoDisplayController_DragDrop(object sender, DragEventArgs e)
        {
            if (!SerializableSettings<AutoDisplaySettings>.Instance.AutoDisplayActive)
            {
                if (Control.ModifierKeys == Keys.Control)
                {
                    IImageSeriesContainer window = (IImageSeriesContainer)sender;
                    foreach (string format in e.Data.GetFormats())
                    {
                        if (format == "Welsario.Imaging.ImageSeries")
                        {
                            ImageSeries series = (ImageSeries)e.Data.GetData(format);
                            ImageFlow(series[0], window);
                        }
                        if (format == "Welsario.Imaging.Image")
                        {
                            Image image = (Image)e.Data.GetData(format);
                            ImageFlow(image, window);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the windows after the target in page order with the frames that follow the image
        /// in its series; the target window itself is not set here. For example, with frame 4 of a
        /// 10-frame series dropped on the second of six windows, windows 3 to 6 get frames 5 to 8.
        /// Windows before the target are untouched, and filling stops when the series runs out.
        /// </summary>
        void ImageFlow(Image image, IImageSeriesContainer container)
        {
            if (image.Series == null) return;

            int? frameIndex = null;                  
            IImageSeriesContainer[] windows = this.SortedWindows;
            foreach (IImageSeriesContainer win in windows)
            {
                if (win == container)
                {
                    frameIndex = image.FrameIndex + 1;
                    continue;
                }
                if (frameIndex != null)
                {
                    ImageSeries series = image.Series;
                    if (frameIndex < series.Count)
                    {
                        win.Frame = series[(int)frameIndex];
                        frameIndex++;
                    }
                }                
            }
        }

        /// <summary>
        /// In Row mode a regular layout is copied to every other sheet. With SameLayout set outside
        /// Row mode, the layout is copied to the other sheets of the changed sheet's group. In auto
        /// mode, groups are rebuilt unless the sheet is in 1x1 view. Then every group with windows
        /// on a sheet is refreshed to its selected window.
        /// </summary>
        void sheetview_SheetLayoutChanged(object sender, EventArgs e)
        {
            ISheetView sheetView = (ISheetView)sender;
            
            if (SerializableSettings<AutoDisplaySettings>.Instance.AutoDisplayActive && SerializableSettings<AutoDisplaySettings>.Instance.GroupMode == GroupMode.Row)
            {
                SheetLayout layout = sheetView.SheetLayout;
                if (layout.Regular)
                {
                    foreach (ISheetView sheet in Sheets)
                    {
                        if (sheet != sheetView)
                        {
                            sheet.SheetLayout =sheetView.SheetLayout;
                        }
                    }
                }
            }

            // The Groups.Length check keeps GetGroupFromSheetIndex from indexing an empty array
            // before any group has been built.
            if (SerializableSettings<AutoDisplaySettings>.Instance.SameLayout && SerializableSettings<AutoDisplaySettings>.Instance.AutoDisplayActive && SerializableSettings<AutoDisplaySettings>.Instance.GroupMode != GroupMode.Row && Groups.Length>0)
            {
                foreach (ISheetView sheet in GetGroupFromSheetIndex(sheetView.SheetIndex).Sheets)
                {
                    if (sheet != sheetView)
                    {
                        sheet.SheetLayout = sheetView.SheetLayout;
                    }
                }
            }

            if (SerializableSettings<AutoDisplaySettings>.Instance.AutoDisplayActive && (!sheetView.X1x1))
            {
                UpdateGroups();
            }

            if (SerializableSettings<AutoDisplaySettings>.Instance.AutoDisplayActive)
            {
                foreach (AutoDisplayGroup group in Groups)
                {
                    if (group.InSheetWindows.Length > 0)
                    {
                        group.PerformRefreshItems(AutoDisplayTuneType.ToSelectedWindow);
                    }
                }
            }
        }

        /// <summary>
        /// When a window goes from thumbnails back to image mode in auto display, the work is
        /// posted until the current message has been handled. Then each group's first active window
        /// decides which frame the group scrolls to, on that window's sheet. The active border
        /// moves to the windows showing it, and the group is refreshed. Groups without an active
        /// window, or whose active window shows no frame, are left alone.
        /// </summary>
        void window_SheetModeChanged(object sender, SheetWindowMode oldMode, SheetWindowMode newMode)
        {
            if (SerializableSettings<AutoDisplaySettings>.Instance.AutoDisplayActive && (oldMode == SheetWindowMode.Thumbnails) && (newMode == SheetWindowMode.Image))
            {
              SynchronizationContext.Current.Post(delegate
              {
                  foreach (AutoDisplayGroup group in Groups)
                  {
                      IActiveBorderContainer activeWindow = null;
                      Image image = null;

                      foreach (IImageSeriesContainer container in group.Windows)
                      {
                          if ((container is IActiveBorderContainer) && ((IActiveBorderContainer)container).Active)
                          {
                              activeWindow = (IActiveBorderContainer)container;
                              break;
                          }
                      }

                      if (activeWindow != null)
                      {
                          image = ((IImageSeriesContainer)activeWindow).Frame;
                      }

                      if (image != null)
                      {
                          int frameIndex = Array.IndexOf(group.Frames, image);
                          ISheetView sheetController = ((Control)activeWindow).Parent as ISheetView;

                          group.ScrollToFramePage(image, sheetController);
                          foreach (IImageSeriesContainer container in group.Windows)
                          {
                              if (container is IActiveBorderContainer)
                              {
                                  ((IActiveBorderContainer)container).Active = container.Frame == image;
                              }
                          }
                          group.PerformRefreshItems();
                      }
                  }
              }, null);
            }
            
        }



        /// <summary>
        /// Detaches the drag-drop and sheet-mode handlers that RegisterWindow added to this window.
        /// </summary>
        protected override void UnRegisterWindow(IImageSeriesContainer window)
        {
            ((Control)window).DragDrop -= new DragEventHandler(AutoDisplayController_DragDrop);
            window.SheetModeChanged -= new SheetModeChangedEventHandler(window_SheetModeChanged);
        }

        /// <summary>
        /// The first read creates the control, hooks its group mode event and builds the groups.
        /// Later reads return the same control.
        /// </summary>
        public override UserControl UserControl
        {
            get
            {
                if (autoDisplayControl == null)
                {
                    autoDisplayControl = new AutoDisplayControl(this);
                    autoDisplayControl.GroupModeChanged += new EventHandler(autoDisplayControl_GroupModeChanged);
                    UpdateGroups();
                }
                return autoDisplayControl;
            }
        }

        void autoDisplayControl_GroupModeChanged(object sender, EventArgs e)
        {
            UpdateGroups();
        }

        #region FLAGS

        /// <summary>
        /// True only while UpdateGroups is switching on group mode to rebuild groups.
        /// </summary>
        private Boolean __series_change_lock;

        /// <summary>
        /// The series-change lock outranks the subset lock. Outside auto mode, other controllers
        /// get no lock from this one.
        /// </summary>
        public override ControllerLockType GetLockFlags(IControllerWindow window)
        {
            if (__series_change_lock)
                return ControllerLockType.LockSeriesChanging;
            if (SerializableSettings<AutoDisplaySettings>.Instance.AutoDisplayActive)
                return ControllerLockType.LockSubset;
            return ControllerLockType.None;

        }

        #endregion

        public void UpdateGroups()
        {
            UpdateGroups(AutoDisplayTuneType.None);
        }

        /// <summary>
        /// Toggle buttons are updated even when auto display is off, and groups are left as they
        /// are in that case. ExamTab mode builds the same per-sheet groups as Sheet mode, and None
        /// keeps the current groups.
        /// </summary>
        public void UpdateGroups(AutoDisplayTuneType tuneType)
        {
            autoDisplayControl.UpdateToggleButtons();

            if (!SerializableSettings<AutoDisplaySettings>.Instance.AutoDisplayActive)
                return;

            __series_change_lock= true;
            switch (autoDisplayControl.GroupMode)
            {
                case GroupMode.Simple:
                    MakeOneGroup();
                    break;
                case GroupMode.Row:
                    MakeRowGroups();
                    break;
                case GroupMode.Sheet:
                    MakeSheetGroups();
                    break;
                case GroupMode.ExamTab:
                    MakeSheetGroups();
                    break;
                case GroupMode.Custom:
                    MakeCustomSheets();
                    break;
                case GroupMode.None:
                    break;
                default:
                    return;
            }
            __series_change_lock= false;
        }

        /// <summary>
        /// Resizes the group list to one group per combination entry, disposing the groups cut from
        /// the tail. Each group is then given the windows of its run of sheets. GroupsChanged fires
        /// only when the number of groups changed, not when only the windows did.
        /// </summary>
        private void MakeCustomSheets()
        {
            int[] combination = autoDisplayControl.CustomCombination;
            ISheetView[] sheets = Sheets;
            bool noValid = false;
            if (groups.Count > combination.Length)
            {
                for (int i = combination.Length; i < groups.Count; i++)
                {
                    groups[i].Dispose();
                }
                groups.RemoveRange(combination.Length, groups.Count - combination.Length);
                noValid = true;
            }

            while (groups.Count != combination.Length) 
            {
                groups.Add(new AutoDisplayGroup(this, groups.Count));
                noValid = true;
            }

            foreach (AutoDisplayGroup group in groups)
            {
                group.RecreateWindows(GetSheetCombination(sheets, combination, group.GroupIndex));
            }
            if (noValid && GroupsChanged != null)
            {
                GroupsChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Collects the windows of the sheets in the given group's run, taking the sheets in order.
        /// For example, with {2,3} and group 1, sheets 2 to 4 are used. If only 4 sheets exist, the
        /// walk stops after sheet 3, so later groups get fewer sheets or none.
        /// </summary>
        private IImageSeriesContainer[] GetSheetCombination(ISheetView[] sheets, int[] combination, int group)
        {
            if (sheets.Length==0)
            {
                return new IImageSeriesContainer[0];
            }
            List<IImageSeriesContainer> list = new List<IImageSeriesContainer>();
            int sheetPos = 0;
            int groupPos = 0;
            for (int i = 0; i < combination.Length; i++)
            {
                for (int j = 0; j < combination[i]; j++)
                {
                    if (sheetPos >= sheets.Length)
                    {
                        return list.ToArray();
                    }
                    if (groupPos == group)
                    {
                        list.AddRange(GetSheetWindows(sheets[sheetPos]));
                    }
                    sheetPos++;
                }
                groupPos++;
            }
            return list.ToArray();
        }

        /// <summary>
        /// Keeps one group per registered sheet. Group i gets the windows of the i-th sheet in
        /// SheetIndex order, and GroupsChanged fires only when the group count changed.
        /// </summary>
        private void MakeSheetGroups()
        {
            ISheetView[] sheets = Sheets;
            bool noValid = false;
            if (groups.Count > sheets.Length)
            {
                for (int i = sheets.Length; i < groups.Count; i++)
                {
                    groups[i].Dispose();
                }
                groups.RemoveRange(sheets.Length, groups.Count - sheets.Length);
                noValid = true;
            }

            while (groups.Count != sheets.Length)
            {
                groups.Add(new AutoDisplayGroup(this, groups.Count));
                noValid = true;
            }

            foreach (AutoDisplayGroup group in groups)
            {
                group.RecreateWindows(GetSheetWindows(sheets[group.GroupIndex]));
            }

            if (noValid && GroupsChanged != null)
            {
                GroupsChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The foreach casts every window to LayoutWnd, and null slots are skipped.
        /// </summary>
        private IImageSeriesContainer[] GetSheetWindows(ISheetView iSheetView)
        {
            List<IImageSeriesContainer> windows = new List<IImageSeriesContainer>();
            foreach (LayoutWnd win in iSheetView.Windows)
            {
                if (win != null)
                {
                    windows.Add(win);
                }
            }
            return windows.ToArray();
        }

        /// <summary>
        /// A single group with GroupIndex 0 holds every registered window, in the base list's
        /// current order.
        /// </summary>
        private void MakeOneGroup()
        {
            bool noValid = false;
            if (groups.Count > 1)
            {
                for (int i = 1; i < groups.Count; i++)
                {
                    groups[i].Dispose();
                }
                groups.RemoveRange(1, groups.Count - 1);
                noValid = true;
            }

            if (groups.Count == 0)
            {
                groups.Add(new AutoDisplayGroup(this, 0));
                noValid = true;
            }

            groups[0].RecreateWindows(WindowList.ToArray());
            if (noValid && GroupsChanged != null)
            {
                GroupsChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Sorts the stored list by SheetIndex on every read and returns a copy, so positions in
        /// the result follow sheet order.
        /// </summary>
        public ISheetView[] Sheets
        {
            get
            {
                m_Sheets.Sort(delegate(ISheetView view1, ISheetView view2) { return view1.SheetIndex.CompareTo(view2.SheetIndex); });
                return m_Sheets.ToArray();
                
            }
        }

        /// <summary>
        /// Row mode needs every sheet to have one size. The first sheet's regular layout sets rows
        /// and columns; if it is not regular, every sheet is first set to 2x2. Any sheet that
        /// differs is then resized. If any layout had to change, the method returns in that pass
        /// without building groups.
        /// </summary>
        private void MakeRowGroups()
        {
            if (Sheets.Length == 0)
            {
                return;
            }
            bool noValid = false;

            #region Form 2x3

            int maxRows = int.MaxValue;
            int maxColumns = int.MaxValue;

            if (Sheets[0].SheetLayout.Regular)
            {
                if (maxRows > Sheets[0].SheetLayout.Rows)
                {
                    maxRows = Sheets[0].SheetLayout.Rows;
                }
                if (maxColumns > Sheets[0].SheetLayout.Columns)
                {
                    maxColumns = Sheets[0].SheetLayout.Columns;
                }
            }
            if ((maxRows == int.MaxValue) || (maxColumns == int.MaxValue))
            {

                foreach (ISheetView view in Sheets)
                {
                    view.SheetLayout = new SheetLayout(2, 2);
                }
                maxRows = 2;
                maxColumns = 2;
                noValid = true;
            }
            
            foreach (ISheetView view in Sheets)
            {              
                if ((view.SheetLayout.Rows != maxRows) || (view.SheetLayout.Columns != maxColumns))
                {
                    view.SheetLayout = new SheetLayout(maxColumns, maxRows);
                    noValid = true;
                }
            }

            if (noValid)
            {
                return;
            }

            
            #endregion
            
            

            // One group per layout row. For example, 2 rows give groups 0 and 1, each holding the
            // windows in that row on every sheet.
            int newGroupCount = maxRows;
            noValid = false;

            if (groups.Count > newGroupCount)
            {
                for (int i = newGroupCount; i < groups.Count; i++)
                {
                    groups[i].Dispose();
                }
                groups.RemoveRange(newGroupCount, groups.Count - newGroupCount);
                noValid = true;
            }

            while (groups.Count != newGroupCount)
            {
                groups.Add(new AutoDisplayGroup(this, groups.Count));
                noValid = true;
            }

            foreach (AutoDisplayGroup group in groups)
            {
                group.RecreateWindows(GetRowGroupWindows(group.GroupIndex));
            }

            if (noValid && GroupsChanged != null)
            {
                GroupsChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Takes every registered window, on any sheet, whose Row equals p, in the base list's
        /// order.
        /// </summary>
        private IImageSeriesContainer[] GetRowGroupWindows(int p)
        {
            List<IImageSeriesContainer> list = new List<IImageSeriesContainer>();
            foreach (IImageSeriesContainer container in WindowList)
            {
                if (container.Row == p)
                {
                    list.Add(container);
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// Splits the frames of the sheet's group into print pages, each with one element per cell
        /// of the sheet's layout. For example, 10 frames on a 2x2 sheet give 3 pages, and the last
        /// holds 2 images and 2 empty cells. A group without frames gives no pages. Row mode is
        /// handled separately.
        /// </summary>
        public Welsario.MultiVox.Base.FilmElement[][] GetFilmSheets(ISheetView sheetView)
        {
            List<FilmElement[]> list = new List<FilmElement[]>();
            GroupMode groupMode = SerializableSettings<AutoDisplaySettings>.Instance.GroupMode;
            if (groupMode == GroupMode.Row)
            {
                return MakeRowFilmSheets(sheetView);
            }

            AutoDisplayGroup gr = GetGroupFromSheetIndex(sheetView.SheetIndex);
            if (gr == null)
            {
                return new FilmElement[0][];
            }
            Image[] vector2 = gr.Frames;

            // sheetIndex advances by the page size through vector2, so each page takes the next
            // run of frames.
            for (int sheetIndex = 0; sheetIndex < vector2.Length; )
            {
                FilmElement[] windowElements = ElementsFromSheetView(sheetView);
                for (int j = 0; j < windowElements.Length; j++)
                {
                    if (sheetIndex + j < vector2.Length)
                    {
                        windowElements[j].Image = vector2[sheetIndex + j];
                        windowElements[j].ShowOverlay = SerializableSettings<ControllersSettings>.Instance.ShowOverlays;
                    }
                }
                list.Add(windowElements);
                sheetIndex += windowElements.Length;
            }
            return list.ToArray();

        }

        /// <summary>
        /// In 1x1 view the page is a single element spanning 0 to 1 on both axes, whatever the
        /// layout. Otherwise there is one element per layout area, in the layout's order.
        /// </summary>
        private FilmElement[] ElementsFromSheetView(ISheetView sheetView)
        {
            List<FilmElement> list = new List<FilmElement>();
            if (sheetView.X1x1)
            {
                FilmElement wnd;
                wnd = new FilmElement();
                wnd.Area = new RectangleF(0, 0, 1, 1);
                list.Add(wnd);
                return list.ToArray();
            }

            for (int sheetElementIndex = 0; sheetElementIndex < sheetView.SheetLayout.Areas.Length; sheetElementIndex++)
            {   
                FilmElement wnd;
                wnd = new FilmElement();
                wnd.Area = sheetView.SheetLayout.Areas[sheetElementIndex];
                list.Add(wnd);
            }
            return list.ToArray();
        }

        /// <summary>
        /// For example, with 3 columns and two groups of 4 and 2 frames, page 1 gets frames 0 to 2
        /// of group 0 in row 0 and frames 0 and 1 of group 1 in row 1. Page 2 gets frame 3 of group
        /// 0 alone. The third pass finds no frames, and the loop ends.
        /// </summary>
        private FilmElement[][] MakeRowFilmSheets(ISheetView sheetView)
        {
            List<FilmElement[]> list = new List<FilmElement[]>();
            int imageIndex = 0;
            int columns = sheetView.SheetLayout.Columns;
            bool started;
            // Each page fills row g with the next `columns` frames of group g. Pages continue
            // until no group has frames left, and a page with no frames is not added. Cell
            // indexing assumes the layout's areas are row-major, with one row per group.
            do
            {
                started = false;
                FilmElement[] windowElements = ElementsFromSheetView(sheetView);
                for (int sheetIndex = 0; sheetIndex < Groups.Length; sheetIndex++)
                {
                    AutoDisplayGroup gr = Groups[sheetIndex];
                    Image[] vector2 = gr.Frames;

                    for (int windowElementIndex = 0; windowElementIndex < columns; windowElementIndex++)
                    {
                        if (vector2.Length > imageIndex + windowElementIndex)
                        {
                            started = true;
                            windowElements[sheetIndex * columns + windowElementIndex].Image = vector2[imageIndex + windowElementIndex];
                            windowElements[sheetIndex * columns + windowElementIndex].ShowOverlay = SerializableSettings<ControllersSettings>.Instance.ShowOverlays;
                        }
                    }
                }
                imageIndex += columns;

                if (started)
                {
                    list.Add(windowElements);
                }
            } while (started);



            return list.ToArray();
        }

        /// <summary>
        /// Every group with at least one active window, each listed once, in Groups order. Every
        /// window of a group is cast to IActiveBorderContainer, so each must implement it.
        /// </summary>
        private IEnumerable<AutoDisplayGroup> ActiveSelectedGroups
        {
            get
            {
                List<AutoDisplayGroup> list = new List<AutoDisplayGroup>();
                foreach (AutoDisplayGroup gr in Groups)
                {
                    foreach (IImageSeriesContainer wind in gr.Windows)
                    {
                        if (((IActiveBorderContainer)wind).Active)
                        {
                            if (!list.Contains(gr))
                            {
                                list.Add(gr);
                            }
                        }
                    }
                }
                
                return list;
            }
        }

        /// <summary>
        /// Passes the key event to each group that has an active window, in Groups order.
        /// </summary>
        internal void ProcessKey(KeyEventArgs e)
        {
            foreach (AutoDisplayGroup group in ActiveSelectedGroups)
            {
                group.ProcessKeyEvent(e);
            }
        }


        /// <summary>
        /// In Custom mode the wheel goes to the group mapped from the container's sheet. In Sheet
        /// and ExamTab modes it goes to the group at that sheet's index, so the container's parent
        /// must be an ISheetView there. Other modes scroll every group that has an active window.
        /// </summary>
        internal void ProcessMouseWheel(IImageSeriesContainer container, MouseEventArgs e)
        {

            if ((autoDisplayControl.GroupMode == GroupMode.Custom) || (autoDisplayControl.GroupMode == GroupMode.Sheet) || (autoDisplayControl.GroupMode == GroupMode.ExamTab))
            {
                if (autoDisplayControl.GroupMode == GroupMode.Custom)
                {
                    GetGroupFromSheetIndex(((ISheetView)container.Parent).SheetIndex).ProcessWheel(e, container);
                }
                else
                {
                    groups[((ISheetView)container.Parent).SheetIndex].ProcessWheel(e, container);
                }
            }
            else
            {
                foreach (AutoDisplayGroup group in ActiveSelectedGroups)
                {
                    group.ProcessWheel(e, container);
                }
            }
        }

        /// <summary>
        /// In auto mode every group whose frames include the image scrolls to it on the given
        /// sheet, and its active border moves to the windows showing it. Otherwise the window with
        /// the lowest Index gets the image, and each bordered window becomes active only if it
        /// shows the image.
        /// </summary>
        public void ProcessImage(Image image, ISheetView sheetView)
        {
            if (SerializableSettings<AutoDisplaySettings>.Instance.AutoDisplayActive)
            {
                foreach (AutoDisplayGroup group in groups)
                {
                    if (Array.IndexOf(group.Frames, image) >= 0)
                    {
                        group.ScrollToFramePage(image, sheetView);
                        foreach (IImageSeriesContainer container in group.Windows)
                        {
                            if (container is IActiveBorderContainer)
                            {
                                ((IActiveBorderContainer)container).Active = container.Frame == image;
                            }
                        }
                    }
                }
            }
            else
            {
                List<IControllerWindow> lst = new List<IControllerWindow>(Windows);
                // Windows here are ordered by their own Index, not by page-wide position, and each
                // must be an ILayoutWnd for the cast.
                lst.Sort(delegate(IControllerWindow w1, IControllerWindow w2) { return ((ILayoutWnd)w1).Index.CompareTo(((ILayoutWnd)w2).Index); });
                if (lst.Count > 0) ((IImageSeriesContainer)lst[0]).Frame = image;
                foreach (IControllerWindow wnd in lst)
                {
                    if (wnd is IActiveBorderContainer)
                        ((IActiveBorderContainer)wnd).Active =
                            ((IImageSeriesContainer)wnd).Frame == image;
                }
            }
        }
        ///<summary>Fires when number of groups changed.</summary>
        public event EventHandler GroupsChanged;
    }

}
