/*
 * Holds the per-frame vectors of a multi-frame secondary-capture image. Each is an array that in
 * DICOM carries one value per frame, and all are conditional Type 1C. It adds no defaults of its
 * own.
 */
using System.Xml.Schema;
namespace Welsario.Dicom.Lib {
using static Welsario.Dicom.Lib.DicomLib;

[DicomModuleAttribute ("SCMultiFrameVector", 214)]
public class SCMultiFrameVectorModule: DicomModule {
    /// <summary>
    /// Numeric vectors use double or int arrays according to their DS or IS value representation,
    /// and the label vectors use string arrays.
    /// </summary>
    [DicomElementAttribute (0x00181065, VR.DS, DicomLib.ReqType.Type1C)]
    public double[] FrameTimeVector;

    [DicomElementAttribute (0x00182001, VR.IS, DicomLib.ReqType.Type1C)]
    public int[] PageNumberVector;

    [DicomElementAttribute (0x00182002, VR.SH, DicomLib.ReqType.Type1C)]
    public string[] FrameLabelVector;

    [DicomElementAttribute (0x00182003, VR.DS, DicomLib.ReqType.Type1C)]
    public double[] FramePrimaryAngleVector;

    [DicomElementAttribute (0x00182004, VR.DS, DicomLib.ReqType.Type1C)]
    public double[] FrameSecondaryAngleVector;

    [DicomElementAttribute (0x00182005, VR.DS, DicomLib.ReqType.Type1C)]
    public double[] SliceLocationVector;

    [DicomElementAttribute (0x00182006, VR.SH, DicomLib.ReqType.Type1C)]
    public string[] DisplayWindowLabelVector;

#region constructors
    public SCMultiFrameVectorModule () : base (214) { SetDefaults (null); }
    public SCMultiFrameVectorModule (DicomDataSet dataset) : base (dataset, 214) {}
#endregion

} //SCMultiFrameVectorModule 
} //Welsario.Dicom.Lib
