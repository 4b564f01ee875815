/*
 * Declares the PresentationStateShutter DICOM module with no fields of its own; the value 105 is
 * repeated in the attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("PresentationStateShutter", 105)]
    public class PresentationStateShutterModule : DicomModule
    {
        public PresentationStateShutterModule()
            : base(105)
        {
            SetDefaults(null);
        }

        public PresentationStateShutterModule(DicomDataSet dataset)
            : base(dataset, 105)
        { }

    }
}
