/*
 * Builds the right-click menu for an image's series, offering close, flip, sorting by per-frame
 * DICOM values, database update and save-as-new, local DICOM storage, scout mark removal, a nested
 * menu of marks, a presentative flag, and items added by registered builders. Marks and the
 * presentative flag are stored in the series' SeriesDbInfo XML. The menu listens to series change
 * events and resyncs its check states through MultiVoxInstance.MainContext, detaching its own
 * handlers while doing so, so that a resync is not written back. On Disposed it drops those
 * subscriptions and clears image, and Dispose releases whatever the builders returned. The sorting
 * helpers are static and work on any ImageSeries without a menu.
 */
namespace Welsario.MultiVox.Base
{
    using Image = Welsario.Imaging.Image;
    using Welsario.Imaging;
    using Welsario.MultiVox.Base.LocalDB;
    using Welsario.MultiVox.Base.LocalDICOMStorage.Base;
using Welsario.MultiVox.Base.Properties;
    using Welsario.MultiVox.Configuration;
    using Welsario.MultiVox.Info;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml;
    using Welsario.Framework;
    using Ninject;
    using Welsario.MultiVox.Context;
    using Welsario.Dicom.Lib;
    using Welsario.Imaging.Overlay;

    public class ImageContextMenuStrip : ContextMenuStrip
    {
        /// <summary>
        /// Items are added in a fixed order, so the visible layout follows this sequence. Optional
        /// sections (database items, marks) are left out entirely rather than disabled when their
        /// preconditions fail.
        /// </summary>
        public ImageContextMenuStrip(Image image)
        {
            this.image = image;

            Items.Add(Resources.String_CloseImageSeries, null, CloseSeries);
            Items.Add(new ToolStripSeparator());
            Items.Add(Resources.String_FlipSeries, null, FlipSeries);

            sortItem = new ToolStripMenuItem(Resources.String_SortFrames);
            Items.Add(sortItem);
            // Each sort entry carries its SortOptions in Tag, and SortByDicom reads it back from
            // the clicked item; Name supplies the localized text, e.g. the echo label followed by
            // the ascending word in brackets.
            var Sort_Asc_Echo = new SortOptions(SortEnum.Echo, true);
            sortItem.DropDown.Items.Add(Sort_Asc_Echo.Name, null, SortByDicom).Tag = Sort_Asc_Echo;
            var Sort_Desc_Echo = new SortOptions(SortEnum.Echo, false);
            sortItem.DropDown.Items.Add(Sort_Desc_Echo.Name, null, SortByDicom).Tag = Sort_Desc_Echo;
            sortItem.DropDown.Items.Add(new ToolStripSeparator());
            var Sort_Asc_Number = new SortOptions(SortEnum.ImageNumber, true);
            sortItem.DropDown.Items.Add(Sort_Asc_Number.Name, null, SortByDicom).Tag = Sort_Asc_Number;
            var Sort_Desc_Number = new SortOptions(SortEnum.ImageNumber, false);
            sortItem.DropDown.Items.Add(Sort_Desc_Number.Name, null, SortByDicom).Tag = Sort_Desc_Number;
            sortItem.DropDown.Items.Add(new ToolStripSeparator());
            var Sort_Asc_Time = new SortOptions(SortEnum.ImageTime, true);
            sortItem.DropDown.Items.Add(Sort_Asc_Time.Name, null, SortByDicom).Tag = Sort_Asc_Time;
            var Sort_Desc_Time = new SortOptions(SortEnum.ImageTime, false);
            sortItem.DropDown.Items.Add(Sort_Desc_Time.Name, null, SortByDicom).Tag = Sort_Desc_Time;
            sortItem.DropDown.Items.Add(new ToolStripSeparator());
            var Sort_Asc_Slicepos = new SortOptions(SortEnum.SlicePosition, true);
            sortItem.DropDown.Items.Add(Sort_Asc_Slicepos.Name, null, SortByDicom).Tag = Sort_Asc_Slicepos;
            var Sort_Desc_Slicepos = new SortOptions(SortEnum.SlicePosition, false);
            sortItem.DropDown.Items.Add(Sort_Desc_Slicepos.Name, null, SortByDicom).Tag = Sort_Desc_Slicepos;


            // Without a Multivox instance, updateInDBItem and saveAsNewInDBItem stay null, and
            // UpdateDBItemEnabled returns early on that null.
            if (MultiVoxInstance.Multivox != null)
            {
                Items.Add(new ToolStripSeparator());

                updateInDBItem = Items.Add(Resources.String_UpdateInDB);
                updateInDBItem.Click += updateInDBItem_Click;
                saveAsNewInDBItem = Items.Add(Resources.String_SaveLikeNewSeries);
                saveAsNewInDBItem.Click += saveLikeNewInDBItem_Click;


                UpdateDBItemEnabled();

            }


            storeInLocalDICOMStorage = Items.Add(Resources.String_PutToLocalStorage);
            storeInLocalDICOMStorage.Click += storeInLocalDICOMStorage_Click;
            // The enabled state is computed once here; none of the series event handlers refresh
            // it afterwards.
            UpdateStoreDICOMItemEnabled();

            Items.Add(Resources.String_RemoveScoutReferenceImageMark, null, RemoveReferenceMark);

            // Both subscriptions are removed in SeriesContextMenuStrip_Disposed, so the series
            // does not keep calling into a disposed menu.
            image.Series.InfoExChanged += series_InfoExChanged;

            image.Series.SeriesDbInfoChanged += series_SeriesDbInfoChanged;
            Disposed += SeriesContextMenuStrip_Disposed;

            //marks

            string modality = null;
            // The marks list is looked up by modality; a missing InfoEx or an empty modality
            // leaves marks null, and no Marks submenu is built.
            if (image.Series.InfoEx != null)
                modality = image.Series.InfoEx.Modality;
            if (!String.IsNullOrEmpty(modality))
                marks = MarksDictionary.GetMarks(modality);

            if (marks != null && marks.Length > 0)
            {
                BuildMarksMenuItems();
                UpdateMarksFromSeries();
            }

            //presentative flag
            var multiVoxSeriesInfo = MultiVoxSeriesInfo.GetInfo(image.Series);
            Items.Add(new ToolStripSeparator());
            isPresentativeItem = new ToolStripMenuItem(Resources.String_IsPresentative);
            isPresentativeItem.Checked = SeriesDbInfoHelper.IsPresentative(image.Series);
            isPresentativeItem.CheckOnClick = true;
            isPresentativeItem.CheckedChanged += isPresentativeItem_CheckedChanged;
            // When the series has no rights info, the item keeps its default enabled state and the
            // user can toggle it.
            if (multiVoxSeriesInfo != null && multiVoxSeriesInfo.Rights != null)
                isPresentativeItem.Enabled = multiVoxSeriesInfo.Rights.CanUserModifyPresentationImageFlag;
            Items.Add(isPresentativeItem);

            // Static handlers only receive the item collection and the image. Kernel builders must
            // return an IDisposable, which is held in disposableList until this menu is disposed.
            foreach (var handler in MultiVoxInstance.ImageContextBuilder.Handlers)
            {
                handler(Items, image);
            }

            foreach (var ib in DependencyInjection.MainKernel.GetAll<IImageContextBuilder>())
            {
                disposableList.Add(ib.BuildMenuItems(Items, image));
            }

            // Scaling is applied only when the configured display scale factor differs from
            // exactly 1.0.
            if (SerializableSettings<Welsario.MultiVox.Configuration.LocalSettings>.Instance.DisplayScaleFactor != 1.0f)
            {
                new Welsario.MultiVox.Base.ScaleOperator(this);
            }
        }

