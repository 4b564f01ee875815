using System;
using System.IO;
using System.Data.SqlServerCe;
using Welsario.Framework;
using Welsario.MultiVox.Base.LocalDB.LocalDBSetTableAdapters;

namespace Welsario.MultiVox.Base.LocalDB
{
    /// <summary>
    /// The local database of the earlier layout: a LocalDB.sdf file in the storage folder.
    /// Storage imports its items once, when it creates the current database.
    /// </summary>
    public static class StorageOLD
    {
        public static string DBPath
        {
            get
            {
                string storagePath = SerializableSettings<LocalDBSettings>.Instance.StoragePath;
                return string.IsNullOrEmpty(storagePath) ? null : Path.Combine(storagePath, "LocalDB.sdf");
            }
        }

        /// <summary>
        /// Rows of the old database; none when there is no old database file.
        /// </summary>
        public static LocalDBSet.DicomItemRow[] Items
        {
            get
            {
                string path = DBPath;
                if (path == null || !File.Exists(path))
                {
                    return new LocalDBSet.DicomItemRow[0];
                }
                using (var connection = new SqlCeConnection(string.Format("Data Source = '{0}'", path)))
                using (var adapter = new DicomItemTableAdapter(connection))
                {
                    var set = new LocalDBSet();
                    adapter.Fill(set.DicomItem);
                    var rows = new LocalDBSet.DicomItemRow[set.DicomItem.Count];
                    set.DicomItem.Rows.CopyTo(rows, 0);
                    return rows;
                }
            }
        }
    }
}
