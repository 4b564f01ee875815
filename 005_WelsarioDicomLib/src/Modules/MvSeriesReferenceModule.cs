/*
 * Module number 150, holding only a Type 1 Referenced Series Sequence array, with no validation or
 * defaults of its own.
 */
namespace Welsario.Dicom.Lib.Modules
{
    [DicomModuleAttribute("MVSeriesReferenceModule", 150)]
    public class MvSeriesReferenceModule : DicomModule
	{
        [DicomElement(DicomCode.ReferencedSeriesSequence,
            DicomLib.VR.SQ, DicomLib.ReqType.Type1)]
        public ReferencedSeriesSequence[] ReferencedSeriesSequence;

		public MvSeriesReferenceModule() : base(150) { }
    }
}