        /// <summary>
        /// Builder disposables are released before the base strip disposes its items, and this
        /// happens whether or not disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            disposableList.Dispose();
            base.Dispose(disposing);
        }

        private readonly DisposableList disposableList = new DisposableList();


        private void UpdateStoreDICOMItemEnabled()
        {
            storeInLocalDICOMStorage.Enabled = Welsario.MultiVox.Base.LocalDB.Storage.CanStoreDICOM(image.Series);
        }


        void storeInLocalDICOMStorage_Click(object sender, EventArgs e)
        {
            DependencyInjection.Get<IStoreToLocalDicomStorage>().StoreSeriesToDicomStorage(image.Series);
        }


        /// <summary>
        /// After the flag is written to the series XML, PerformSeriesDbInfoChanged lets listeners
        /// (this menu included) resync. The server copy is then updated with the whole SeriesDBInfo
        /// for the series Guid, and a "MultiVoxSeriesChanged" message is left in the RIS context.
        /// </summary>
        void isPresentativeItem_CheckedChanged(object sender, EventArgs e)
        {
            //обновим isPresentative в image.Series.SeriesDBInfo
            SeriesDbInfoHelper.SetPresentative(image.Series, isPresentativeItem.Checked);
            image.Series.PerformSeriesDbInfoChanged();
            //обновим на сервере
            lock (typeof(RisInstance))
            {
                if (RisInstance.ExtendedRis != null)
                {
                    RisInstance.ExtendedRis.UpdateSeriesDBInfo(image.Series.Guid, SeriesDBInfo.GetSeriesDBInfo(image.Series));
                    RisInstance.Context.LeaveMessage("MultiVoxSeriesChanged", "true");
                }
            }
        }

