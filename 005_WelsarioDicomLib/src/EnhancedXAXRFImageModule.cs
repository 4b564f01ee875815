/*
 * Declares the EnhancedXAXRFImage DICOM module with no fields of its own; the value 210 appears in
 * the attribute and in both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("EnhancedXAXRFImage", 210)]
    public class EnhancedXAXRFImageModule : DicomModule
    {
        public EnhancedXAXRFImageModule()
            : base(210)
        {
            SetDefaults(null);
        }

        public EnhancedXAXRFImageModule(DicomDataSet dataset)
            : base(dataset, 210)
        { }
    }
}
