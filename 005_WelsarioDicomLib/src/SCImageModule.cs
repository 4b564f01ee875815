/*
 * Holds the secondary-capture image attributes, and SetDefaults stamps the capture date and time
 * from the clock.
 */
using System.Xml.Schema;
namespace Welsario.Dicom.Lib {
using System;
using static Welsario.Dicom.Lib.DicomLib;

[DicomModuleAttribute ("SCImage", 210)]
public class SCImageModule: DicomModule {
    [DicomElementAttribute (0x00181012, VR.DA, DicomLib.ReqType.Type3)]
    public DateTime? DateOfSecondaryCapture;

    [DicomElementAttribute (0x00181014, VR.TM, DicomLib.ReqType.Type3)]
    public TimeSpan? TimeOfSecondaryCapture;

    [DicomElementAttribute (0x00182010, VR.DS, DicomLib.ReqType.Type3)]
    public double[] NominalScannedPixelSpacing;

    [DicomElementAttribute (0x00280030, VR.DS, DicomLib.ReqType.Type1C)]
    public double[] PixelSpacing;

	public override void SetDefaults (DicomIOD parentIOD) {
		DateTime now = DateTime.Now;
		
		DateOfSecondaryCapture = now;
		// Both values come from one DateTime.Now, so they describe the same instant even around
		// midnight. Subtracting that day's midnight leaves the time of day, e.g. 14:30:05 becomes
		// a TimeSpan of 14:30:05. DateOfSecondaryCapture keeps the full DateTime, time part
		// included.
		TimeOfSecondaryCapture = now - new DateTime (now.Year, now.Month, now.Day);
	} //SetDefaults

#region Constructors
	public SCImageModule () : base (210) { SetDefaults (null); } //SCImageModule
	public SCImageModule (DicomDataSet dataset) : base (dataset, 210) {} //SCImageModule
#endregion

} //SCImageModule 
} //Welsario.Dicom.Lib