        /// <summary>
        /// Turns dash-separated mark names into nested submenus. Example: marks "Head-Left",
        /// "Head-Right" and "Chest" give Marks &gt; Head &gt; Left, Marks &gt; Head &gt; Right and
        /// Marks &gt; Chest. A prefix shared by only one mark gets no submenu of its own:
        /// "Spine-Lumbar" alone appears directly under Marks as "Lumbar".
        /// </summary>
        private void BuildMarksMenuItems()
        {
            Items.Add(new ToolStripSeparator());
            marksItem = new ToolStripMenuItem(Resources.String_Marks);
            Items.Add(marksItem);

            List<string[]> splittedItems = new List<string[]>();
            int maxLength = 0;
            foreach (string m in marks)
            {
                // Empty segments are dropped, so "A--B" splits to A and B and is tagged as "A-B".
                var vals = m.Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                splittedItems.Add(vals);
                if (vals.Length > maxLength)
                    maxLength = vals.Length;
            }
            // Maps a prefix such as "Head" to its submenu; the empty key is the Marks item itself,
            // and this is where the upward search ends.
            Dictionary<string, ToolStripMenuItem> rootItemsDict = new Dictionary<string, ToolStripMenuItem>();
            rootItemsDict[""] = marksItem;
            foreach (var m in splittedItems)
            {
                string name = GetSubName(m, m.Length);
                var parentItem = GetRootItem(splittedItems, rootItemsDict, name);
                // Null means the mark's prefix is shared by several marks and has no submenu yet,
                // so one is created and attached under its own parent, found or created
                // recursively.
                if (parentItem == null)
                {
                    string rootName = GetRootItemName(name);
                    parentItem = new ToolStripMenuItem(rootName);
                    rootItemsDict[rootName] = parentItem;
                    GetOrCreateRootItem(splittedItems, rootItemsDict, rootName).DropDownItems.Add(parentItem);
                }
                // Text is the name without its prefix. Tag keeps the full joined name, which is
                // the value stored in and matched against the Mark elements of SeriesDbInfo.
                var item = new ToolStripMenuItem(PreprocessItemName(name));
                item.Tag = name;
                parentItem.DropDownItems.Add(item);

                item.CheckOnClick = true;
                item.CheckedChanged += markItem_CheckedChanged;
                contextmarkItems.Add(item);
            }
        }
        /// <summary>
        /// Finds the submenu for itemName or creates it, creating missing ancestors first. Each
        /// recursion drops the last segment, so it ends at the empty key that maps to Marks.
        /// </summary>
        private ToolStripMenuItem GetOrCreateRootItem(List<string[]> splittedItems, Dictionary<string, ToolStripMenuItem> rootItemsDict, string itemName)
        {
            var parentItem = GetRootItem(splittedItems, rootItemsDict, itemName);
            if (parentItem == null)
            {
                string rootName = GetRootItemName(itemName);
                parentItem = new ToolStripMenuItem(rootName);
                rootItemsDict[rootName] = parentItem;
                GetOrCreateRootItem(splittedItems, rootItemsDict, rootName).DropDownItems.Add(parentItem);
            }
            return parentItem;
        }
        /// <summary>
        /// Strips the prefix and the dash after it: "Head-Left" becomes "Left", and "Chest" (empty
        /// prefix) stays "Chest".
        /// </summary>
        private string PreprocessItemName(string itemName)
        {
            string name = itemName.Substring(GetRootItemName(itemName).Length);
            if (name.StartsWith("-"))
                name = name.Substring(1);
            return name;

        }
        /// <summary>
        /// Looks up the submenu for the prefix of itemName. If none exists and more than one mark
        /// shares that prefix, it returns null so the caller creates one. Otherwise it moves up one
        /// level, so prefixes with a single mark collapse into their parent, ending at Marks.
        /// </summary>
        private ToolStripMenuItem GetRootItem(List<string[]> splittedItems, Dictionary<string, ToolStripMenuItem> rootItemsDict, string itemName)
        {
            ToolStripMenuItem rootItem = null;

            var rootName = GetRootItemName(itemName);
            if (rootItemsDict.ContainsKey(rootName))
                rootItem = rootItemsDict[rootName];
            if (rootItem == null)
            {
                if (ItemsCountForName(splittedItems, itemName) > 1)
                    return null;
                rootName = GetRootItemName(rootName);
                if (rootName == "")
                    return rootItemsDict[""];
                else
                    return GetRootItem(splittedItems, rootItemsDict, rootName);
            }
            else
                return rootItem;
        }

