/*
 * Represents the series level of a DICOMDIR tree, holding image records as children and copying
 * its own tags from a SeriesModule. AddImageRecord first asks FindSubRecord for a child with the
 * same SOP Instance UID, and only when none exists calls CreateSubRecord and inserts the new
 * record in instance-number order. SetFromDataSet fills both the tags and the held module when a
 * DICOMDIR is read.
 */
using System;
using System.IO;

using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    /// <summary>
    /// Class for series record in DICOMDIR
    /// </summary>
    public class DicomDirSeriesRecord : DicomDirRecord<DicomDirImageRecord>
    {
        #region Constructor

        public DicomDirSeriesRecord() : base(TypeEnum.Series) { }
        public DicomDirSeriesRecord(SeriesModule seriesModule)
            : this()
        {
            this.SeriesModule = seriesModule;
        }
        #endregion

        #region Variables
        /// <summary>
        /// Starts as an empty module so SetFromDataSet has an object to fill when the record is
        /// built with the parameterless constructor.
        /// </summary>
        private SeriesModule _seriesModule = new SeriesModule();

        #endregion

        #region Properties
        /// <summary>
        /// Gets list of images represented in the tree.
        /// </summary>
        public DicomDirImageRecord[] Images
        {
            get { return base.SubRecords.ToArray(); }
        }

        /// <summary>
        /// Finds first image for DICOM IOD.
        /// </summary>
        /// <param name="iod">DICOM IOD.</param>
        /// <returns>DICOMDIR record, that coresponds to image in the IOD. null, if no record found.</returns>
        public override DicomDirImageRecord FindSubRecord(DicomIOD iod)
        {
            return this.SubRecords.Find
                (
                    delegate(DicomDirImageRecord rec)
                    {
                        // Returns the first child whose referenced SOP Instance UID equals the
                        // IOD's, or null if none does.
                        return
                            iod.SOPCommon.SOPInstanceUID == rec.TagReferencedSOPInstanceUIDInFile;
                    }
                );
        }
        /// <summary>
        /// SeriesModule for the series record.
        /// </summary>
        public SeriesModule SeriesModule
        {
            get { return this._seriesModule; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException(nameof(value));
                // The tags are copied from the module once, here; later changes to the module
                // object are not mirrored into them, and a null series number is stored as 0.
                this.TagSeriesInstanceUID = value.SeriesInstanceUID;
                this.TagModality = value.Modality;
                this.TagSeriesNumber = value.SeriesNumber ?? 0;
                this._seriesModule = value;
            }
        }
        #endregion

        #region Tags
        [DicomElement(0x00080060, VR.CS, Mandatory = ReqType.Type1)]
        public string TagModality;
        [DicomElement(0x0020000E, VR.UI, Mandatory = ReqType.Type1)]
        public string TagSeriesInstanceUID;
        [DicomElement(0x00200011, VR.IS, Mandatory = ReqType.Type1)]
        public int TagSeriesNumber;
        [DicomElement(0x00880200, VR.OB, Mandatory = ReqType.Type3)]
        public DicomDataSet[] TagIconImageSequence;
        #endregion

        #region Methods

        protected override DicomDirImageRecord CreateSubRecord(DicomIOD dicomIOD)
        {
            ISOPCommonModule pIOD = dicomIOD as ISOPCommonModule;
            if (pIOD == null || pIOD.SOPCommon == null)
                throw new InvalidDataException("SOP Common module absent in DICOM IOD");
            // The Image module is optional and is passed as null when the IOD lacks IImageModule;
            // only a missing SOP Common module throws.
            IImageModule iIOD = dicomIOD as IImageModule;
            return new DicomDirImageRecord(pIOD.SOPCommon, iIOD == null ? null : iIOD.Image);
        }

        /// <summary>
        /// Adds single file to the tree.
        /// </summary>
        /// <param name="iod">The file represented by its DICOM IOD.</param>
        /// <returns></returns>
        internal override DicomDirImageRecord AddImageRecord(DicomIOD iod)
        {
            DicomDirImageRecord imageRec = FindSubRecord(iod);
            if (imageRec != null)
                return imageRec;
            bool isAdded = false;
            imageRec = CreateSubRecord(iod);
            for (int i = 0; i < this.SubRecords.Count; i++)
            {
                // Strict less-than puts the new record before the first child with a larger
                // instance number, so records with equal numbers keep their arrival order.
                // Example: children 1, 3, 5 and a new 3 stop at i=2, because 3 is not less than 1
                // or 3 but is less than 5, giving 1, 3, 3 (new), 5.
                if (imageRec.TagInstanceNumber < this.SubRecords[i].TagInstanceNumber)
                {
                    this.SubRecords.Insert(i, imageRec);
                    isAdded = true;
                    break;
                }

            }
            // Reached when no child has a larger instance number, including an empty list, so the
            // record goes at the end.
            if (!isAdded)
                this.SubRecords.Add(imageRec);
            return imageRec;
        }
        #endregion

        internal override void SetFromDataSet(DicomDataSet dataset)
        {
            // The same dataset fills this record's tags and then the held series module; the
            // SeriesModule setter does not run here, so neither is derived from the other.
            DicomElementAttribute.SetFromDicomElements(dataset, this, true);
            DicomElementAttribute.SetFromDicomElements(dataset, this._seriesModule);
        }
    }
}
