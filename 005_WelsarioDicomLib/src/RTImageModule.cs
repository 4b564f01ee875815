/*
 * Declares the RTImage DICOM module with no fields; the value 210 is repeated in the attribute and
 * both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("RTImage", 210)]
    public class RTImageModule : DicomModule
    {
        public RTImageModule()
            : base(210)
        {
            SetDefaults(null);
        }

        public RTImageModule(DicomDataSet dataset)
            : base(dataset, 210)
        { }
        
    }
}