        /// <summary>
        /// Returns every segment but the last, joined with dashes: "A-B-C" gives "A-B", and a
        /// single segment gives "".
        /// </summary>
        private static string GetRootItemName(string itemName)
        {
            string rootName;
            var names = itemName.Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
            rootName = "";
            if (names.Length > 1)
                rootName = GetSubName(names, names.Length - 1);
            return rootName;
        }
        /// <summary>
        /// Counts the marks whose prefix equals the prefix of name. For "Head-Left" among
        /// "Head-Left", "Head-Right" and "Chest" the prefix is "Head" and the count is 2.
        /// </summary>
        int ItemsCountForName(List<string[]> splittedItems, string name)
        {
            string rootName = "";
            var vals = name.Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
            if (vals.Length > 1)
                rootName = GetSubName(vals, vals.Length - 1);

            int count = 0;
            foreach (var m in splittedItems)
            {
                string val = "";
                if (m.Length > 1)
                    val = GetSubName(m, m.Length - 1);
                if (val == rootName)
                    count++;
            }
            return count;
        }

        /// <summary>
        /// Joins the first i segments with dashes and trims the trailing dash, e.g. (["A","B","C"],
        /// 2) gives "A-B". i must be at least 1, since the trim removes one character from the
        /// joined text.
        /// </summary>
        private static string GetSubName(string[] m, int i)
        {
            string subName = "";
            for (int j = 0; j < i; j++)
            {
                subName += m[j] + "-";
            }
            subName = subName.Remove(subName.Length - 1);
            return subName;
        }

        /// <summary>
        /// Rebuilds the check states from the Name attributes of the Mark children under the
        /// series' Marks node. With no SeriesDbInfo or no Marks node, every mark item is unchecked.
        /// </summary>
        private void UpdateMarksFromSeries()
        {
            if (marksItem == null || image == null)
                return;
            List<string> marks = new List<string>();
            if (image.Series.SeriesDbInfo != null)
            {
                var marksNode = image.Series.SeriesDbInfo.SelectSingleNode("Marks");
                if (marksNode != null)
                    foreach (XmlElement el in marksNode.ChildNodes)
                    {
                        marks.Add(el.GetAttribute("Name"));
                    }
            }
            // Handlers are detached while Checked is set, so this sync does not run
            // markItem_CheckedChanged and write the XML back or raise another change event.
            foreach (var item in contextmarkItems)
                item.CheckedChanged -= markItem_CheckedChanged;
            foreach (var item in contextmarkItems)
                item.Checked = marks.Contains((string)item.Tag);
            foreach (var item in contextmarkItems)
                item.CheckedChanged += markItem_CheckedChanged;
        }

        /// <summary>
        /// Runs through MainContext.Post, so the menu is updated later on that context rather than
        /// inside the code that raised the event.
        /// </summary>
        void series_SeriesDbInfoChanged(object sender, EventArgs e)
        {
            MultiVoxInstance.MainContext.Post(a =>
            {
                // The posted callback can run after Disposed has cleared image, so it stops there.
                if (image == null)
                    return;
                UpdateMarksFromSeries();
                if (isPresentativeItem != null)
                {
                    //обновим флаг presentative
                    isPresentativeItem.CheckedChanged -= isPresentativeItem_CheckedChanged;
                    isPresentativeItem.Checked = SeriesDbInfoHelper.IsPresentative(image.Series);
                    isPresentativeItem.CheckedChanged += isPresentativeItem_CheckedChanged;
                }
            }, null);
        }

