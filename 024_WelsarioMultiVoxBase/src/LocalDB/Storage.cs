/*
 * Keeps a local SQL Server Compact catalogue of DICOM instance files: each row describes one file,
 * keyed by its SOP instance UID, with patient, study and series fields read from the file's data
 * set. Init creates the database on first use, adds the schema and imports earlier items; later
 * calls go through the version check. SaveSeries copies a series' source files into per-series
 * folders under the configured storage path, and PutFile and AddItem add one row per copied file.
 * Queries return file paths or DicomItem rows. CleanStorage deletes files and rows whose Added
 * time is older than the configured number of days.
 */
using System;
using System.Linq;
using Welsario.MultiVox.Base.LocalDB;
using Welsario.Windows.Forms;
using MathNet.Numerics.LinearAlgebra.Double;
using MathNet.Numerics.LinearAlgebra.Double.Solvers;
using Welsario.MultiVox.Base.LocalDB.LocalDBSetTableAdapters;
using System.IO;
using Welsario.Dicom.Lib;
using System.Threading;
using System.ComponentModel;
using Welsario.Framework;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlServerCe;
using Welsario.MultiVox.Configuration;
using System.Reactive.Linq;
using Welsario.Imaging;
using Welsario.Dicom.Imaging;
using Welsario.Framework.Collections;
using System.Data.SqlClient;
using Welsario.EntLib.Logging;
using System.Data.SqlTypes;
using System.Diagnostics;
using Welsario.MultiVox.Utils;
using Welsario.MultiVox.Info;

