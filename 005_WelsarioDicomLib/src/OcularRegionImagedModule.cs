/*
 * Declares the OcularRegionImaged DICOM module with no fields of its own; the value 1000 is
 * repeated in the attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("OcularRegionImaged", 1000)]
    public class OcularRegionImagedModule : DicomModule
    {
        public OcularRegionImagedModule()
            : base(1000)
        {
            SetDefaults(null);
        }

        public OcularRegionImagedModule(DicomDataSet dataset)
            : base(dataset, 1000)
        { }
    }
}