        /// <summary>
        /// Adds or removes one Mark element for the toggled item, creating SeriesDbInfo and its
        /// Marks node if they are missing. Existing names are collected first, so checking an item
        /// never duplicates a mark and unchecking removes only a mark that is present.
        /// </summary>
        void markItem_CheckedChanged(object sender, EventArgs e)
        {
            var item = ((ToolStripMenuItem)sender);
            if (image.Series.SeriesDbInfo == null)
                image.Series.InitializeSeriesDbInfo();
            XmlElement info = image.Series.SeriesDbInfo;
            XmlNode marksNode = info.SelectSingleNode("Marks");
            if (marksNode == null)
            {
                marksNode = Image.Document.CreateElement("Marks");
                info.AppendChild(marksNode);
            }

            var marks = new List<string>();
            foreach (XmlElement el in marksNode.ChildNodes)
            {
                marks.Add(el.GetAttribute("Name"));
            }

            if (item.Checked)
            {
                if (!marks.Contains((string)item.Tag))
                {
                    XmlElement markEl = Image.Document.CreateElement("Mark");
                    markEl.SetAttribute("Name", (string)item.Tag);
                    marksNode.AppendChild(markEl);
                }
            }
            else
            {
                if (marks.Contains((string)item.Tag))
                    marksNode.RemoveChild(marksNode.SelectSingleNode(String.Format("Mark[@Name='{0}']", (string)item.Tag)));
            }
            // Assigning SeriesDbInfo and raising the change event makes series_SeriesDbInfoChanged
            // post a resync of every mark item and of the presentative flag.
            image.Series.SeriesDbInfo = info;
            image.Series.PerformSeriesDbInfoChanged();
        }

        /// <summary>
        /// Clears the ScoutReferenceImage="true" attribute on every frame of the series, raising
        /// the frame change event only for frames that actually had it.
        /// </summary>
        private void RemoveReferenceMark(object sender, EventArgs e)
        {
            foreach (Image frame in image.Series)
            {
                if ((frame.FrameDbInfo != null) && (frame.FrameDbInfo.GetAttribute("ScoutReferenceImage") == "true"))
                {
                    frame.FrameDbInfo.RemoveAttribute("ScoutReferenceImage");
                    frame.PerformFrameDbInfoChanged();
                }
            }
        }

        /// <summary>
        /// Builds a new series from clones of the current frames, with FrameUID set to "Unknown" on
        /// each clone and SeriesUID set to "Unknown" on the new series. Patient and exam info is
        /// copied when the source info came from the database. The new series is added to the
        /// default list and then saved under the exam's Guid.
        /// </summary>
        private void saveLikeNewInDBItem_Click(object sender, EventArgs e)
        {
            Information info = null;
			List<Image> frameList = new List<Image>();
            foreach (Image frame in image.Series)
            {
				Image imageReducedFrameInfo = (Image)frame.Clone();
                if (imageReducedFrameInfo.FrameDbInfo == null) imageReducedFrameInfo.InitializeFrameDbInfo();
                imageReducedFrameInfo.FrameDbInfo.SetAttribute("FrameUID", "Unknown");
                frameList.Add(imageReducedFrameInfo);
                if ((image.Series.InfoEx is Information) && ((Information)frame.Series.InfoEx).IsFromDB)
                    info = SeriesUtils.MakePatentExamInformationCopy((Information)frame.Series.InfoEx);
            }
            if (frameList.Count > 0)
            {
                // The series is created and registered in ImageSeriesList.Default before
                // SaveImageSeriesToDB is called with its Guid.
                var series = new ImageSeries(frameList.ToArray());
                series.InitializeSeriesDbInfo();
                series.SeriesDbInfo.SetAttribute("SeriesUID", "Unknown");
                if (info != null)
                    series.InfoEx = info;
                ImageSeriesList.Default.Add(series);
                MultiVoxInstance.Multivox.SaveImageSeriesToDB(info.Exam.Guid, new Guid[] { series.Guid });
            }
        }

        /// <summary>
        /// Follows the same rule as UpdateDBItemEnabled. A series that qualifies for the common
        /// path is saved through Multivox under its exam Guid; otherwise each custom store provider
        /// that accepts the series stores it.
        /// </summary>
        private void updateInDBItem_Click(object sender, EventArgs e)
        {
            if (IsCommonUpdateEnabled)
            {
                var info = image.Series.InfoEx as Information;
                MultiVoxInstance.Multivox.SaveImageSeriesToDB(info.Exam.Guid, new Guid[] { image.Series.Guid });
            }
            else
            {
                foreach (ICustomStoreProvider provider in DependencyInjection.MainKernel.GetAll<ICustomStoreProvider>())
                {
                    if (provider.CanStore(image.Series))
                        provider.StoreSeries(image.Series);
                }
            }
        }


