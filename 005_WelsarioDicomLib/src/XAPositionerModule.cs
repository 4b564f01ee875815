/*
 * Declares the XAPositioner DICOM module with no fields of its own; the value 260 appears in the
 * attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("XAPositioner", 260)]
    public class XAPositionerModule : DicomModule
    {
        public XAPositionerModule()
            : base(260)
        {
            SetDefaults(null);
        }

        public XAPositionerModule(DicomDataSet dataset)
            : base(dataset, 260)   
        { }
        
    }
}