namespace Welsario.MultiVox.Base.LocalDB
{
    using Image = Welsario.Imaging.Image;
    public static partial class Storage
    {
        /// <summary>
        /// The file sits in the machine-wide CommonApplicationData folder, so it is shared by all
        /// users; this is why CreateDB grants read/write rights to everyone.
        /// </summary>
        private static string DBPath
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "MVXLocalDB.sdf");
            }
        }

        /// <summary>
        /// Raised synchronously after each successful insert in AddItem, on whatever thread did the
        /// insert, with a null sender and null event args.
        /// </summary>
        public static event EventHandler ItemsChanged;


        /// <summary>
        /// In-memory copy of one DicomItem table row; the fields match the table's columns by name.
        /// </summary>
        public class DicomItem
        {
            public String InstanceUID;
            public String SeriesUID;
            public String Modality;
            public String PatientName;
            public String PatientID;
            public DateTime? BirthDate;
            public DateTime? StudyDateTime;
            public String ReferringPhysician;
            public String Description;
            public String AccessionNumber;
            public int? SeriesNumber;
            public int? ImageNumber;
            public String ImageType;
            public int FramesCount;
            public String FilePath;
            public DateTime? Added;
            public String StudyID;
            public string StudyInstanceUID;

            public DicomItem() { }

            /// <summary>
            /// Turns a DBNull column value into null; any other value is cast directly, so a column
            /// holding another type throws InvalidCastException.
            /// </summary>
            private static T GetValue<T>(object v) where T : class
            {
                if (v == System.DBNull.Value)
                {
                    return null;
                }
                return (T)v;
            }

            /// <summary>
            /// Value-type counterpart of GetValue: DBNull becomes an empty nullable, and anything
            /// else is unboxed to T.
            /// </summary>
            private static T? GetValueS<T>(object v) where T : struct
            {
                if (v == System.DBNull.Value)
                {
                    return null;
                }
                return (T)v;
            }

            /// <summary>
            /// Reads a row from a query that selects every column, such as ItemsForPatient's
            /// "select *". A missing column throws ArgumentException.
            /// </summary>
            public DicomItem(System.Data.DataRow row)
            {
                this.InstanceUID = GetValue<String>(row["InstanceUID"]);
                this.SeriesUID = GetValue<String>(row["SeriesUID"]);
                this.Modality = GetValue<String>(row["Modality"]);
                this.PatientName = GetValue<String>(row["PatientName"]);
                this.PatientID = GetValue<String>(row["PatientID"]);
                this.BirthDate = GetValueS<DateTime>(row["BirthDate"]);
                this.StudyDateTime = GetValueS<DateTime>(row["StudyDateTime"]);
                this.ReferringPhysician = GetValue<String>(row["ReferringPhysician"]);
                this.Description = GetValue<String>(row["Description"]);
                this.AccessionNumber = GetValue<String>(row["AccessionNumber"]);
                this.SeriesNumber = GetValueS<int>(row["SeriesNumber"]);
                this.ImageNumber = GetValueS<int>(row["ImageNumber"]);
                this.ImageType = GetValue<String>(row["ImageType"]);
                // FramesCount and FilePath are cast without the DBNull check. FillRow always
                // stores at least 1 frame, and the FilePath column is declared not null.
                this.FramesCount = (int)row["FramesCount"];
                this.FilePath = (string)row["FilePath"];
                this.Added = GetValueS<DateTime>(row["Added"]);
                this.StudyID = GetValue<String>(row["StudyID"]);
                this.StudyInstanceUID = GetValue<String>(row["StudyInstanceUID"]);
            }
        }

        /// <summary>
        /// Returns a new connection that is not yet open. Callers either open it themselves or
        /// leave it to SqlCeDataAdapter.Fill, which opens a closed connection and closes it again
        /// after the fill.
        /// </summary>
        private static SqlCeConnection QueryConnection()
        {
            return new SqlCeConnection(string.Format("Data Source = '{0}'; Password='<db-password>'", DBPath));
        }

        /// <summary>
        /// Owns one open connection for a batch of calls (RemoveItem, AddItem, ItemFilePath) so
        /// that each call does not open its own; disposing the context disposes the connection.
        /// </summary>
        public class CEContext : IContext, IDisposable
        {
            private readonly SqlCeConnection connection;

            public SqlCeConnection Connection { get { return this.connection; } }

            /// <summary>
            /// The connection is opened here, so a missing or locked database file makes
            /// construction throw.
            /// </summary>
            public CEContext()
            {
                connection = QueryConnection();
                this.connection.Open();
            }

            public void Dispose()
            {
                this.connection.Dispose();
            }
        }

        /// <summary>
        /// The caller owns the returned context and must dispose it. RemoveItem and the context
        /// overload of AddItem cast it to CEContext and throw InvalidCastException for any other
        /// IContext.
        /// </summary>
        public static IContext QueryContext()
        {
            return new CEContext();
        }

        /// <summary>
        /// Set only at the end of a successful Init. If Init throws, this stays false and the next
        /// call runs Init again.
        /// </summary>
        private static bool initialized;

        public static bool Initialized { get { return Storage.initialized; } }

        /// <summary>
        /// Runs once per process: an existing file goes to the version check, and a missing file is
        /// created and filled with imported items. SaveSeries calls this lazily before storing.
        /// </summary>
        public static void Init()
        {
            if (Storage.initialized)
            {
                return;
            }

            // If CreateDB throws after the file has been created, the file now exists, so a later
            // Init takes the version-check branch instead of creating it again.
            if (!new FileInfo(DBPath).Exists)
            {
                CreateDB();
            }
            else
            {
                if (!CheckVersion())
                {
                    UpdateDB();
                }
            }
            Storage.initialized = true;
        }

        private static void UpdateDB()
        {
        }

        private static bool CheckVersion()
        {
            return true;
        }

        private static void CreateDB()
        {
            // Creates an empty database file. CreateDatabase throws if the file already exists,
            // which Init prevents by checking for the file first.
            var eng = new SqlCeEngine(string.Format("Data Source = '{0}'; Password='<db-password>'", DBPath));
            eng.CreateDatabase();
            // As for the storage folders below, the rights are best effort: a file system
            // without ACLs (Mono on Linux) keeps its own.
            try
            {
                Welsario.Framework.IO.Security.AddReadWriteRightsToWorldSid(new FileInfo(DBPath));
            }
            catch
            {
            }

            // The tables, the version row and the indexes are created in one transaction, so the
            // schema is only committed once every statement has succeeded.
            using (var con = new SqlCeConnection(string.Format("Data Source = '{0}'; Password='<db-password>'", DBPath)))
            {
                con.Open();
                using (var cmd = con.CreateCommand())
                {
                    using (var t = con.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted))
                    {
                        cmd.CommandText = "CREATE TABLE INFO (ID nchar(3) PRIMARY KEY, value NTEXT)";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = "CREATE TABLE DicomItem" +
                            " (InstanceUID nvarchar(64) PRIMARY KEY, SeriesUID nvarchar(64), Modality nvarchar(5) null," +
                            " PatientName nvarchar(100) null, PatientID nvarchar(100) null, BirthDate datetime null," +
                            " StudyDateTime datetime null, ReferringPhysician nvarchar(100) null, Description nvarchar(200) null," +
                            " AccessionNumber nvarchar(100) null, SeriesNumber int null, ImageNumber int null, ImageType nvarchar(100) null," +
                            " FramesCount int null, FilePath nvarchar(500) not null, Added datetime null, StudyID nvarchar(100) null, StudyInstanceUID nvarchar(100) null)";
                        cmd.ExecuteNonQuery();
                        // Version marker kept in INFO under the three-character key 'VER'.
                        cmd.CommandText = "INSERT INTO INFO (ID, value) VALUES ('VER', '1.0.0')";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = "CREATE INDEX idxPatName ON DicomItem (PatientName)";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = "CREATE INDEX idxPatId ON DicomItem (PatientID)";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = "CREATE INDEX idxStudyId ON DicomItem (StudyID)";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = "CREATE INDEX idxStudyInstanceUID ON DicomItem (StudyInstanceUID)";
                        cmd.ExecuteNonQuery();
                        t.Commit();
                    }
                }
            }

            // The import uses a second connection, opened after the schema transaction has been
            // committed, so the import runs against the finished schema.
            using (var con = new SqlCeConnection(string.Format("Data Source = '{0}'; Password='<db-password>'", DBPath)))
            {
                con.Open();
                ImportOld(con);
            }
        }

        /// <summary>
        /// Copies entries from the earlier StorageOLD store. Rows whose file no longer exists are
        /// skipped, and each remaining file is re-read and inserted with Added set to now. Because
        /// AddItem rethrows, one bad file stops the import and the exception propagates out of
        /// CreateDB.
        /// </summary>
        private static void ImportOld(SqlCeConnection connection)
        {
            foreach (LocalDBSet.DicomItemRow item in StorageOLD.Items)
            {
                if (!new FileInfo(item.FilePath).Exists) continue;

                AddItem(item.FilePath, connection, false);
            }
        }

        /// <summary>
        /// True only if every image is backed by a DCMImageBufferStore that has a file name, which
        /// is the same chain of casts SaveSeries uses to list the files. An empty series gives
        /// true.
        /// </summary>
        public static bool CanStoreDICOM(ImageSeries imageSeries)
        {
            foreach (Image image in imageSeries)
            {
                DirectImageBufferProxy p = image.Data as DirectImageBufferProxy;
                if (p == null) return false;
                DCMImageBufferStore store = p.BufferStore as DCMImageBufferStore;
                if (store == null) return false;
                if (store.FileName == null) return false;
            }
            return true;
        }

        /// <summary>
        /// Shows an explanatory message, then asks for a folder until the user either picks an
        /// empty one or cancels. Returns true only after a path has been saved to the settings.
        /// </summary>
        public static bool ShowStoragePathDialog(IWin32Window parent)
        {
            MessageBox.Show(parent, Welsario.MultiVox.Base.Properties.Resources.String_StoragePathMessage);
            using (var fbd = new FolderBrowserDialog())
            {
                var result = fbd.ShowDialog(parent);
                if (result == DialogResult.OK)
                {
                    DirectoryInfo ndi = new DirectoryInfo(fbd.SelectedPath);
                    // A non-empty folder is refused, and the dialog is shown again through
                    // recursion; each refusal adds one stack frame until the user picks an empty
                    // folder or cancels.
                    if (ndi.GetFiles().Length > 0 || ndi.GetDirectories().Length > 0)
                    {
                        MessageBox.Show(parent, Welsario.MultiVox.Base.Properties.Resources.String_FolderIsNotEmpty);
                        return ShowStoragePathDialog(parent);
                    }
                    // The path is saved before the rights are set, so a failure to grant the
                    // rights still leaves the chosen folder in use.
                    SerializableSettings<LocalDBSettings>.Instance.StoragePath = fbd.SelectedPath;
                    SerializableSettings<LocalDBSettings>.Instance.Save();
                    try
                    {
                        Welsario.Framework.IO.Security.AddReadWriteRightsToWorldSid(new DirectoryInfo(fbd.SelectedPath));
                    }
                    catch
                    {
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds a new destination path &lt;storage&gt;/&lt;seriesuid&gt;/&lt;new GUID&gt;.dcm. A
        /// fresh GUID is drawn on every call, so two calls for the same series never return the
        /// same file name.
        /// </summary>
        public static string GetFilePath(string seriesuid)
        {
            string storagePath = Welsario.Framework.SerializableSettings<LocalDBSettings>.Instance.StoragePath;
            string seriesDir = Path.Combine(storagePath, seriesuid);
            // Guards against a series UID that would leave the storage folder. For example, a
            // storage path C:\Store with the UID "..\x" resolves to C:\x and throws; a rooted UID
            // also throws, because Path.Combine then returns the UID itself.
            if (!IsInsideFolder(storagePath, seriesDir))
            {
                throw new InvalidOperationException("Series folder is outside the storage folder: " + seriesuid);
            }
            return Path.Combine(
                seriesDir,
                Guid.NewGuid().ToString() + ".dcm");
        }

        /// <summary>
        /// Compares the full, normalized paths case-insensitively. An empty or null path stands for
        /// the current directory.
        /// </summary>
        private static bool IsInsideFolder(string basePath, string path)
        {
            char[] separators = new char[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
            // Trailing separators are trimmed so that "C:\Store\" and "C:\Store" compare as equal.
            string fullBase = Path.GetFullPath(string.IsNullOrEmpty(basePath) ? "." : basePath).TrimEnd(separators);
            string fullPath = Path.GetFullPath(string.IsNullOrEmpty(path) ? "." : path).TrimEnd(separators);
            // The separator is added before the prefix test, so C:\StoreX is not treated as inside
            // C:\Store, while C:\Store\1.2 is.
            return fullPath.Equals(fullBase, StringComparison.OrdinalIgnoreCase)
                || fullPath.StartsWith(fullBase + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Copies every file of the series into the storage folder and catalogues it, running under
        /// a progress form that the user can cancel. Files copied before a cancel or an error stay
        /// stored, because each file is committed on its own.
        /// </summary>
        public static void SaveSeries(IWin32Window parent, ImageSeries series)
        {
            if (!Storage.Initialized)
            {
                Init();
            }

            // With no storage path configured, the user is asked for one; if the user cancels, the
            // path is still empty and the method returns without storing anything.
            if (string.IsNullOrEmpty(SerializableSettings<LocalDBSettings>.Instance.StoragePath))
            {
                ShowStoragePathDialog(parent);
            }

            if (string.IsNullOrEmpty(SerializableSettings<LocalDBSettings>.Instance.StoragePath))
            {
                return;
            }

            // BackProgressProcess runs the callback while showing the ProgressForm. The progress
            // maximum is the number of images, and the progress advances by one per file.
            using (ProgressForm pf = new ProgressForm())
            {
                var bpr = new BackProgressProcess(pf);
                pf.StartPosition = FormStartPosition.CenterParent;
                bpr.Process(new SendOrPostCallback((obj) =>
                    {
                        try
                        {
                            Information i = series.InfoEx as Information;
                            var streamFactory = StreamFactoryInstance.MultivoxLocalStreamFactory;
                            // Series that came from the database are read through the read-only
                            // stream factory, and all others through the local MultiVox factory.
                            if (i.IsFromDB) streamFactory = StreamFactoryInstance.ReadonlyStreamFactory;
                            bpr.SynchronizedProgress.Maximum = (float)series.Count;
                            string[] files;
                            // The file names are taken under a lock on the series, so the later
                            // copying works on a fixed array rather than on the live series.
                            lock (series)
                            {
                                files = series.OfType<Image>().Select(w => ((DCMImageBufferStore)((DirectImageBufferProxy)w.Data).BufferStore).FileName).ToArray();
                            }
                            // One connection is shared by all PutFile calls. There is no
                            // surrounding transaction, so each inserted row stands on its own.
                            using (var connection = QueryConnection())
                            {
                                connection.Open();
                                foreach (string fn in files)
                                {
                                    PutFile(fn, streamFactory, connection);
                                    bpr.SynchronizedProgress.Increment(1);
                                    // Cancelling is noticed between files. The CancelException
                                    // only unwinds the loop and is swallowed below, so the files
                                    // that are already stored are kept.
                                    if (bpr.SynchronizedProgress.Cancel)
                                    {
                                        throw new CancelException();
                                    }
                                }
                            }
                        }
                        catch (CancelException)
                        { }
                        catch (Exception ex)
                        {
                            // Any other failure, including an AddItem rethrow for a single file,
                            // stops the remaining files and is only logged; the caller receives no
                            // error.
                            Log.Write(ex);
                        }
                    }), null, parent);
            }
        }

        /// <summary>
        /// Copies one source file into storage and adds its row. A file whose SOP instance UID is
        /// already catalogued is skipped, without copying and without any error.
        /// </summary>
        private static void PutFile(string fn, IReadonlyStreamFactory streamFactory, SqlCeConnection connection)
        {
            string destFn;
            using (var str = streamFactory.CreateStream(fn))
            using (var dcmr = new DicomFileReader(str))
            {
                dcmr.CheckDataContent = false;
                DicomDataSet dds = dcmr.ReadDataSet();
                SOPCommonModule scm = new SOPCommonModule(dds);
                SeriesModule sem = new SeriesModule(dds);
                string instUid = scm.SOPInstanceUID;
                string serUid = sem.SeriesInstanceUID;
                // A non-null path means the instance is already stored. Returning here, inside the
                // usings, still disposes the reader and the stream.
                if (ItemFilePath(instUid, connection) != null) return;
                destFn = GetFilePath(serUid);
            }

            // The per-series folder is created on the first file of that series and is given world
            // read/write rights on a best-effort basis.
            DirectoryInfo dir = new DirectoryInfo(Path.GetDirectoryName(destFn));
            if (!dir.Exists)
            {
                dir.Create();
                // Refresh reloads the cached state of the DirectoryInfo after creation, before its
                // ACL is read by the rights call.
                dir.Refresh();
                try
                {
                    Welsario.Framework.IO.Security.AddReadWriteRightsToWorldSid(dir);
                }
                catch
                {
                }
            }
            // The source is opened a second time, because the first stream was consumed by the
            // reader and disposed with it.
            using (var inStream = streamFactory.CreateStream(fn))
            using (Stream outStream = new FileStream(destFn, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                // The stream length is passed as an int, so the copy size is limited to int range.
                BinaryBoxCopier.CopyStreams(inStream, outStream, (int)inStream.Length);
            }
            try
            {
                AddFileRights(new FileInfo(destFn));
            }
            catch
            {
            }
            // Added is set to now, so this file falls within the reach of CleanStorage after
            // StoreDays have passed.
            AddItem(destFn, connection, false);
        }

        /// <summary>
        /// Grants the Everyone group (the World SID, translated to an account) six Allow rules on
        /// the file, one rule for each right in the list, and then writes the updated ACL back to
        /// the file. Callers ignore any failure.
        /// </summary>
        private static void AddFileRights(FileInfo fileInfo)
        {
            var sid = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
            var ntAccount = (NTAccount)sid.Translate(typeof(NTAccount));

            FileSystemRights[] addRights = new FileSystemRights[]{
                FileSystemRights.Read, 
                FileSystemRights.Write, 
                FileSystemRights.Delete, 
                FileSystemRights.AppendData, 
                FileSystemRights.Modify, 
                FileSystemRights.WriteData
            };

            var fs = fileInfo.GetAccessControl();
            foreach (FileSystemRights rights in addRights)
            {
                fs.AddAccessRule(new FileSystemAccessRule(ntAccount, rights, AccessControlType.Allow));
            }
            fileInfo.SetAccessControl(fs);
        }

        /// <summary>
        /// Returns every stored path for a study, in no stated order; the array is empty when
        /// nothing matches. A null UID is sent as an empty string, which does not match rows whose
        /// StudyInstanceUID is NULL.
        /// </summary>
        public static string[] FilesWithStudyInstanceUID(string studyInstanceUID)
        {
            using (var connection = QueryConnection())
            {
                using (var cmd = connection.CreateCommand())
                {
                    cmd.CommandText = "select FilePath from DicomItem where StudyInstanceUID = @UID";
                    cmd.Parameters.Add("@UID", System.Data.SqlDbType.NVarChar).Value = studyInstanceUID ?? string.Empty;
                    using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(cmd))
                    {
                        DataSet dt = new DataSet();
                        adapter.Fill(dt);
                        return dt.Tables[0].Rows.OfType<DataRow>().Select(q => (string)q["FilePath"]).ToArray();
                    }
                }
            }
        }

        /// <summary>
        /// Same as FilesWithStudyInstanceUID, but filtered on the SeriesUID column.
        /// </summary>
        public static string[] FilesWithSeriesInstanceUID(string seriesInstanceUID)
        {
            using (var connection = QueryConnection())
            {
                using (var cmd = connection.CreateCommand())
                {
                    cmd.CommandText = "select FilePath from DicomItem where SeriesUID = @UID";
                    cmd.Parameters.Add("@UID", System.Data.SqlDbType.NVarChar).Value = seriesInstanceUID ?? string.Empty;
                    using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(cmd))
                    {
                        DataSet dt = new DataSet();
                        adapter.Fill(dt);
                        return dt.Tables[0].Rows.OfType<DataRow>().Select(q => (string)q["FilePath"]).ToArray();
                    }
                }
            }
        }

        /// <summary>
        /// Runs on a new connection that is never opened here; the adapter's Fill opens and closes
        /// it.
        /// </summary>
        public static string ItemFilePath(string instanceUID)
        {
            using (var connection = QueryConnection())
            {
                return ItemFilePath(instanceUID, connection);
            }
        }

        /// <summary>
        /// Uses the context's open connection when it is a CEContext, and otherwise falls back to a
        /// new connection of its own.
        /// </summary>
        public static string ItemFilePath(string instanceUID, IContext context)
        {
            CEContext ceContext = context as CEContext;
            if(ceContext != null)
            {
                return ItemFilePath(instanceUID, ceContext.Connection);
            }
            return ItemFilePath(instanceUID);
        }

        /// <summary>
        /// Returns null when the instance is not stored. PutFile and AddItem rely on this null to
        /// decide that a file is new. InstanceUID is the primary key, so at most one row can match.
        /// </summary>
        private static string ItemFilePath(string instanceUID, SqlCeConnection connection)
        {
            using (var cmd = connection.CreateCommand())
            {
                cmd.CommandText = "select FilePath from DicomItem where InstanceUID = @UID";
                cmd.Parameters.Add("@UID", System.Data.SqlDbType.NVarChar).Value = instanceUID ?? string.Empty;
                using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(cmd))
                {
                    DataSet dt = new DataSet();
                    adapter.Fill(dt);
                    return dt.Tables[0].Rows.OfType<DataRow>().Select(q => (string)q["FilePath"]).FirstOrDefault();
                }
            }
        }

        /// <summary>
        /// Deletes stored files whose Added time is older than StoreDays and removes their rows.
        /// Returns the number of files actually deleted. Rows with a null Added are never selected,
        /// so they are never cleaned.
        /// </summary>
        public static int CleanStorage(Welsario.Framework.IProgress progress)
        {
            var now = DateTime.Now;
            int count = 0;
            // For example, StoreDays = 30 selects every row added more than 30 days before now,
            // with the cutoff taken at day precision by OldItems.
            var items = OldItems(now - TimeSpan.FromDays(SerializableSettings<LocalDBSettings>.Instance.StoreDays));
            progress.Maximum = items.Length;
            using (IContext context = QueryContext())
            {
                foreach (var item in items)
                {
                    FileInfo fileInfo = new FileInfo(item.Value2);
                    if (fileInfo.Exists)
                    {
                        try
                        {
                            fileInfo.Delete();
                            // The row is removed only after the file has been deleted. If the
                            // delete throws, both the file and the row stay, and the item comes up
                            // again on the next clean.
                            RemoveItem(item.Value1, context);
                            progress.Increment(1);
                            count++;
                            try
                            {
                                // The series folder is removed once its last file is gone; any
                                // failure here is ignored so that cleaning goes on.
                                if (fileInfo.Directory.GetFiles().Length == 0)
                                {
                                    fileInfo.Directory.Delete();
                                }
                            }
                            catch
                            {
                            }
                            // A failed delete does not advance the progress, so the progress may
                            // end below its maximum.
                            continue;
                        }
                        catch (Exception e)
                        {
                            Log.WriteVerbose("File delete error:" + e.ToString());
                            continue;
                        }
                    }
                    else
                    {
                        // A file that is already missing only has its row dropped. It advances the
                        // progress but is not counted in the return value.
                        RemoveItem(item.Value1, context);
                        progress.Increment(1);
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Returns (InstanceUID, FilePath) pairs for rows with a non-null Added earlier than the
        /// cutoff.
        /// </summary>
        public static Welsario.Framework.Tuple<string, string>[] OldItems(DateTime olderThan)
        {
            using (var connection = QueryConnection())
            {
                using (var cmd = connection.CreateCommand())
                {
                    // The cutoff is written into the SQL as a date-only literal, so its time of
                    // day is dropped before the comparison.
                    cmd.CommandText = string.Format("select InstanceUID, FilePath from DicomItem where Added is not null and Added < '{0}'", olderThan.ToString("yyyy-MM-d"));
                    using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(cmd))
                    {
                        DataSet dt = new DataSet();
                        adapter.Fill(dt);
                        return dt.Tables[0].Rows.OfType<DataRow>().Select(q => new Welsario.Framework.Tuple<string, string>((string)q["InstanceUID"], (string)q["FilePath"])).ToArray();
                    }
                }
            }
        }

        /// <summary>
        /// True when every character is a letter or a digit; an empty string gives true.
        /// ItemsForPatient uses this to choose between an inlined query and a parameterized one.
        /// </summary>
        private static bool IsWordOrDigit(string p)
        {
            return p.ToCharArray().Where(w => !Char.IsLetter(w) && !Char.IsDigit(w)).Count() == 0;
        }

        /// <summary>
        /// Resets the Added time to the current database time for every study that appears in the
        /// items, which delays their cleaning by CleanStorage. Rows with a null Added stay null.
        /// </summary>
        public static void UpdateAddedDateStateForItems(DicomItem[] items)
        {
            using (var connection = QueryConnection())
            {
                connection.Open();
                using (var transaction = connection.BeginTransaction())
                {
                    using (var command = connection.CreateCommand())
                    {
                        try
                        {
                            command.Transaction = transaction;
                            // One parameter is added and its value is changed for each study, so
                            // the same command can be reused in the loop.
                            command.Parameters.Add("SUID", System.Data.SqlDbType.NVarChar);
                            foreach (string studyUid in items.Select(w => w.StudyInstanceUID).Distinct())
                            {
                                // Items without a study UID are skipped, and duplicate study UIDs
                                // are reduced to a single update by Distinct.
                                if (string.IsNullOrEmpty(studyUid)) continue;
                                command.CommandText = "update DicomItem set Added = GETDATE() where Added is not null and StudyInstanceUID = @SUID";
                                command.Parameters["SUID"].Value = studyUid;
                                command.ExecuteNonQuery();
                            }
                            transaction.Commit();
                        }
                        catch
                        {
                            // Any failure rolls back every update made so far and is swallowed, so
                            // the caller cannot tell that no dates changed.
                            transaction.Rollback();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Items of the patients whose name starts with patientName, of any patient ID.
        /// </summary>
        public static DicomItem[] ItemsForPatient(string patientName)
        {
            // The empty ID becomes the pattern "%%", which matches every non-null PatientID.
            return ItemsForPatient(patientName, "");
        }

        /// <summary>
        /// Works in two queries. The first finds the first matching patient names (up to 100 when
        /// inlined, up to 50 when parameterized) with a row count for each. The second fetches
        /// exactly that many rows in name order.
        /// </summary>
        public static DicomItem[] ItemsForPatient(string patientName, string patientID)
        {
            using (var connection = QueryConnection())
            {
                using (var cmd = connection.CreateCommand())
                {
                    // Inputs made only of letters and digits are inlined as literals; any other
                    // input goes through @PN and @PID parameters.
                    if (IsWordOrDigit(patientName) && IsWordOrDigit(patientID))
                    {
                        cmd.CommandText = string.Format("select top(100) [PatientName], COUNT(*) AS INSCOUNT FROM DicomItem where PatientName like '{0}' and PatientID like '{1}' GROUP BY [PatientName] order by PatientName", patientName + "%", "%" + patientID + "%");
                    }
                    else
                    {
                        cmd.CommandText = "select top(50) [PatientName], COUNT(*) AS INSCOUNT FROM DicomItem where PatientName like @PN and PatientID like @PID GROUP BY [PatientName] order by PatientName";
                        cmd.Parameters.Add("@PN", System.Data.SqlDbType.NVarChar).Value = patientName + "%";
                        cmd.Parameters.Add("@PID", System.Data.SqlDbType.NVarChar).Value = "%" + patientID + "%";
                    }
                    // The sum of the per-name counts. For example, ANNA with 3 rows and ANTON with
                    // 2 gives 5, and top(5) ordered by name then returns exactly those 5 rows.
                    int inscount = 0;

                    using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(cmd))
                    {
                        DataTable dt = new DataTable();
                        adapter.Fill(dt);
                        foreach(var row in dt.Rows.OfType<DataRow>())
                        {
                            inscount += (int)row["INSCOUNT"];
                        }
                    }
                    if (IsWordOrDigit(patientName) && IsWordOrDigit(patientID))
                    {
                        cmd.CommandText = string.Format("select top({0}) * from DicomItem where PatientName like '{1}' and PatientID like '{2}' order by PatientName", inscount, patientName + "%", "%" + patientID + "%");
                    }
                    else
                    {
                        // @PN and @PID are still on the command from the first query and are
                        // reused; only @INSCOUNT is added.
                        cmd.CommandText = "select top(@INSCOUNT) * from DicomItem where PatientName like @PN and PatientID like @PID order by PatientName";
                        cmd.Parameters.Add("@INSCOUNT", System.Data.SqlDbType.Int).Value = inscount;
                    }
                    using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(cmd))
                    {
                        DataTable dt = new DataTable();
                        adapter.Fill(dt);
                        // When no names match, inscount is 0, so top(0) returns an empty array.
                        return dt.Rows.OfType<DataRow>().Select(q=>new DicomItem(q)).ToArray();
                    }
                }
            }
        }

        #region Database operations
        private static void con_InfoMessage(object sender, SqlCeInfoMessageEventArgs e)
        {
        }

        /// <summary>
        /// Prepares a fresh command and runs it for a single row. The ? placeholders are bound by
        /// position, so the order in which the parameters are added must match the column list.
        /// </summary>
        private static void InsertDicomItem(SqlCeConnection connection, DicomItem item)
        {
            using (var cmd = connection.CreateCommand())
            {
                cmd.CommandText = @"INSERT INTO DicomItem (InstanceUID, SeriesUID, Modality, PatientName, PatientID, BirthDate, 
                            StudyDateTime, ReferringPhysician, Description, AccessionNumber, SeriesNumber, ImageNumber, ImageType, 
                            FramesCount, FilePath, Added, StudyID, StudyInstanceUID) 
                            VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, 
                                ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                cmd.Parameters.Add(new SqlCeParameter("InstanceUID", System.Data.SqlDbType.NVarChar));
                cmd.Parameters.Add(new SqlCeParameter("SeriesUID", System.Data.SqlDbType.NVarChar));
                cmd.Parameters.Add(new SqlCeParameter("Modality", System.Data.SqlDbType.NVarChar));
                cmd.Parameters.Add(new SqlCeParameter("PatientName", System.Data.SqlDbType.NVarChar));
                cmd.Parameters.Add(new SqlCeParameter("PatientID", System.Data.SqlDbType.NVarChar));
                cmd.Parameters.Add(new SqlCeParameter("BirthDate", System.Data.SqlDbType.DateTime));
                cmd.Parameters.Add(new SqlCeParameter("StudyDateTime", System.Data.SqlDbType.DateTime));
                cmd.Parameters.Add(new SqlCeParameter("ReferringPhysician", System.Data.SqlDbType.NVarChar));
                cmd.Parameters.Add(new SqlCeParameter("Description", System.Data.SqlDbType.NVarChar));
                cmd.Parameters.Add(new SqlCeParameter("AccessionNumber", System.Data.SqlDbType.NVarChar));
                cmd.Parameters.Add(new SqlCeParameter("SeriesNumber", System.Data.SqlDbType.Int));
                cmd.Parameters.Add(new SqlCeParameter("ImageNumber", System.Data.SqlDbType.Int));
                cmd.Parameters.Add(new SqlCeParameter("ImageType", System.Data.SqlDbType.NVarChar));
                cmd.Parameters.Add(new SqlCeParameter("FramesCount", System.Data.SqlDbType.Int));
                cmd.Parameters.Add(new SqlCeParameter("FilePath", System.Data.SqlDbType.NVarChar));
                cmd.Parameters.Add(new SqlCeParameter("Added", System.Data.SqlDbType.DateTime));
                cmd.Parameters.Add(new SqlCeParameter("StudyID", System.Data.SqlDbType.NVarChar));
                cmd.Parameters.Add(new SqlCeParameter("StudyInstanceUID", System.Data.SqlDbType.NVarChar));
                // Null reference values are sent as DBNull. InstanceUID and FilePath are passed as
                // they are, because both columns are declared non-null.
                cmd.Prepare();
                cmd.Parameters["InstanceUID"].Value = item.InstanceUID;
                cmd.Parameters["SeriesUID"].Value = (object)item.SeriesUID ?? DBNull.Value;
                cmd.Parameters["Modality"].Value = (object)item.Modality ?? DBNull.Value;
                cmd.Parameters["PatientName"].Value = (object)item.PatientName ?? DBNull.Value;
                cmd.Parameters["PatientID"].Value = (object)item.PatientID ?? DBNull.Value;
                // Dates outside the range that SQL Server Compact can store are turned into NULL
                // by PatchedDateTime instead of failing the insert.
                cmd.Parameters["BirthDate"].Value = (object)PatchedDateTime(item.BirthDate) ?? DBNull.Value;
                cmd.Parameters["StudyDateTime"].Value = (object)PatchedDateTime(item.StudyDateTime) ?? DBNull.Value;
                cmd.Parameters["ReferringPhysician"].Value = (object)item.ReferringPhysician ?? DBNull.Value;
                cmd.Parameters["Description"].Value = (object)item.Description ?? DBNull.Value;
                cmd.Parameters["AccessionNumber"].Value = (object)item.AccessionNumber ?? DBNull.Value;
                cmd.Parameters["SeriesNumber"].Value = (object)item.SeriesNumber ?? DBNull.Value;
                cmd.Parameters["ImageNumber"].Value = (object)item.ImageNumber ?? DBNull.Value;
                cmd.Parameters["ImageType"].Value = (object)item.ImageType ?? DBNull.Value;
                // FramesCount is always at least 1, because FillRow falls back to 1 when the file
                // gives no frame count.
                cmd.Parameters["FramesCount"].Value = item.FramesCount;
                cmd.Parameters["FilePath"].Value = item.FilePath;
                cmd.Parameters["Added"].Value = (object)item.Added ?? DBNull.Value;
                cmd.Parameters["StudyID"].Value = (object)item.StudyID ?? DBNull.Value;
                cmd.Parameters["StudyInstanceUID"].Value = (object)item.StudyInstanceUID ?? DBNull.Value;

                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Compact Edintion DateTime is not capable to store ANY DateTime value 
        /// </summary>
        private static DateTime? PatchedDateTime(DateTime? value)
        {
            // The range test is exclusive at both ends, so the SqlDateTime bounds themselves, as
            // well as DateTime.MinValue, become null.
            if (value.HasValue)
            {
                if (value.Value > SqlDateTime.MinValue.Value && value.Value < SqlDateTime.MaxValue.Value)
                {
                    return value.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// Deletes the row only, not its file. A row that does not exist deletes nothing and raises
        /// no error.
        /// </summary>
        public static void RemoveItem(string instanceUID, IContext context)
        {
            using (var cmd = ((CEContext)context).Connection.CreateCommand())
            {
                cmd.CommandText = "delete from DicomItem where InstanceUID = @UID";
                cmd.Parameters.Add("@UID", System.Data.SqlDbType.NVarChar).Value = instanceUID ?? string.Empty;
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Reads the file's data set and inserts one row on the given connection. When
        /// setAddedToZero is true, Added is stored as NULL, which keeps the row out of CleanStorage
        /// and out of the Added refresh. Each failure is logged and then rethrown.
        /// </summary>
        private static void AddItem(string filePath, SqlCeConnection connection, bool setAddedToZero)
        {
            try
            {
                DicomItem item = null;
                using (var str = StreamFactoryInstance.MultivoxLocalStreamFactory.CreateStream(filePath))
                using (var dcmr = new DicomFileReader(str))
                {
                    dcmr.CheckDataContent = false;
                    DicomDataSet dds = dcmr.ReadDataSet();
                    SOPCommonModule scm = new SOPCommonModule(dds);

                    try
                    {
                        // An instance that is already stored throws here, unlike PutFile's silent
                        // skip. The exception is logged both here and again by the outer catch.
                        if (ItemFilePath(scm.SOPInstanceUID, connection) != null)
                        {
                            throw new InvalidOperationException("Item with this InstanceUID already defined");
                        }
                    }
                    catch (Exception ex)
                    {
                        Welsario.EntLib.Logging.Log.WriteCritical("Storage AddItem - instance check failed" + ex);
                        throw;
                    }

                    try
                    {
                        // Added is the local time of the insert, or null when setAddedToZero is
                        // true.
                        item = FillRow(filePath, dds, scm, setAddedToZero ? null : (DateTime?)DateTime.Now);
                    }
                    catch (Exception ex)
                    {
                        Welsario.EntLib.Logging.Log.WriteCritical(string.Format("Storage FillRow exception - FilePath: '{0}'. {1}", filePath, ex));
                        throw;
                    }
                    try
                    {
                        InsertDicomItem(connection, item);
                    }
                    catch (Exception ex)
                    {
                        Welsario.EntLib.Logging.Log.WriteCritical(string.Format("Storage InsertDicomItem exception - FilePath: '{0}'. {1}", filePath, ex));
                        throw;
                    }
                    // ItemsChanged is raised only after the insert succeeds, while the source
                    // stream is still open.
                    if (ItemsChanged != null)
                    {
                        ItemsChanged(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure in the steps above arrives here and is logged again with the file
                // path before it is rethrown to the caller.
                Welsario.EntLib.Logging.Log.WriteCritical(string.Format("Storage AddItem exception - FilePath: '{0}'. {1}", filePath, ex));
                throw;
            }
        }

        /// <summary>
        /// Catalogues a file in place, without copying it, on a connection of its own, with Added
        /// set to now.
        /// </summary>
        public static void AddItem(string filePath)
        {
            using (var connection = QueryConnection())
            {
                connection.Open();
                AddItem(filePath, connection, false);
            }
        }

        /// <summary>
        /// The boolean is passed straight through as setAddedToZero, so true stores Added as NULL.
        /// </summary>
        public static void AddItem(string filePath, bool setAddedToNull, IContext context)
        {
            AddItem(filePath, ((CEContext)context).Connection, setAddedToNull);
        }

        /// <summary>
        /// Maps the DICOM modules of the data set onto a DicomItem. Optional values are copied only
        /// when they are present, so the missing ones stay null.
        /// </summary>
        private static DicomItem FillRow(string filePath, DicomDataSet dds, SOPCommonModule scm, DateTime? addedTime)
        {
            DicomItem result = new DicomItem();
            PatientModule patModule = new PatientModule(dds);
            SeriesModule seriesModule = new SeriesModule(dds);
            ImageModule imageModule = new ImageModule(dds);
            StudyModule studyModule = new StudyModule(dds);
            MultiFrameModule multiframeModule = new MultiFrameModule(dds);

            result.InstanceUID = scm.SOPInstanceUID;
            result.AccessionNumber = studyModule.AccessionNumber;
            result.BirthDate = patModule.BirthDate;
            result.Description = seriesModule.SeriesDescription;
            result.FilePath = filePath;
            // A frame count of 0 or less, or a missing one, becomes 1, so the value is always
            // positive.
            result.FramesCount = (multiframeModule.NumberOfFrames > 0) ? multiframeModule.NumberOfFrames : 1;
            if (imageModule.ImageNumber.HasValue) result.ImageNumber = imageModule.ImageNumber.Value;
            if (imageModule.ImageType != null) result.ImageType = imageModule.ImageType.ToStringList();
            result.Modality = seriesModule.Modality;
            result.PatientID = patModule.ID;
            result.PatientName = patModule.Name;
            if (seriesModule.PerformingPhysiciansName != null) result.ReferringPhysician = seriesModule.PerformingPhysiciansName.ToStringList();
            if (seriesModule.SeriesNumber.HasValue) result.SeriesNumber = seriesModule.SeriesNumber.Value;
            result.SeriesUID = seriesModule.SeriesInstanceUID;
            if (studyModule.StudyDate.HasValue)
            {
                var tmp = studyModule.StudyDate.Value;
                if (studyModule.StudyTime.HasValue)
                {
                    // The study time of day is added to the study date; a missing time leaves the
                    // date at midnight.
                    tmp = tmp.Add(studyModule.StudyTime.Value);
                }
                result.StudyDateTime = tmp;
            }
            // StudyID is filled with the study instance UID as well, so both columns hold the same
            // value for rows inserted here.
            result.StudyID = studyModule.StudyInstanceUID;
            result.StudyInstanceUID = studyModule.StudyInstanceUID;
            result.Added = addedTime;

            return result;
        }


        #endregion
    }
}
