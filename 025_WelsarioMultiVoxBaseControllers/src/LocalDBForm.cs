/*
 * Shows the local DICOM storage as a searchable, read-only table in which each row is one group of
 * stored items sharing a study ID and patient ID. The form loads through LoadItems, which rebuilds
 * the grid from the patient name and ID boxes and updates the free-space status text. Edits to the
 * search boxes and change notices from the storage both go through a 500 ms restartable timer, so
 * bursts of changes cause a single reload. Series dropped on the save label are written to
 * storage, a double-click opens a row's files in the viewer, and the row context menu deletes a
 * row's files and records on a background progress form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Welsario.Dicom.Lib;
using Welsario.Dicom.Windows;
using Welsario.EntLib.Logging;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Base.LocalDB;
using Welsario.MultiVox.BaseControllers.Properties;
using Welsario.MultiVox.Configuration;
using Welsario.Windows.Forms;
using LocalDB = Welsario.MultiVox.Base.LocalDB;


namespace Welsario.MultiVox.BaseControllers
{
    public partial class LocalDBForm : Form, IContextMenuStripsContainer
    {
        /// <summary>
        /// Mode handed to LoadSeries on double-click so an already-open series can be activated in
        /// its series browser; it may be null, which LoadSeries tolerates.
        /// </summary>
        ModeBase ownerMode;
        public LocalDBForm(ModeBase ownerMode)
        {
            this.ownerMode = ownerMode;
            InitializeComponent();
            if (SerializableSettings<UISettings>.Instance.UseDarkScheme)
                new BackColorOperator(this);

            // With auto-generation off, only the designer columns appear, each bound to a
            // DisplayItem property by its DataPropertyName.
            dataGridView_Items.AutoGenerateColumns = false;

            Load += LocalDBForm_Load;
            FormClosed += LocalDBForm_FormClosed;

            label_SaveArea.DragEnter += label_SaveArea_DragEnter;
            label_SaveArea.DragDrop += label_SaveArea_DragDrop;

            // This subscription is removed in LocalDBForm_FormClosed, so the storage stops calling
            // into the form once it is closed.
            LocalDB.Storage.ItemsChanged += Storage_ItemsChanged;
        }

        void LocalDBForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            LocalDB.Storage.ItemsChanged -= Storage_ItemsChanged;
        }

        void Storage_ItemsChanged(object sender, EventArgs e)
        {
            // Send runs the callback synchronously on the main context, so TimerFire creates and
            // restarts its Windows Forms timer on the UI thread even when the storage raises the
            // event from another thread.
            MultiVoxInstance.MainContext.Send((a) =>
            {
                TimerFire();
            }, null);      
        }

        void LocalDBForm_Load(object sender, EventArgs e)
        {
            // Storage must be initialized and have a path before it is cleaned and queried.
            // CleanStorage runs before LoadItems so that purged items never reach the grid.
            if (!LocalDB.Storage.Initialized)
                LocalDB.Storage.Init();


            if (string.IsNullOrEmpty(SerializableSettings<LocalDBSettings>.Instance.StoragePath))
            {
                LocalDB.Storage.ShowStoragePathDialog(this);
            }

            CleanStorage();
            LoadItems();
            
        }

        private void LoadItems()
        {
            var patientName = textBox_PatientName.Text;
            var patientID = textBox_PatientID.Text;

            // Items are grouped by the pair (StudyID, PatientID), so one study split across two
            // patient IDs gives two rows. Groups are then sorted by the patient name of their
            // first item.
            var grp = from q in LocalDB.Storage.ItemsForPatient(patientName, patientID)
                      group q by new { q.StudyID, q.PatientID };

            grp = from w in grp
                  orderby w.First().PatientName
                  select w;

            // Each group becomes one DisplayItem, and a group is never empty, which the
            // DisplayItem constructor relies on when it reads rows[0].
            dataGridView_Items.DataSource =
                     (from w in grp
                      select new DisplayItem(w.ToArray())).ToList();

            //calculate free space parameters
            if (!string.IsNullOrEmpty(SerializableSettings<LocalDBSettings>.Instance.StoragePath))
            {
                try
                {
                    // Free space is measured on the root of the storage path, for example "D:\"
                    // for a path of "D:\Store\Dicom".
                    string lpRootPathName = Path.GetPathRoot(SerializableSettings<LocalDBSettings>.Instance.StoragePath);
                    long freeBytesAvailable = 0;
                    long totalNumberOfBytes, totalNumberOfFreeBytes;
                    DicomExportForm.GetDiskFreeSpaceEx(lpRootPathName, out freeBytesAvailable, out totalNumberOfBytes, out totalNumberOfFreeBytes);
                    
                    // The byte count is divided by 1024000 for display; 2,048,000,000 free bytes
                    // show as 2000. Any failure here is logged and the status text is left as it
                    // was.
                    toolStripStatusLabel_MainLabel.Text = string.Format(Resources.String_LocalDBFreeSpace, (freeBytesAvailable / 1024000));
                    // Under 100,000,000 free bytes the label turns red, and nothing in this form
                    // sets it back to another colour.
                    if (freeBytesAvailable < 100000000)
                    {
                        toolStripStatusLabel_MainLabel.ForeColor = Color.Red;
                    }
                }
                catch (Exception ex)
                {
                    Log.WriteCritical(ex);
                }
            }
        }

        private void CleanStorage()
        {
            // The cutoff is now minus StoreDays; with StoreDays = 30, items older than 30 days
            // count as old. The progress form appears only when at least one old item exists.
            if (LocalDB.Storage.OldItems(DateTime.Now - TimeSpan.FromDays(SerializableSettings<LocalDBSettings>.Instance.StoreDays)).Length > 0)
            {
                using (ProgressForm f = new ProgressForm())
                {
                    BackProgressProcess bpr = new BackProgressProcess(f);

                    f.StartPosition = FormStartPosition.CenterScreen;
                    f.CanCancel = false;
                    // The clean runs through BackProgressProcess with cancel disabled; a
                    // CancelException is ignored and any other exception is logged, so startup
                    // continues even if the clean fails.
                    bpr.Process((a) =>
                        {
                            try
                            {
                                LocalDB.Storage.CleanStorage(bpr.SynchronizedProgress);
                            }
                            catch (CancelException) { }
                            catch (Exception exc)
                            {
                                Log.WriteCritical(exc);
                            }

                        }, null, MultiVoxInstance.MainForm);
                }
            }
        }


        void label_SaveArea_DragDrop(object sender, DragEventArgs args)
        {
            var formats = args.Data.GetFormats();
            Imaging.Image dropItem = null;

            for (int i = 0; i < formats.Length; ++i)
            {
                // break only leaves the switch, so the loop keeps scanning and a later matching
                // format overwrites an earlier one. For a series, the first image is enough
                // because only its Series is saved.
                switch (formats[i])
                {
                    case "Welsario.Imaging.ImageSeries":
                        dropItem = ((ImageSeries)args.Data.GetData(formats[i]))[0];
                        break;

                    case "Welsario.Imaging.Image":
                        dropItem = (Imaging.Image)args.Data.GetData(formats[i]);
                        break;

                    default:
                        continue;
                }
            }

            if (dropItem != null)
            {
                // The whole series of the dropped image is saved, and the grid is reloaded at once
                // without waiting for the debounce timer.
                LocalDB.Storage.SaveSeries(this, dropItem.Series);
                LoadItems();
            }
        }

        void label_SaveArea_DragEnter(object sender, DragEventArgs args)
        {
            var formats = args.Data.GetFormats();
            Imaging.Image dropItem = null;

            for (int i = 0; i < formats.Length; ++i)
            {
                switch (formats[i])
                {
                    case "Welsario.Imaging.ImageSeries":
                        // Here a series is represented by its CenterFrame rather than index 0.
                        // Only dropItem.Series is checked, so either image leads to the same
                        // series.
                        dropItem = ((ImageSeries)args.Data.GetData(formats[i])).CenterFrame;
                        break;

                    case "Welsario.Imaging.Image":
                        dropItem = (Welsario.Imaging.Image)args.Data.GetData(formats[i]);
                        break;

                    default:
                        continue;
                }
            }

            // Copy is allowed only when the storage accepts the series. When no known format is
            // present, Effect is left unchanged.
            if (dropItem != null)
            {
                if (LocalDB.Storage.CanStoreDICOM(dropItem.Series))
                    args.Effect = DragDropEffects.Copy;
                else
                    args.Effect = DragDropEffects.None;
                return;
            }


        }

        private void dataGridView_Items_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicks on header cells give negative indices and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            var di = (DisplayItem)dataGridView_Items.SelectedRows.OfType<DataGridViewRow>().FirstOrDefault().DataBoundItem;
            if (di != null)
            {
                //Клонируем состояние добавления в базу данных на все объекты с StudyUID
                LocalDB.Storage.UpdateAddedDateStateForItems(di.rows);
                
                // The file paths of every item in the row are turned into loading items, so the
                // whole group is opened together.
                LocalCacheHelper.DICOMLoadingItem[] items;
                items = LocalCacheHelper.GetLoadingItems(di.rows.Select((w) => w.FilePath).ToArray());
                LoadSeries(this.ownerMode, items);
            }
        }

        public static void LoadSeries(ModeBase ownerMode, LocalCacheHelper.DICOMLoadingItem[] items, bool activateSeries)
        {
            ImageSeries lastAlreadyLoadedSeries;
            // Items already open in ImageSeriesList.Default are removed first. If anything is
            // left, only those are loaded and no series is activated. If nothing is left, the last
            // already-open series that matched is brought forward instead, when activateSeries is
            // set and both ownerMode and that series are non-null.
            items = FilterUnLoadedItems(items, out lastAlreadyLoadedSeries);

            if (items.Length > 0)
            {
                LocalCacheHelper.AsyncDicomLoading(items, true);

            }
            else
            {
                if (activateSeries && ownerMode != null && lastAlreadyLoadedSeries != null)
                {
                    ownerMode.InitParams.SeriesBrowserControl.ActivateSeries(lastAlreadyLoadedSeries);
                }
            }

        }

        /// <summary>
        /// Same as the three-argument overload, with activation of an already-open series turned
        /// on.
        /// </summary>
        public static void LoadSeries(ModeBase ownerMode, LocalCacheHelper.DICOMLoadingItem[] items)
        {
            LoadSeries(ownerMode, items, true);
        }

        private static LocalCacheHelper.DICOMLoadingItem[] FilterUnLoadedItems(LocalCacheHelper.DICOMLoadingItem[] items, out ImageSeries lastAlreadyLoadedSeries)
        {
            lastAlreadyLoadedSeries = null;
            var alreadyLoaded = new List<LocalCacheHelper.DICOMLoadingItem>();

            // A snapshot of the series list is scanned. An item counts as loaded when an open
            // image with a data set matches both its SeriesInstanceUID and its SOPInstanceUID.
            foreach (var ser in ImageSeriesList.Default.ToArray()) foreach (var img in ser)
                if (img.DataSet != null)
                {
                    var scm = new SOPCommonModule(img.DataSet);
                    var sermodule = new SeriesModule(img.DataSet);
                    var li = items.Where((w) => w.SeriesInstanceUID == sermodule.SeriesInstanceUID && w.SOPInstanceUID == scm.SOPInstanceUID).FirstOrDefault();
                    if (li != null)
                    {
                        alreadyLoaded.Add(li);
                        // Series are visited in list order, so this ends as the last matching
                        // series. For example, with items A, B and C, where A is open in S1 and C
                        // is open in S2, the method returns [B] and S2.
                        lastAlreadyLoadedSeries = ser;
                    }


                }
            return items.Where((w) => !alreadyLoaded.Contains(w)).ToArray();
        }




        void textBox_PatientName_TextChanged(object sender, EventArgs e)
        {
            TimerFire();

        }

        /// <summary>
        /// Each call stops and restarts the countdown, so typing three characters 200 ms apart
        /// gives one LoadItems, 500 ms after the last key. The first call after a tick creates a
        /// new timer.
        /// </summary>
        private void TimerFire()
        {
            if (__textUpdateTime != null)
            {
                __textUpdateTime.Stop();
                __textUpdateTime.Start();
            }
            else
            {
                __textUpdateTime = new System.Windows.Forms.Timer();
                __textUpdateTime.Tick += __textUpdateTime_Tick;
                __textUpdateTime.Interval = 500;
                __textUpdateTime.Start();
            }
        }

        Timer __textUpdateTime = null;

        void __textUpdateTime_Tick(object sender, EventArgs e)
        {
            // The timer is detached and disposed on its first tick, so each burst of changes
            // reloads the grid exactly once, and the null field shows TimerFire that no countdown
            // is pending.
            __textUpdateTime.Tick -= __textUpdateTime_Tick;
            __textUpdateTime.Stop();
            __textUpdateTime.Dispose();
            __textUpdateTime = null;

            LoadItems();
        }

        void textBox_PatientID_TextChanged(object sender, EventArgs e)
        {
            TimerFire();

        }

        private void dataGridView_Items_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The menu opens only for a right-click on a data cell while some row is selected. Tag
            // holds the item of the clicked row, which the delete handler reads.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0 && dataGridView_Items.SelectedRows.Count > 0)
            {
                contextMenuStrip_Cell.Tag = dataGridView_Items.Rows[e.RowIndex].DataBoundItem;
                contextMenuStrip_Cell.Show(Cursor.Position);
            }


        }

        private void deleteFromLocalDBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var di = (DisplayItem)contextMenuStrip_Cell.Tag;
            if (di != null)
            {
                // Deletion goes ahead only after a Yes answer, and then runs on a background
                // progress form that cannot be cancelled.
                if (MessageBox.Show(this, Resources.String_LocalDBFormDeleteConfirm, "MultiVox", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    using (ProgressForm f = new ProgressForm())
                    {
                        BackProgressProcess bpr = new BackProgressProcess(f);

                        f.StartPosition = FormStartPosition.CenterScreen;
                        f.CanCancel = false;
                        bpr.Process((a) =>
                        {
                            try
                            {
                                // Progress advances by one per stored item, and one query context
                                // is shared by all the removals.
                                bpr.SynchronizedProgress.Maximum = di.rows.Length;
                                using (Base.LocalDB.Storage.IContext context = Base.LocalDB.Storage.QueryContext())
                                {
                                    foreach (var row in di.rows)
                                    {
                                        FileInfo fi = new FileInfo(row.FilePath);
                                        //если файл существует и элемент добавлен в базу, то удаляем файлы
                                        if (fi.Exists && row.Added != null)
                                        {
                                            try
                                            {
                                                fi.Delete();
                                                // The record is removed only after the file deletion
                                                // succeeds, so an item whose file cannot be deleted
                                                // keeps both its file and its record, and the loop
                                                // moves on.
                                                Base.LocalDB.Storage.RemoveItem(row.InstanceUID, context);
                                                //если директория пуста, то удаляем её
                                                if (fi.Directory.GetFiles().Length == 0)
                                                    fi.Directory.Delete();                                                
                                            }
                                            catch (Exception exc)
                                            {
                                                //лог об ошибке, но не бросаем исключение - что бы не помешать дальнейшей очистке
                                                Log.WriteVerbose("File delete error:" + exc.ToString());
                                            }
                                        }
                                        else
                                        {
                                            // If the file is already missing, or the item was
                                            // never marked as added, only the database record is
                                            // removed and no file is touched.
                                            Base.LocalDB.Storage.RemoveItem(row.InstanceUID, context);
                                        }
                                        bpr.SynchronizedProgress.Increment(1);
                                    }
                                }
                            }
                            catch (CancelException) { }
                            catch (Exception exc)
                            {
                                Log.WriteCritical(exc);
                            }

                        }, null, MultiVoxInstance.MainForm);
                    }
                    // The grid is rebuilt right after the progress form is disposed, so deleted
                    // rows disappear without waiting for the debounce timer.
                    LoadItems();

                }
            }
        }

        /// <summary>
        /// Returns the form's only context menu strip, through IContextMenuStripsContainer.
        /// </summary>
        public IEnumerable<ContextMenuStrip> ContextMenuStrips
        {
            get { yield return contextMenuStrip_Cell; }
        }

        /// <summary>
        /// Grid row for one group of stored items. The bound properties are filled once by the
        /// constructor, and the raw items are kept in rows for opening and deleting.
        /// </summary>
        public class DisplayItem
        {
            private string modality;
            private string seriesNumber;
            private string patientName;
            private string patientID;
            private DateTime? time;
            private string accessionNumber;
            private string description;
            private string referringPhysician;
            private DateTime? birthDate;
            internal LocalDB.Storage.DicomItem[] rows;

            public string Modality
            {
                get { return modality; }
                set { modality = value; }
            }

            public string SeriesNumber
            {
                get { return seriesNumber; }
                set { seriesNumber = value; }
            }

            public string PatientName
            {
                get { return patientName; }
                set { patientName = value; }
            }

            /// <summary>
            /// Shown in InstanceCountColumn, and equal to the number of stored items in the group.
            /// </summary>
            public int ItemsCount
            {
                get { return rows.Length; }
            }

            public string PatientID
            {
                get { return patientID; }
                set { patientID = value; }
            }

            public DateTime? Time
            {
                get { return time; }
                set { time = value; }
            }

            public string AccessionNumber
            {
                get { return accessionNumber; }
                set { accessionNumber = value; }
            }

            public string Description
            {
                get { return description; }
                set { description = value; }
            }

            public string ReferringPhysician
            {
                get { return referringPhysician; }
                set { referringPhysician = value; }
            }

            public DateTime? BirthDate
            {
                get { return birthDate; }
                set { birthDate = value; }
            }

            /// <summary>
            /// Each text field combines the distinct values found across the rows, so two series
            /// sharing one accession number list it once. BirthDate and Time come from the first
            /// row only, and series numbers skip rows that have none. rows must contain at least
            /// one item.
            /// </summary>
            public DisplayItem(LocalDB.Storage.DicomItem[] rows)
            {
                this.rows = rows;
                accessionNumber = Base.StringListExtensions.ToStringList(rows.Select((w) => w.AccessionNumber).Distinct().ToArray());
                birthDate = rows[0].BirthDate;
                description = Base.StringListExtensions.ToStringList(rows.Select((w) => w.Description).Distinct().ToArray());
                modality = Base.StringListExtensions.ToStringList(rows.Select((w) => w.Modality).Distinct().ToArray());
                patientID = Base.StringListExtensions.ToStringList(rows.Select((w) => w.PatientID).Distinct().ToArray());
                patientName = Base.StringListExtensions.ToStringList(rows.Select((w) => w.PatientName).Distinct().ToArray());
                referringPhysician = Base.StringListExtensions.ToStringList(rows.Select((w) => w.ReferringPhysician).Distinct().ToArray());
                seriesNumber = Base.StringListExtensions.ToStringList(rows.Where((w) => w.SeriesNumber.HasValue).Select((w) => w.SeriesNumber.ToString()).Distinct().ToArray());
                time = rows[0].StudyDateTime;
            }
        }
    }
}
