/*
 * Holds DicomItem records in memory with typed access. DicomItemDataTable declares the columns and
 * the InstanceUID key, and its overrides of GetRowType and NewRowFromBuilder make each row the
 * table builds a DicomItemRow. Each DicomItemRow property reads and writes its column by name
 * through Get and Set. A row from NewDicomItemRow belongs to the table but is not among its Rows
 * until AddDicomItemRow adds it.
 */
using System;
using System.Data;

namespace Welsario.MultiVox.Base.LocalDB
{
    /// <summary>
    /// Typed data set of the local database: one table, DicomItem, with the columns of the
    /// DicomItem table that Storage creates.
    /// </summary>
    [Serializable]
    public class LocalDBSet : DataSet
    {
        /// <summary>
        /// Made once in the constructor and kept for the set's lifetime; DicomItem returns this
        /// same instance, so rows filled through it stay in this set.
        /// </summary>
        private readonly DicomItemDataTable tableDicomItem;

        public LocalDBSet()
        {
            DataSetName = "LocalDBSet";
            tableDicomItem = new DicomItemDataTable();
            // Adding the table to Tables is what makes it part of this data set, so filling
            // DicomItem fills the set.
            Tables.Add(tableDicomItem);
        }

        public DicomItemDataTable DicomItem
        {
            get { return tableDicomItem; }
        }

        public class DicomItemDataTable : DataTable
        {
            public DicomItemDataTable()
            {
                TableName = "DicomItem";
                // The returned column is kept so that PrimaryKey can be set to it once the other
                // columns exist.
                var key = Columns.Add("InstanceUID", typeof(string));
                Columns.Add("SeriesUID", typeof(string));
                Columns.Add("Modality", typeof(string));
                Columns.Add("PatientName", typeof(string));
                Columns.Add("PatientID", typeof(string));
                Columns.Add("BirthDate", typeof(DateTime));
                Columns.Add("StudyDateTime", typeof(DateTime));
                Columns.Add("ReferringPhysician", typeof(string));
                Columns.Add("Description", typeof(string));
                Columns.Add("AccessionNumber", typeof(string));
                Columns.Add("SeriesNumber", typeof(int));
                Columns.Add("ImageNumber", typeof(int));
                Columns.Add("ImageType", typeof(string));
                Columns.Add("FramesCount", typeof(int));
                // Only FilePath refuses DBNull among the non-key columns, so a row with no file
                // path cannot be added to the table.
                Columns.Add("FilePath", typeof(string)).AllowDBNull = false;
                Columns.Add("Added", typeof(DateTime));
                Columns.Add("StudyID", typeof(string));
                Columns.Add("StudyInstanceUID", typeof(string));
                // As the primary key, InstanceUID must be unique and non-null: adding a second row
                // with the same InstanceUID to Rows throws a ConstraintException.
                PrimaryKey = new[] { key };
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            /// <summary>
            /// The cast holds because NewRowFromBuilder makes every row of this table a
            /// DicomItemRow.
            /// </summary>
            public DicomItemRow this[int index]
            {
                get { return (DicomItemRow)Rows[index]; }
            }

            public DicomItemRow NewDicomItemRow()
            {
                // NewRow calls NewRowFromBuilder below, so the cast does not fail; the row gets
                // the table's schema but is not added yet.
                return (DicomItemRow)NewRow();
            }

            public void AddDicomItemRow(DicomItemRow row)
            {
                Rows.Add(row);
            }

            protected override Type GetRowType()
            {
                return typeof(DicomItemRow);
            }

            /// <summary>
            /// Without this override NewRow would build a plain DataRow and the casts in
            /// NewDicomItemRow and the indexer would throw.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DicomItemRow(builder);
            }
        }

        public class DicomItemRow : DataRow
        {
            protected internal DicomItemRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>A null column throws StrongTypingException, as in a generated data set.</summary>
            private T Get<T>(string column)
            {
                if (IsNull(column))
                    throw new StrongTypingException("The value for column '" + column + "' in table 'DicomItem' is DBNull.", null);
                // The cast unboxes the stored value, so T must match the column type: an int
                // column read as Get<int> works, while reading it as long would throw
                // InvalidCastException.
                return (T)this[column];
            }

            private void Set(string column, object value)
            {
                // A null string is stored as DBNull, so a later Get on that column throws instead
                // of returning null.
                this[column] = value ?? DBNull.Value;
            }

            /// <summary>
            /// Value-type properties can never pass null to Set, so only the string columns can be
            /// cleared through these setters.
            /// </summary>
            public string InstanceUID { get { return Get<string>("InstanceUID"); } set { Set("InstanceUID", value); } }
            public string SeriesUID { get { return Get<string>("SeriesUID"); } set { Set("SeriesUID", value); } }
            public string Modality { get { return Get<string>("Modality"); } set { Set("Modality", value); } }
            public string PatientName { get { return Get<string>("PatientName"); } set { Set("PatientName", value); } }
            public string PatientID { get { return Get<string>("PatientID"); } set { Set("PatientID", value); } }
            public DateTime BirthDate { get { return Get<DateTime>("BirthDate"); } set { Set("BirthDate", value); } }
            public DateTime StudyDateTime { get { return Get<DateTime>("StudyDateTime"); } set { Set("StudyDateTime", value); } }
            public string ReferringPhysician { get { return Get<string>("ReferringPhysician"); } set { Set("ReferringPhysician", value); } }
            public string Description { get { return Get<string>("Description"); } set { Set("Description", value); } }
            public string AccessionNumber { get { return Get<string>("AccessionNumber"); } set { Set("AccessionNumber", value); } }
            public int SeriesNumber { get { return Get<int>("SeriesNumber"); } set { Set("SeriesNumber", value); } }
            public int ImageNumber { get { return Get<int>("ImageNumber"); } set { Set("ImageNumber", value); } }
            public string ImageType { get { return Get<string>("ImageType"); } set { Set("ImageType", value); } }
            public int FramesCount { get { return Get<int>("FramesCount"); } set { Set("FramesCount", value); } }
            public string FilePath { get { return Get<string>("FilePath"); } set { Set("FilePath", value); } }
            public DateTime Added { get { return Get<DateTime>("Added"); } set { Set("Added", value); } }
            public string StudyID { get { return Get<string>("StudyID"); } set { Set("StudyID", value); } }
            public string StudyInstanceUID { get { return Get<string>("StudyInstanceUID"); } set { Set("StudyInstanceUID", value); } }
        }
    }
}
