namespace Welsario.Dicom.Lib.Imaging
{
    /// <summary>
    /// Query/retrieve information model SOP class UIDs that the retrieve clients select contexts by.
    /// </summary>
    public static class DicomMessageConstants
    {
        public const string PATIENT_ROOT_QUERY_RETRIEVE_MODEL_MOVE = "1.2.840.10008.5.1.4.1.2.1.2";
        public const string STUDY_ROOT_QUERY_RETRIEVE_MODEL_MOVE = "1.2.840.10008.5.1.4.1.2.2.2";
    }
}
