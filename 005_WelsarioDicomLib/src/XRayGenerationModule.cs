/*
 * Declares the XRayGeneration DICOM module with no fields of its own; the value 1000 appears in
 * the attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("XRayGeneration", 1000)]
    public class XRayGenerationModule : DicomModule
    {
        public XRayGenerationModule()
            : base(1000)
        {
            SetDefaults(null);
        }

        public XRayGenerationModule(DicomDataSet dataset)
            : base(dataset, 1000)
        { }
    }
}
