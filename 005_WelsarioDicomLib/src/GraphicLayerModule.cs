/*
 * Declares the GraphicLayer DICOM module with no fields of its own; the value 350 appears in the
 * attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("GraphicLayer", 350)]
    public class GraphicLayerModule : DicomModule
    {
        public GraphicLayerModule()
            : base(350)
        {
            SetDefaults(null);
        }

        public GraphicLayerModule(DicomDataSet dataset)
            : base(dataset, 350)
        { }
    }
}
