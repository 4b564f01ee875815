/*
 * Holds the secondary-capture equipment attributes and overrides SetDefaults to give the one Type
 * 1 element, ConversionType, a value.
 */
using System.Xml.Schema;
namespace Welsario.Dicom.Lib {
using static Welsario.Dicom.Lib.DicomLib;

[DicomModuleAttribute ("SCEquipment", 95)]
public class SCEquipmentModule: DicomModule {
    [DicomElementAttribute (0x00080064, VR.CS, DicomLib.ReqType.Type1)]
    public string ConversionType;

    [DicomElementAttribute (0x00080060, VR.CS, DicomLib.ReqType.Type3C)]
    public string Modality;

    [DicomElementAttribute (0x00181010, VR.LO, DicomLib.ReqType.Type3)]
    public string SecondaryCaptureDeviceID;

    [DicomElementAttribute (0x00181016, VR.LO, DicomLib.ReqType.Type3)]
    public string SecondaryCaptureDeviceManufacturer;

    [DicomElementAttribute (0x00181018, VR.LO, DicomLib.ReqType.Type3)]
    public string SecondaryCaptureDeviceManufacturersModelName;

    [DicomElementAttribute (0x00181019, VR.LO, DicomLib.ReqType.Type3)]
    public string[] SecondaryCaptureDeviceSoftwareVersions;

    [DicomElementAttribute (0x00181022, VR.SH, DicomLib.ReqType.Type3)]
    public string VideoImageFormatAcquired;

    [DicomElementAttribute (0x00181023, VR.LO, DicomLib.ReqType.Type3)]
    public string DigitalImageFormatAcquired;

	/// <summary>
	/// Sets only ConversionType and ignores parentIOD, so the other fields keep whatever they hold.
	/// It runs from the parameterless constructor; the dataset constructor does not call it itself.
	/// </summary>
	public override void SetDefaults (DicomIOD parentIOD) {
		ConversionType = "WSD";
	} //SetDefaults

#region Constructors
    public SCEquipmentModule () : base (95) { SetDefaults (null); } //SCEquipmentModule
    public SCEquipmentModule (DicomDataSet dataset) : base (dataset, 95) {} //SCEquipmentModule
#endregion

} //SCEquipmentModule
} //Welsario.Dicom.Lib
