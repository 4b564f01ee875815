/*
 * Declares the EnhancedMRImage DICOM module with no fields of its own; the value 210 is repeated
 * in its attribute and in both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("EnhancedMRImage", 210)]
    public class EnhancedMRImageModule : DicomModule
    {
        public EnhancedMRImageModule()
            : base(210)
        {
            SetDefaults(null);
        }

        public EnhancedMRImageModule(DicomDataSet dataset)
            : base(dataset, 210)
        { }
    }
}
