/*
 * Holds the multi-frame secondary-capture image attributes. SetDefaults first clears the rescale
 * and presentation fields. Then, when the parent IOD exposes an image pixel module whose
 * photometric interpretation is MONOCHROME2, it sets an identity rescale and a presentation LUT
 * shape.
 */
using System.Xml.Schema;
namespace Welsario.Dicom.Lib {
using static Welsario.Dicom.Lib.DicomLib;

[DicomModuleAttribute ("SCMultiFrameImage", 212)]
public class SCMultiFrameImageModule: DicomModule {
    [DicomElementAttribute (0x00280301, VR.CS, DicomLib.ReqType.Type3)]
    public string BurnedInAnnotation;

    [DicomElementAttribute (0x20500020, VR.CS, DicomLib.ReqType.Type3)]
    public string PresentationLUTShape;

    [DicomElementAttribute (0x2010015E, VR.US, DicomLib.ReqType.Type3)]
    public int? Illumination;

    [DicomElementAttribute (0x20100160, VR.US, DicomLib.ReqType.Type3)]
    public int? ReflectedAmbientLight;

    [DicomElementAttribute (0x00281052, VR.DS, DicomLib.ReqType.Type1C)]
    public double? RescaleIntercept;

    [DicomElementAttribute (0x00281053, VR.DS, DicomLib.ReqType.Type1C)]
    public double? RescaleSlope;

    [DicomElementAttribute (0x00281054, VR.LO, DicomLib.ReqType.Type1C)]
    public string RescaleType;

    [DicomElementAttribute (0x00280009, VR.AT, DicomLib.ReqType.Type1C)]
    public uint[] FrameIncrementPointer;

    [DicomElementAttribute (0x00182010, VR.DS, DicomLib.ReqType.Type1C)]
    public double[] NominalScannedPixelSpacing;

    [DicomElementAttribute (0x00280030, VR.DS, DicomLib.ReqType.Type1C)]
    public double[] PixelSpacing;

    [DicomElementAttribute (0x00182020, VR.CS, DicomLib.ReqType.Type3)]
    public string DigitizingDeviceTransportDirection;

    [DicomElementAttribute (0x00182030, VR.DS, DicomLib.ReqType.Type3)]
    public double? RotationOfScannedFilm;

	public override void  SetDefaults (DicomIOD parentIOD) {
		BurnedInAnnotation = "NO";
		// Clearing first means a repeat call with a parent that is not MONOCHROME2 leaves none of
		// the earlier rescale values behind.
		NominalScannedPixelSpacing = null;
		RescaleIntercept = null;
		RescaleSlope = null;
		RescaleType = null;
		PresentationLUTShape = null;

		// The parameterless constructor passes null, so there only BurnedInAnnotation gets a
		// value.
		IImagePixelModule borrower = parentIOD as IImagePixelModule;

		if (borrower != null) {
			// Exact, case-sensitive comparison: any other interpretation or spelling leaves the
			// rescale fields null.
			if (borrower.ImagePixel.PhotometricInterpretation ==
			    "MONOCHROME2") {
				// Slope 1 and intercept 0 map each stored value to itself, e.g. 200 * 1.0 + 0.0 =
				// 200.
				RescaleIntercept = 0.0;
				RescaleSlope = 1.0;
				RescaleType = "US";
				PresentationLUTShape = "IDENTITY";
			}
		}
	} //SetDefaults

#region constructors
    public SCMultiFrameImageModule () : base (212) { SetDefaults (null); }
    public SCMultiFrameImageModule (DicomDataSet dataset) : base (dataset, 212) {}
#endregion

} //SCMultiFrameImageModule 
} //Welsario.Dicom.Lib
