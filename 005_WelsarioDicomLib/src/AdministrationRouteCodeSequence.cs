/*
 * Defines a sequence type registered as AdministrationRouteCodeSequence; it declares no element
 * fields and only offers an empty and a data set constructor.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    //(0064 002F) Administration Route Code Sequence IGNORED

    [DicomSequence("AdministrationRouteCodeSequence")]
    public class AdministrationRouteCodeSequence: DicomSequence
    {
        #region Constructors
        public AdministrationRouteCodeSequence() { }

        public AdministrationRouteCodeSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
