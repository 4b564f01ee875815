/*
 * Declares the IntraoralImage DICOM module with no fields of its own; the value 210 appears in the
 * attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("IntraoralImage", 210)]
    public class IntraoralImageModule : DicomModule
    {
        public IntraoralImageModule()
            : base(210)
        {
            SetDefaults(null);
        }

        public IntraoralImageModule(DicomDataSet dataset)
            : base(dataset, 210)
        { }
    }
}
