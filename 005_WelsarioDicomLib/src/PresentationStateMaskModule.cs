/*
 * Declares the PresentationStateMask DICOM module with no fields of its own; the value 107 is
 * repeated in the attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("PresentationStateMask", 107)]
    public class PresentationStateMaskModule : DicomModule
    {
        public PresentationStateMaskModule()
            : base(107)
        {
            SetDefaults(null);
        }
                public PresentationStateMaskModule(DicomDataSet dataset)
            : base(dataset, 107)
        { }

    }
}
