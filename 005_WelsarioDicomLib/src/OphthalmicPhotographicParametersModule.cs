/*
 * Declares the OphthalmicPhotographicParameters DICOM module with no fields of its own. The value
 * 1000 is repeated in the attribute and in both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("OphthalmicPhotographicParameters", 1000)]
    public class OphthalmicPhotographicParametersModule : DicomModule
    {
        public OphthalmicPhotographicParametersModule()
            : base(1000)
        {
            SetDefaults(null);
        }

        public OphthalmicPhotographicParametersModule(DicomDataSet dataset)
            : base(dataset, 1000)
        { }
    }
}
