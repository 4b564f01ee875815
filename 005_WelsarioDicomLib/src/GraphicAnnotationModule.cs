/*
 * Declares the GraphicAnnotation DICOM module with no fields of its own; the value 330 appears in
 * the attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("GraphicAnnotation", 330)]
    public class GraphicAnnotationModule : DicomModule
    {
        public GraphicAnnotationModule()
            : base(330)
        {
            SetDefaults(null);
        }

        public GraphicAnnotationModule(DicomDataSet dataset)
            : base(dataset, 330)
        { }
    }
}
