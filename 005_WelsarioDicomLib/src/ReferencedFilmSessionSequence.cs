/*
 * Holds a reference to one SOP instance through a class UID and an instance UID, each a Type1 UI
 * element, inside a sequence registered as ReferencedFilmSessionSequence.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    [DicomSequence("ReferencedFilmSessionSequence")]
    public class ReferencedFilmSessionSequence: DicomSequence
    {
        /// <summary>
        /// Uniquely identifies the referenced SOP Class.
        /// </summary>
        [DicomElement(0x0008_1150, VR.UI, ReqType.Type1)]
        public string ReferencedSOPClassUID;

        /// <summary>
        /// Uniquely identifies the referenced SOP Instance.
        /// </summary>
        [DicomElement(0x0008_1155, VR.UI, ReqType.Type1)]
        public string ReferencedSOPInstanceUID;

        #region Constructors
        /// <summary>
        /// Assigns both UIDs unchecked, so null or empty values pass through; without this
        /// constructor both fields start as null.
        /// </summary>
        public ReferencedFilmSessionSequence(string referencedSOPClassUID, string referencedSOPInstanceUID)
        {
            this.ReferencedSOPClassUID = referencedSOPClassUID;
            this.ReferencedSOPInstanceUID = referencedSOPInstanceUID;
        }

        public ReferencedFilmSessionSequence() { }

        public ReferencedFilmSessionSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