        /// <summary>
        /// True only when the series info is an Information from the database and, if rights are
        /// present, CanUpdateInDB is also true. A null image, as after disposal, gives false.
        /// </summary>
        private bool IsCommonUpdateEnabled
        {
            get
            {
                if (image == null)
                    return false;
                bool enabled = false;
                if (image.Series.InfoEx is Information)
                    enabled = ((Information)image.Series.InfoEx).IsFromDB;
                else
                    enabled = false;

                var series = MultiVoxSeriesInfo.GetInfo(image.Series);
                if (series != null && series.Rights != null)
                    enabled &= series.Rights.CanUpdateInDB;
                return enabled;
            }
        }


        /// <summary>
        /// Save-as-new follows only the common rule. Update is also enabled when any registered
        /// ICustomStoreProvider reports it can store the series.
        /// </summary>
        private void UpdateDBItemEnabled()
        {
            if (image == null || updateInDBItem == null)
                return;
            updateInDBItem.Enabled = saveAsNewInDBItem.Enabled = IsCommonUpdateEnabled;

            if (!updateInDBItem.Enabled)
            {
                updateInDBItem.Enabled = DependencyInjection.MainKernel.GetAll<ICustomStoreProvider>().Any(q => q.CanStore(image.Series));
            }
        }

        /// <summary>
        /// Unhooks the series events and clears image, which the posted callbacks and
        /// IsCommonUpdateEnabled check for.
        /// </summary>
        void SeriesContextMenuStrip_Disposed(object sender, EventArgs e)
        {
            Disposed -= SeriesContextMenuStrip_Disposed;
            image.Series.InfoExChanged -= series_InfoExChanged;
            image.Series.SeriesDbInfoChanged -= series_SeriesDbInfoChanged;
            image = null;
        }

        /// <summary>
        /// A change of series info can change IsCommonUpdateEnabled, so the database items are
        /// re-evaluated on the main context.
        /// </summary>
        void series_InfoExChanged(object sender, EventArgs e)
        {
            MultiVoxInstance.MainContext.Post(a => UpdateDBItemEnabled(), null);
        }


        #region marks

        /// <summary>
        /// Mark names for the series modality, dash-separated by level; null when the modality has
        /// none.
        /// </summary>
        private string[] marks;

        /// <summary>
        /// Every leaf mark item, in the order of marks; these are the items the sync and toggle
        /// handlers touch.
        /// </summary>
        List<ToolStripMenuItem> contextmarkItems = new List<ToolStripMenuItem>();

        ToolStripItem updateInDBItem, storeInLocalDICOMStorage;
        ToolStripItem saveAsNewInDBItem;
        ToolStripMenuItem sortItem;

        private ToolStripMenuItem marksItem;
        ToolStripMenuItem isPresentativeItem;

        /// <summary>
        /// Null after disposal.
        /// </summary>
        private Image image;

        #endregion

        #region sorting

        /// <summary>
        /// Pairs a frame's FrameIndex with its sort key; frames without a key get 0.
        /// </summary>
        private struct SortItem
        {
            public readonly int frameIndex;
            public readonly double value;
            public SortItem(int frameIndex)
            {
                this.frameIndex = frameIndex;
                this.value = 0;
            }
            public SortItem(int frameIndex, double value)
            {
                this.frameIndex = frameIndex;
                this.value = value;
            }

            public override string ToString()
            {
                return frameIndex.ToString();
            }
        }

