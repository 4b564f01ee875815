/*
 * Declares the SpatialTransformation DICOM module with no fields of its own; the value 340 is
 * repeated in the attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("SpatialTransformation", 340)]
    public class SpatialTransformationModule : DicomModule
    {
        public SpatialTransformationModule()
            : base(340)
        {
            SetDefaults(null);
        }
        public SpatialTransformationModule(DicomDataSet dataset)
            : base(dataset, 340)
        { }
    }
}
