/*
 * Plain data for a search: relative date periods, a struct of optional search fields with nullable
 * date bounds and a modality list, and a delegate that reports a state change as text plus any
 * object.
 */
namespace Welsario.MultiVox.Mode2D.DicomQR
{
    using System;

    public enum Period
    {
        None,
        Today,
        Yesterday,
        LastWeek,
        LastMonth,
        LastYear,
    }

    public struct Query
    {
        public string PatientID;
        public string PatientName;
        public string AccessionNumber;
        public string ReferringPhys;
        public string StudyDescription;
        public DateTime? DateFrom;
        public DateTime? DateTo;
        public DateTime? DateBirth;
        public string[] Modalities;
    }

    public delegate void QueryStateChangedHandler(object sender, string stateText, object state);
}
