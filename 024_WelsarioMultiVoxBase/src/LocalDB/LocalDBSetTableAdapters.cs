/*
 * Loads the DicomItem rows of a database file into a typed LocalDBSet.DicomItemDataTable. The
 * caller supplies the connection, through the constructor or the Connection property, before
 * calling Fill or GetData; GetData only builds a fresh table and passes it to Fill.
 */
using System;
using System.Data.SqlServerCe;

namespace Welsario.MultiVox.Base.LocalDB.LocalDBSetTableAdapters
{
    /// <summary>
    /// Reads the DicomItem table of a local database file into LocalDBSet.DicomItem.
    /// </summary>
    public class DicomItemTableAdapter : IDisposable
    {
        /// <summary>
        /// Null after the parameterless constructor; Fill then throws a NullReferenceException
        /// until Connection is set.
        /// </summary>
        private SqlCeConnection connection;

        public DicomItemTableAdapter()
        {
        }

        public DicomItemTableAdapter(SqlCeConnection connection)
        {
            this.connection = connection;
        }

        public SqlCeConnection Connection
        {
            get { return connection; }
            set { connection = value; }
        }

        public int Fill(LocalDBSet.DicomItemDataTable dataTable)
        {
            using (var cmd = connection.CreateCommand())
            {
                // The selected column names equal the table's column names, so the adapter fills
                // them by name.
                cmd.CommandText = "SELECT InstanceUID, SeriesUID, Modality, PatientName, PatientID, BirthDate, StudyDateTime, " +
                    "ReferringPhysician, Description, AccessionNumber, SeriesNumber, ImageNumber, ImageType, FramesCount, " +
                    "FilePath, Added, StudyID, StudyInstanceUID FROM DicomItem";
                using (var adapter = new SqlCeDataAdapter(cmd))
                {
                    // The data adapter opens a closed connection and closes it again afterwards;
                    // with the primary key set, a row whose InstanceUID is already in the table is
                    // updated rather than added twice.
                    return adapter.Fill(dataTable);
                }
            }
        }

        public LocalDBSet.DicomItemDataTable GetData()
        {
            var table = new LocalDBSet.DicomItemDataTable();
            Fill(table);
            return table;
        }

        /// <summary>
        /// Nothing is released: the connection belongs to the caller.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
