/*
 * Declares the OphthalmicPhotographyAcquisitionParameters DICOM module with no fields of its own.
 * The value 1000 is repeated in the attribute and in both base-constructor calls, so all three
 * stay equal.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("OphthalmicPhotographyAcquisitionParameters", 1000)]
    public class OphthalmicPhotographyAcquisitionParametersModule : DicomModule
    {
        public OphthalmicPhotographyAcquisitionParametersModule()
            : base(1000)
        {
            SetDefaults(null);
        }

        public OphthalmicPhotographyAcquisitionParametersModule(DicomDataSet dataset)
            : base(dataset, 1000)
        { }
    }
}