        /// <summary>
        /// InstanceNumber and Instance are aliases with the same value as ImageNumber, so they
        /// select the same case and the same label in SortOptions.
        /// </summary>
        public enum SortEnum
        {
            Echo, ImageNumber, ImageTime, SlicePosition,
            // ImageNumber sorts by (0020,0013), the Instance Number.
            InstanceNumber = ImageNumber,
            Instance = ImageNumber
        }
        /// <summary>
        /// Immutable sort key and direction, used as the Tag of each sort menu item.
        /// </summary>
        public class SortOptions
        {
            private readonly static Dictionary<SortEnum, string> dict;
            static SortOptions()
            {
                dict = new Dictionary<SortEnum, string>();
                dict[SortEnum.Echo] = Resources.String_EchoTime;
                dict[SortEnum.ImageNumber] = Resources.String_ImageNumber;
                dict[SortEnum.ImageTime] = Resources.String_ImageTime;
                dict[SortEnum.SlicePosition] = Resources.String_SlicePosition;
            }
            private readonly bool ascending;
            private readonly SortEnum sortType;
            public SortOptions(SortEnum sortType, bool ascending)
            {
                this.sortType = sortType;
                this.ascending = ascending;
            }
            public bool Ascending
            {
                get
                {
                    return ascending;
                }
            }
            public SortEnum SortType
            {
                get
                {
                    return sortType;
                }
            }
            /// <summary>
            /// Combines the label for the sort type with the localized direction. Every SortEnum
            /// value, aliases included, has a label, because the aliases equal ImageNumber.
            /// </summary>
            public string Name
            {
                get
                {
                    return String.Format("{0} ({1})", dict[sortType], ascending ? Resources.String_Ascending : Resources.String_Descending);
                }
            }


        }


        /// <summary>
        /// Returns the frames ordered by ascending slice position without changing the series
        /// itself.
        /// </summary>
        public static Image[] SortSeriesBySlicePosition(ImageSeries series)
        {
            var dict = GetFramesDictionary(series, SortEnum.SlicePosition);
            Array.Sort(dict, (i1, i2) =>
            {
                return i1.value.CompareTo(i2.value);
            });
            Image[] res = new Image[dict.Length];
            for (int i = 0; i < dict.Length; i++)
            {
                res[i] = series[dict[i].frameIndex];
            }
            return res;

        }

        /// <summary>
        /// Ignores items whose Tag is not SortOptions, such as separators.
        /// </summary>
        private void SortByDicom(object sender, EventArgs args)
        {
            var opts = ((ToolStripMenuItem)sender).Tag as SortOptions;
            if (opts == null)
                return;
            ResortSeries(image.Series, opts);
        }

        /// <summary>
        /// Sorts the frames by key, reorders the series in place, renumbers frame indices and
        /// raises one frame-order event. Frames with no key sort as 0; for example, echo values 30,
        /// missing and 10 give the order missing, 10, 30 when ascending.
        /// </summary>
        public static void ResortSeries(ImageSeries series, SortOptions opt)
        {
            var items = GetFramesDictionary(series, opt.SortType);
            // Ties are broken by the original frame index. The descending comparer negates both
            // the key comparison and the index comparison, so descending is the exact reverse of
            // ascending.
            if (opt.Ascending)
                Array.Sort(items, (i1, i2) =>
                {
                    if (i1.value.CompareTo(i2.value) != 0)
                        return i1.value.CompareTo(i2.value);
                    return i1.frameIndex.CompareTo(i2.frameIndex);
                });
            else
                Array.Sort(items, (i1, i2) =>
                {
                    if (i1.value.CompareTo(i2.value) != 0)
                        return -i1.value.CompareTo(i2.value);
                    return -i1.frameIndex.CompareTo(i2.frameIndex);
                });
            // Position i receives the frame whose FrameIndex equals items[i].frameIndex. Frames
            // are found by FrameIndex rather than by position because earlier swaps have moved
            // them. Example: sorted indices 2, 0, 1 swap f0 with f2 (giving f2 f1 f0), then f1
            // with f0 (giving f2 f0 f1); the last step then swaps f1 with itself.
            for (int i = 0; i < series.Count; i++)
            {
                if (items[i].frameIndex != i)
                {
                    int i1 = i;
                    series.SwapImages(series[i], Array.Find(series.ToArray(), f => f.FrameIndex == items[i1].frameIndex), false);
                }
            }
            // Only after every swap are the frame indices renumbered to match the new positions.
            series.SetFrameIndices();
            series.PerformSeriesFramesOrderChanged();
        }

