/*
 * Declares the PETMultigatedAcquisition DICOM module with no fields of its own. The value 83 is
 * repeated in the attribute and in both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("PETMultigatedAcquisition", 83)]
    public class PETMultigatedAcquisitionModule : DicomModule
    {
        public PETMultigatedAcquisitionModule()
            : base(83)
        {
            SetDefaults(null);
        }
            public PETMultigatedAcquisitionModule(DicomDataSet dataset)
            : base(dataset, 83)
        { }

}
}