        /// <summary>
        /// Produces one SortItem per frame, in series order. The key is 0 when the frame has no
        /// ImageOverlayInfo, no DICOM dataset, no element for the chosen type, or no frame plane.
        /// </summary>
        private static SortItem[] GetFramesDictionary(ImageSeries series, SortEnum sortEnum)
        {

            var res = new List<SortItem>(series.Count);

            foreach (Image f in series)
            {
                if (f.InfoEx is ImageOverlayInfo)
                {
                    var info = f.InfoEx as ImageOverlayInfo;
                    if (info.DicomDataSet != null)
                    {
                        switch (sortEnum)
                        {
                            case SortEnum.Echo:
                                {
                                    var tmp = info.DicomDataSet.FindItem(0x00180081);
                                    if (tmp != null && tmp.Data != null)
                                    {
                                        res.Add(new SortItem(f.FrameIndex, (double)tmp.Data));
                                    }
                                    else
                                        res.Add(new SortItem(f.FrameIndex));
                                }
                                break;
                            case SortEnum.ImageNumber:
                                {
                                    var tmp = info.DicomDataSet.FindItem(0x00200013);
                                    if (tmp != null && tmp.Data != null)
                                    {
                                        res.Add(new SortItem(f.FrameIndex, (int)tmp.Data));
                                    }
                                    else
                                        res.Add(new SortItem(f.FrameIndex));
                                }
                                break;
                            case SortEnum.ImageTime:
                                {
                                    var tmp = info.DicomDataSet.FindItem(0x00080033);
                                    if (tmp != null && tmp.Data != null)
                                    {
                                        // The time is converted to seconds of the day, so 10:30:15
                                        // gives 37815.
                                        res.Add(new SortItem(f.FrameIndex, ((TimeSpan)tmp.Data).TotalSeconds));
                                    }
                                    else
                                        res.Add(new SortItem(f.FrameIndex));
                                    break;
                                }
                            case SortEnum.SlicePosition:
                                {
                                    // The cross product of the row and column direction cosines is
                                    // the slice normal, and its dot product with the image
                                    // position gives the position along that normal. Example:
                                    // orientation 1,0,0,0,1,0 gives normal 0,0,1, so position
                                    // (-100, -100, 42.5) gives 42.5.
                                    var plane = info.Frame.FramePlane();
                                    if (plane != null)
                                    {
                                        var orient = plane.ImageOrientation;
                                        var position = plane.ImagePosition;
                                        var x_orient = new double[] { orient[0], orient[1], orient[2] };
                                        var y_orient = new double[] { orient[3], orient[4], orient[5] };
                                        double x1 = x_orient[1] * y_orient[2] - y_orient[1] * x_orient[2];
                                        double x2 = x_orient[2] * y_orient[0] - y_orient[2] * x_orient[0];
                                        double x3 = x_orient[0] * y_orient[1] - y_orient[0] * x_orient[1];
                                        double val = position[0] * x1 + position[1] * x2 + position[2] * x3;
                                        res.Add(new SortItem(f.FrameIndex, val));
                                    }
                                    else
                                    {
                                        res.Add(new SortItem(f.FrameIndex));
                                    }
                                }
                                break;
                        }

                    }
                    else
                    {
                        res.Add(new SortItem(f.FrameIndex));
                    }
                }
                else
                {
                    res.Add(new SortItem(f.FrameIndex));
                }


            }

            return res.ToArray();
        }

        #endregion

        /// <summary>
        /// Reverses frame order by swapping i with Count-1-i for the first Count/2 positions. With
        /// 5 frames it swaps 0 with 4 and 1 with 3, leaving 2 in place. One order event is raised
        /// at the end.
        /// </summary>
        public void FlipSeries(object sender, EventArgs args)
        {
            for (int i = 0; i < image.Series.Count / 2; i++)
            {
                Image front = image.Series[i], back = image.Series[(image.Series.Count - i) - 1];
                image.Series.SwapImages(front, back);
            }

            image.Series.PerformSeriesFramesOrderChanged();
        }

        /// <summary>
        /// Extension point resolved from the main kernel. The returned IDisposable lives as long as
        /// the menu and is disposed with it.
        /// </summary>
        public interface IImageContextBuilder
        {
            IDisposable BuildMenuItems(ToolStripItemCollection collection, Image image);
        }

        /// <summary>
        /// Removes the series only after a Yes answer, and only if the default list still contains
        /// it.
        /// </summary>
        public void CloseSeries(object sender, EventArgs args)
        {
            if (MessageBox.Show(MultiVoxInstance.MainForm, Resources.String_CloseImageSeries + "?", "MultiVox", MessageBoxButtons.YesNo) == DialogResult.Yes)
                if (ImageSeriesList.Default.Contains(image.Series))
                {
                    ImageSeriesList.Default.Remove(image.Series);
                }
        }
    }

}
