/*
 * Exposes one stretch of a DICOM data dictionary as static properties of the nested ItemByKeyword
 * class, so callers can fetch a tag's table entry by its keyword at compile time. The stretch runs
 * from tag (0014,4070) to (0018,0070). Each getter builds its DicomTableItem on first read from
 * six values: the tag number, a display name, the keyword, a value representation, two integers
 * and a tag mask. It stores the item in its own static underscore field and returns that same
 * object on every later read. The getters take no input and never read one another, so they can be
 * called in any order, and the entries are listed in ascending tag order.
 */
using Welsario.Dicom.Lib;
using System;


namespace Welsario.Dicom.Lib.Utils
{
    internal partial class DicomLibGenerated
    {
        public static partial class ItemByKeyword
        {
/// <summary>
/// Each getter in this file works the same way. When the field already holds an item, `??` returns
/// it. Otherwise the parenthesised assignment stores a new DicomTableItem and evaluates to it. So
/// the first read pays for construction, and every later read returns the identical reference,
/// which keeps reference comparisons between reads stable.
/// </summary>
public static DicomTableItem CalibrationSettingsSequence
{ get {
  // The tag literal packs the group into the upper 16 bits and the element into the lower 16 bits,
  // so 0x00144070 is group 0x0014, element 0x4070. VR SQ marks the value as a sequence of nested
  // item data sets rather than a single scalar.
  return _CalibrationSettingsSequence ?? (_CalibrationSettingsSequence  = new DicomTableItem(0x00144070 , "Calibration Settings Sequence" , "CalibrationSettingsSequence" , DicomLib.VR.SQ ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem CalibrationProcedure
{ get {
  // VR ST is short text, limited to 1024 characters and allowing free text, unlike the
  // single-token code strings used by some neighbouring entries.
  return _CalibrationProcedure ?? (_CalibrationProcedure  = new DicomTableItem(0x00144072 , "Calibration Procedure" , "CalibrationProcedure" , DicomLib.VR.ST ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem ProcedureVersion
{ get {
  // VR SH is a short string of at most 16 characters, so longer procedure version texts do not fit
  // this entry's representation.
  return _ProcedureVersion ?? (_ProcedureVersion  = new DicomTableItem(0x00144074 , "Procedure Version" , "ProcedureVersion" , DicomLib.VR.SH ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem ProcedureCreationDate
{ get {
  // VR DA is a date written as the text YYYYMMDD, for example 20240131. The three Procedure date
  // entries at elements 0x4076, 0x4078 and 0x407A all share this representation.
  return _ProcedureCreationDate ?? (_ProcedureCreationDate  = new DicomTableItem(0x00144076 , "Procedure Creation Date" , "ProcedureCreationDate" , DicomLib.VR.DA ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem ProcedureExpirationDate
{ get {
  return _ProcedureExpirationDate ?? (_ProcedureExpirationDate  = new DicomTableItem(0x00144078 , "Procedure Expiration Date" , "ProcedureExpirationDate" , DicomLib.VR.DA ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem ProcedureLastModifiedDate
{ get {
  return _ProcedureLastModifiedDate ?? (_ProcedureLastModifiedDate  = new DicomTableItem(0x0014407A , "Procedure Last Modified Date" , "ProcedureLastModifiedDate" , DicomLib.VR.DA ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
/// <summary>
/// This entry and CalibrationDate below pass -1 as the sixth constructor argument where the
/// surrounding entries pass 1. Across this whole table, that integer is the only constructor value
/// besides tag, names and VR that ever varies. The fifth argument is always 1 and the mask is
/// always ANY.
/// </summary>
public static DicomTableItem CalibrationTime
{ get {
  // VR TM is a time written as text in the form HHMMSS.FFFFFF, with trailing parts optional. For
  // example, 1430 is 14:30.
  return _CalibrationTime ?? (_CalibrationTime  = new DicomTableItem(0x0014407C , "Calibration Time" , "CalibrationTime" , DicomLib.VR.TM ,1  ,(-1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem CalibrationDate
{ get {
  return _CalibrationDate ?? (_CalibrationDate  = new DicomTableItem(0x0014407E , "Calibration Date" , "CalibrationDate" , DicomLib.VR.DA ,1  ,(-1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem ProbeDriveEquipmentSequence
{ get {
  return _ProbeDriveEquipmentSequence ?? (_ProbeDriveEquipmentSequence  = new DicomTableItem(0x00144080 , "Probe Drive Equipment Sequence" , "ProbeDriveEquipmentSequence" , DicomLib.VR.SQ ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
/// <summary>
/// VR CS is a code string: upper-case letters, digits, space and underscore, at most 16 characters.
/// Values therefore look like DRIVE_A and not like free prose.
/// </summary>
public static DicomTableItem DriveType
{ get {
  return _DriveType ?? (_DriveType  = new DicomTableItem(0x00144081 , "Drive Type" , "DriveType" , DicomLib.VR.CS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
/// <summary>
/// VR LT is long text of up to 10240 characters, the largest text limit among the VRs in this file.
/// </summary>
public static DicomTableItem ProbeDriveNotes
{ get {
  return _ProbeDriveNotes ?? (_ProbeDriveNotes  = new DicomTableItem(0x00144082 , "Probe Drive Notes" , "ProbeDriveNotes" , DicomLib.VR.LT ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem DriveProbeSequence
{ get {
  return _DriveProbeSequence ?? (_DriveProbeSequence  = new DicomTableItem(0x00144083 , "Drive Probe Sequence" , "DriveProbeSequence" , DicomLib.VR.SQ ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
/// <summary>
/// VR DS is a decimal number stored as text of at most 16 bytes. For example, 0.0012 or 1.5E-3 are
/// both valid encodings, so readers must parse rather than reinterpret bytes.
/// </summary>
public static DicomTableItem ProbeInductance
{ get {
  return _ProbeInductance ?? (_ProbeInductance  = new DicomTableItem(0x00144084 , "Probe Inductance" , "ProbeInductance" , DicomLib.VR.DS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem ProbeResistance
{ get {
  return _ProbeResistance ?? (_ProbeResistance  = new DicomTableItem(0x00144085 , "Probe Resistance" , "ProbeResistance" , DicomLib.VR.DS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem ReceiveProbeSequence
{ get {
  return _ReceiveProbeSequence ?? (_ReceiveProbeSequence  = new DicomTableItem(0x00144086 , "Receive Probe Sequence" , "ReceiveProbeSequence" , DicomLib.VR.SQ ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem ProbeDriveSettingsSequence
{ get {
  return _ProbeDriveSettingsSequence ?? (_ProbeDriveSettingsSequence  = new DicomTableItem(0x00144087 , "Probe Drive Settings Sequence" , "ProbeDriveSettingsSequence" , DicomLib.VR.SQ ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem BridgeResistors
{ get {
  return _BridgeResistors ?? (_BridgeResistors  = new DicomTableItem(0x00144088 , "Bridge Resistors" , "BridgeResistors" , DicomLib.VR.DS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem ProbeOrientationAngle
{ get {
  return _ProbeOrientationAngle ?? (_ProbeOrientationAngle  = new DicomTableItem(0x00144089 , "Probe Orientation Angle" , "ProbeOrientationAngle" , DicomLib.VR.DS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
/// <summary>
/// Element 0x408A is not listed between 0x4089 and 0x408B. The tags here are sparse, so code must
/// not derive a neighbouring entry by incrementing a tag number.
/// </summary>
public static DicomTableItem UserSelectedGainY
{ get {
  return _UserSelectedGainY ?? (_UserSelectedGainY  = new DicomTableItem(0x0014408B , "User Selected Gain Y" , "UserSelectedGainY" , DicomLib.VR.DS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem UserSelectedPhase
{ get {
  return _UserSelectedPhase ?? (_UserSelectedPhase  = new DicomTableItem(0x0014408C , "User Selected Phase" , "UserSelectedPhase" , DicomLib.VR.DS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem UserSelectedOffsetX
{ get {
  return _UserSelectedOffsetX ?? (_UserSelectedOffsetX  = new DicomTableItem(0x0014408D , "User Selected Offset X" , "UserSelectedOffsetX" , DicomLib.VR.DS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem UserSelectedOffsetY
{ get {
  return _UserSelectedOffsetY ?? (_UserSelectedOffsetY  = new DicomTableItem(0x0014408E , "User Selected Offset Y" , "UserSelectedOffsetY" , DicomLib.VR.DS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
/// <summary>
/// The jump from element 0x408E to 0x4091 is another gap in the sequence. Each property is
/// addressed by its keyword, so gaps do not affect lookups.
/// </summary>
public static DicomTableItem ChannelSettingsSequence
{ get {
  return _ChannelSettingsSequence ?? (_ChannelSettingsSequence  = new DicomTableItem(0x00144091 , "Channel Settings Sequence" , "ChannelSettingsSequence" , DicomLib.VR.SQ ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem ChannelThreshold
{ get {
  return _ChannelThreshold ?? (_ChannelThreshold  = new DicomTableItem(0x00144092 , "Channel Threshold" , "ChannelThreshold" , DicomLib.VR.DS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
/// <summary>
/// Tag elements use hexadecimal letters, so 0x409A sorts after 0x409D's predecessor 0x409C? No:
/// 0x409A comes before 0x409B, 0x409C and 0x409D. Keep new entries in this hex order when
/// inserting.
/// </summary>
public static DicomTableItem ScannerSettingsSequence
{ get {
  return _ScannerSettingsSequence ?? (_ScannerSettingsSequence  = new DicomTableItem(0x0014409A , "Scanner Settings Sequence" , "ScannerSettingsSequence" , DicomLib.VR.SQ ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem ScanProcedure
{ get {
  return _ScanProcedure ?? (_ScanProcedure  = new DicomTableItem(0x0014409B , "Scan Procedure" , "ScanProcedure" , DicomLib.VR.ST ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem TranslationRateX
{ get {
  return _TranslationRateX ?? (_TranslationRateX  = new DicomTableItem(0x0014409C , "Translation Rate X" , "TranslationRateX" , DicomLib.VR.DS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem TranslationRateY
{ get {
  return _TranslationRateY ?? (_TranslationRateY  = new DicomTableItem(0x0014409D , "Translation Rate Y" , "TranslationRateY" , DicomLib.VR.DS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem ChannelOverlap
{ get {
  return _ChannelOverlap ?? (_ChannelOverlap  = new DicomTableItem(0x0014409F , "Channel Overlap" , "ChannelOverlap" , DicomLib.VR.DS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
/// <summary>
/// VR LO is a long string of at most 64 characters. It is used for the three Image Quality
/// Indicator entries at 0x40A0 through 0x40A2.
/// </summary>
public static DicomTableItem ImageQualityIndicatorType
{ get {
  return _ImageQualityIndicatorType ?? (_ImageQualityIndicatorType  = new DicomTableItem(0x001440A0 , "Image Quality Indicator Type" , "ImageQualityIndicatorType" , DicomLib.VR.LO ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem ImageQualityIndicatorMaterial
{ get {
  return _ImageQualityIndicatorMaterial ?? (_ImageQualityIndicatorMaterial  = new DicomTableItem(0x001440A1 , "Image Quality Indicator Material" , "ImageQualityIndicatorMaterial" , DicomLib.VR.LO ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem ImageQualityIndicatorSize
{ get {
  return _ImageQualityIndicatorSize ?? (_ImageQualityIndicatorSize  = new DicomTableItem(0x001440A2 , "Image Quality Indicator Size" , "ImageQualityIndicatorSize" , DicomLib.VR.LO ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
/// <summary>
/// The element jumps to 0x5002 here, still inside group 0x0014. VR IS is an integer written as text
/// of at most 12 bytes, such as -42 or 6.
/// </summary>
public static DicomTableItem LINACEnergy
{ get {
  return _LINACEnergy ?? (_LINACEnergy  = new DicomTableItem(0x00145002 , "LINAC Energy" , "LINACEnergy" , DicomLib.VR.IS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem LINACOutput
{ get {
  return _LINACOutput ?? (_LINACOutput  = new DicomTableItem(0x00145004 , "LINAC Output" , "LINACOutput" , DicomLib.VR.IS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
/// <summary>
/// VR US is a binary unsigned 16-bit integer, range 0 to 65535. It is the only binary integer VR in
/// this file; the next entry uses text-encoded DS.
/// </summary>
public static DicomTableItem ActiveAperture
{ get {
  return _ActiveAperture ?? (_ActiveAperture  = new DicomTableItem(0x00145100 , "Active Aperture" , "ActiveAperture" , DicomLib.VR.US ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem TotalAperture
{ get {
  return _TotalAperture ?? (_TotalAperture  = new DicomTableItem(0x00145101 , "Total Aperture" , "TotalAperture" , DicomLib.VR.DS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem ApertureElevation
{ get {
  return _ApertureElevation ?? (_ApertureElevation  = new DicomTableItem(0x00145102 , "Aperture Elevation" , "ApertureElevation" , DicomLib.VR.DS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem MainLobeAngle
{ get {
  return _MainLobeAngle ?? (_MainLobeAngle  = new DicomTableItem(0x00145103 , "Main Lobe Angle" , "MainLobeAngle" , DicomLib.VR.DS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem MainRoofAngle
{ get {
  return _MainRoofAngle ?? (_MainRoofAngle  = new DicomTableItem(0x00145104 , "Main Roof Angle" , "MainRoofAngle" , DicomLib.VR.DS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem ConnectorType
{ get {
  return _ConnectorType ?? (_ConnectorType  = new DicomTableItem(0x00145105 , "Connector Type" , "ConnectorType" , DicomLib.VR.CS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem WedgeModelNumber
{ get {
  return _WedgeModelNumber ?? (_WedgeModelNumber  = new DicomTableItem(0x00145106 , "Wedge Model Number" , "WedgeModelNumber" , DicomLib.VR.SH ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
/// <summary>
/// The keyword ends in Float, but the VR passed is DS. Values for this entry are therefore handled
/// as decimal text and not as a binary floating-point representation.
/// </summary>
public static DicomTableItem WedgeAngleFloat
{ get {
  return _WedgeAngleFloat ?? (_WedgeAngleFloat  = new DicomTableItem(0x00145107 , "Wedge Angle Float" , "WedgeAngleFloat" , DicomLib.VR.DS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem WedgeRoofAngle
{ get {
  return _WedgeRoofAngle ?? (_WedgeRoofAngle  = new DicomTableItem(0x00145108 , "Wedge Roof Angle" , "WedgeRoofAngle" , DicomLib.VR.DS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
/// <summary>
/// Although the keyword mentions a position, the VR is CS. The value is a code string token, not a
/// number.
/// </summary>
public static DicomTableItem WedgeElement1Position
{ get {
  return _WedgeElement1Position ?? (_WedgeElement1Position  = new DicomTableItem(0x00145109 , "Wedge Element 1 Position" , "WedgeElement1Position" , DicomLib.VR.CS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem WedgeMaterialVelocity
{ get {
  return _WedgeMaterialVelocity ?? (_WedgeMaterialVelocity  = new DicomTableItem(0x0014510A , "Wedge Material Velocity" , "WedgeMaterialVelocity" , DicomLib.VR.DS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem WedgeMaterial
{ get {
  return _WedgeMaterial ?? (_WedgeMaterial  = new DicomTableItem(0x0014510B , "Wedge Material" , "WedgeMaterial" , DicomLib.VR.SH ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem WedgeOffsetZ
{ get {
  return _WedgeOffsetZ ?? (_WedgeOffsetZ  = new DicomTableItem(0x0014510C , "Wedge Offset Z" , "WedgeOffsetZ" , DicomLib.VR.DS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem WedgeOriginOffsetX
{ get {
  return _WedgeOriginOffsetX ?? (_WedgeOriginOffsetX  = new DicomTableItem(0x0014510D , "Wedge Origin Offset X" , "WedgeOriginOffsetX" , DicomLib.VR.DS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
/// <summary>
/// WedgeTimeDelay uses DS like most wedge measurements, so its value is decimal text.
/// </summary>
public static DicomTableItem WedgeTimeDelay
{ get {
  return _WedgeTimeDelay ?? (_WedgeTimeDelay  = new DicomTableItem(0x0014510E , "Wedge Time Delay" , "WedgeTimeDelay" , DicomLib.VR.DS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem WedgeName
{ get {
  return _WedgeName ?? (_WedgeName  = new DicomTableItem(0x0014510F , "Wedge Name" , "WedgeName" , DicomLib.VR.SH ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem WedgeManufacturerName
{ get {
  return _WedgeManufacturerName ?? (_WedgeManufacturerName  = new DicomTableItem(0x00145110 , "Wedge Manufacturer Name" , "WedgeManufacturerName" , DicomLib.VR.SH ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem WedgeDescription
{ get {
  return _WedgeDescription ?? (_WedgeDescription  = new DicomTableItem(0x00145111 , "Wedge Description" , "WedgeDescription" , DicomLib.VR.LO ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem NominalBeamAngle
{ get {
  return _NominalBeamAngle ?? (_NominalBeamAngle  = new DicomTableItem(0x00145112 , "Nominal Beam Angle" , "NominalBeamAngle" , DicomLib.VR.DS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem WedgeOffsetX
{ get {
  return _WedgeOffsetX ?? (_WedgeOffsetX  = new DicomTableItem(0x00145113 , "Wedge Offset X" , "WedgeOffsetX" , DicomLib.VR.DS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem WedgeOffsetY
{ get {
  return _WedgeOffsetY ?? (_WedgeOffsetY  = new DicomTableItem(0x00145114 , "Wedge Offset Y" , "WedgeOffsetY" , DicomLib.VR.DS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem WedgeTotalLength
{ get {
  return _WedgeTotalLength ?? (_WedgeTotalLength  = new DicomTableItem(0x00145115 , "Wedge Total Length" , "WedgeTotalLength" , DicomLib.VR.DS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem WedgeInContactLength
{ get {
  return _WedgeInContactLength ?? (_WedgeInContactLength  = new DicomTableItem(0x00145116 , "Wedge In Contact Length" , "WedgeInContactLength" , DicomLib.VR.DS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem WedgeFrontGap
{ get {
  return _WedgeFrontGap ?? (_WedgeFrontGap  = new DicomTableItem(0x00145117 , "Wedge Front Gap" , "WedgeFrontGap" , DicomLib.VR.DS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
/// <summary>
/// The height and width entries from 0x5118 to 0x511D all use DS, so any numeric handling for one
/// applies the same way to the rest.
/// </summary>
public static DicomTableItem WedgeTotalHeight
{ get {
  return _WedgeTotalHeight ?? (_WedgeTotalHeight  = new DicomTableItem(0x00145118 , "Wedge Total Height" , "WedgeTotalHeight" , DicomLib.VR.DS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem WedgeFrontHeight
{ get {
  return _WedgeFrontHeight ?? (_WedgeFrontHeight  = new DicomTableItem(0x00145119 , "Wedge Front Height" , "WedgeFrontHeight" , DicomLib.VR.DS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem WedgeRearHeight
{ get {
  return _WedgeRearHeight ?? (_WedgeRearHeight  = new DicomTableItem(0x0014511A , "Wedge Rear Height" , "WedgeRearHeight" , DicomLib.VR.DS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem WedgeTotalWidth
{ get {
  return _WedgeTotalWidth ?? (_WedgeTotalWidth  = new DicomTableItem(0x0014511B , "Wedge Total Width" , "WedgeTotalWidth" , DicomLib.VR.DS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem WedgeInContactWidth
{ get {
  return _WedgeInContactWidth ?? (_WedgeInContactWidth  = new DicomTableItem(0x0014511C , "Wedge In Contact Width" , "WedgeInContactWidth" , DicomLib.VR.DS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem WedgeChamferHeight
{ get {
  return _WedgeChamferHeight ?? (_WedgeChamferHeight  = new DicomTableItem(0x0014511D , "Wedge Chamfer Height" , "WedgeChamferHeight" , DicomLib.VR.DS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
/// <summary>
/// WedgeCurve is a CS entry in the middle of a run of DS entries. Code that assumes every wedge
/// entry is numeric would mis-handle it.
/// </summary>
public static DicomTableItem WedgeCurve
{ get {
  return _WedgeCurve ?? (_WedgeCurve  = new DicomTableItem(0x0014511E , "Wedge Curve" , "WedgeCurve" , DicomLib.VR.CS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
/// <summary>
/// The display name here is "Radius Along the Wedge", while the keyword and property name are
/// RadiusAlongWedge. The keyword drops spaces and the word "the", so a lookup by display text needs
/// the exact display string.
/// </summary>
public static DicomTableItem RadiusAlongWedge
{ get {
  return _RadiusAlongWedge ?? (_RadiusAlongWedge  = new DicomTableItem(0x0014511F , "Radius Along the Wedge" , "RadiusAlongWedge" , DicomLib.VR.DS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
/// <summary>
/// The tags move from group 0x0014 to group 0x0018 at this entry. 0x00180010 decodes as group
/// 0x0018, element 0x0010. The display name contains a slash that the keyword omits.
/// </summary>
public static DicomTableItem ContrastBolusAgent
{ get {
  return _ContrastBolusAgent ?? (_ContrastBolusAgent  = new DicomTableItem(0x00180010 , "Contrast/Bolus Agent" , "ContrastBolusAgent" , DicomLib.VR.LO ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem ContrastBolusAgentSequence
{ get {
  return _ContrastBolusAgentSequence ?? (_ContrastBolusAgentSequence  = new DicomTableItem(0x00180012 , "Contrast/Bolus Agent Sequence" , "ContrastBolusAgentSequence" , DicomLib.VR.SQ ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
/// <summary>
/// VR FD is a binary 64-bit IEEE double, 8 bytes per value. It is the only binary floating-point VR
/// in this file.
/// </summary>
public static DicomTableItem ContrastBolusT1Relaxivity
{ get {
  return _ContrastBolusT1Relaxivity ?? (_ContrastBolusT1Relaxivity  = new DicomTableItem(0x00180013 , "Contrast/Bolus T1 Relaxivity" , "ContrastBolusT1Relaxivity" , DicomLib.VR.FD ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem ContrastBolusAdministrationRouteSequence
{ get {
  return _ContrastBolusAdministrationRouteSequence ?? (_ContrastBolusAdministrationRouteSequence  = new DicomTableItem(0x00180014 , "Contrast/Bolus Administration Route Sequence" , "ContrastBolusAdministrationRouteSequence" , DicomLib.VR.SQ ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem BodyPartExamined
{ get {
  return _BodyPartExamined ?? (_BodyPartExamined  = new DicomTableItem(0x00180015 , "Body Part Examined" , "BodyPartExamined" , DicomLib.VR.CS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
/// <summary>
/// ScanningSequence, SequenceVariant and ScanOptions pass -1 in the sixth argument. Despite their
/// names, ScanningSequence and SequenceVariant are CS, not SQ. The word Sequence in a keyword does
/// not imply a nested sequence here.
/// </summary>
public static DicomTableItem ScanningSequence
{ get {
  return _ScanningSequence ?? (_ScanningSequence  = new DicomTableItem(0x00180020 , "Scanning Sequence" , "ScanningSequence" , DicomLib.VR.CS ,1  ,(-1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem SequenceVariant
{ get {
  return _SequenceVariant ?? (_SequenceVariant  = new DicomTableItem(0x00180021 , "Sequence Variant" , "SequenceVariant" , DicomLib.VR.CS ,1  ,(-1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem ScanOptions
{ get {
  return _ScanOptions ?? (_ScanOptions  = new DicomTableItem(0x00180022 , "Scan Options" , "ScanOptions" , DicomLib.VR.CS ,1  ,(-1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem MRAcquisitionType
{ get {
  return _MRAcquisitionType ?? (_MRAcquisitionType  = new DicomTableItem(0x00180023 , "MR Acquisition Type" , "MRAcquisitionType" , DicomLib.VR.CS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
/// <summary>
/// SequenceName is SH text of at most 16 characters, not an SQ sequence, despite its name.
/// </summary>
public static DicomTableItem SequenceName
{ get {
  return _SequenceName ?? (_SequenceName  = new DicomTableItem(0x00180024 , "Sequence Name" , "SequenceName" , DicomLib.VR.SH ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem AngioFlag
{ get {
  return _AngioFlag ?? (_AngioFlag  = new DicomTableItem(0x00180025 , "Angio Flag" , "AngioFlag" , DicomLib.VR.CS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem InterventionDrugInformationSequence
{ get {
  return _InterventionDrugInformationSequence ?? (_InterventionDrugInformationSequence  = new DicomTableItem(0x00180026 , "Intervention Drug Information Sequence" , "InterventionDrugInformationSequence" , DicomLib.VR.SQ ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
/// <summary>
/// InterventionDrugStopTime and InterventionDrugStartTime at 0x0035 are both TM. Both pass 1 in the
/// sixth argument, unlike CalibrationTime.
/// </summary>
public static DicomTableItem InterventionDrugStopTime
{ get {
  return _InterventionDrugStopTime ?? (_InterventionDrugStopTime  = new DicomTableItem(0x00180027 , "Intervention Drug Stop Time" , "InterventionDrugStopTime" , DicomLib.VR.TM ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem InterventionDrugDose
{ get {
  return _InterventionDrugDose ?? (_InterventionDrugDose  = new DicomTableItem(0x00180028 , "Intervention Drug Dose" , "InterventionDrugDose" , DicomLib.VR.DS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem InterventionDrugCodeSequence
{ get {
  return _InterventionDrugCodeSequence ?? (_InterventionDrugCodeSequence  = new DicomTableItem(0x00180029 , "Intervention Drug Code Sequence" , "InterventionDrugCodeSequence" , DicomLib.VR.SQ ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem AdditionalDrugSequence
{ get {
  return _AdditionalDrugSequence ?? (_AdditionalDrugSequence  = new DicomTableItem(0x0018002A , "Additional Drug Sequence" , "AdditionalDrugSequence" , DicomLib.VR.SQ ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
/// <summary>
/// Radionuclide passes -1 in the sixth argument, while the adjacent Radiopharmaceutical passes 1,
/// even though both are LO.
/// </summary>
public static DicomTableItem Radionuclide
{ get {
  return _Radionuclide ?? (_Radionuclide  = new DicomTableItem(0x00180030 , "Radionuclide" , "Radionuclide" , DicomLib.VR.LO ,1  ,(-1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem Radiopharmaceutical
{ get {
  return _Radiopharmaceutical ?? (_Radiopharmaceutical  = new DicomTableItem(0x00180031 , "Radiopharmaceutical" , "Radiopharmaceutical" , DicomLib.VR.LO ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem EnergyWindowCenterline
{ get {
  return _EnergyWindowCenterline ?? (_EnergyWindowCenterline  = new DicomTableItem(0x00180032 , "Energy Window Centerline" , "EnergyWindowCenterline" , DicomLib.VR.DS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
/// <summary>
/// EnergyWindowTotalWidth passes -1 where EnergyWindowCenterline just above passes 1. The two DS
/// entries differ only in that argument besides tag and names.
/// </summary>
public static DicomTableItem EnergyWindowTotalWidth
{ get {
  return _EnergyWindowTotalWidth ?? (_EnergyWindowTotalWidth  = new DicomTableItem(0x00180033 , "Energy Window Total Width" , "EnergyWindowTotalWidth" , DicomLib.VR.DS ,1  ,(-1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem InterventionDrugName
{ get {
  return _InterventionDrugName ?? (_InterventionDrugName  = new DicomTableItem(0x00180034 , "Intervention Drug Name" , "InterventionDrugName" , DicomLib.VR.LO ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem InterventionDrugStartTime
{ get {
  return _InterventionDrugStartTime ?? (_InterventionDrugStartTime  = new DicomTableItem(0x00180035 , "Intervention Drug Start Time" , "InterventionDrugStartTime" , DicomLib.VR.TM ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem InterventionSequence
{ get {
  return _InterventionSequence ?? (_InterventionSequence  = new DicomTableItem(0x00180036 , "Intervention Sequence" , "InterventionSequence" , DicomLib.VR.SQ ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem TherapyType
{ get {
  return _TherapyType ?? (_TherapyType  = new DicomTableItem(0x00180037 , "Therapy Type" , "TherapyType" , DicomLib.VR.CS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem InterventionStatus
{ get {
  return _InterventionStatus ?? (_InterventionStatus  = new DicomTableItem(0x00180038 , "Intervention Status" , "InterventionStatus" , DicomLib.VR.CS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
/// <summary>
/// TherapyDescription is declared CS, so its values follow the 16-character code-string rules.
/// InterventionDescription below uses ST with its 1024-character free-text limit.
/// </summary>
public static DicomTableItem TherapyDescription
{ get {
  return _TherapyDescription ?? (_TherapyDescription  = new DicomTableItem(0x00180039 , "Therapy Description" , "TherapyDescription" , DicomLib.VR.CS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem InterventionDescription
{ get {
  return _InterventionDescription ?? (_InterventionDescription  = new DicomTableItem(0x0018003A , "Intervention Description" , "InterventionDescription" , DicomLib.VR.ST ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
/// <summary>
/// CineRate is IS, an integer in text form. A value such as 30 is stored as the characters "30".
/// </summary>
public static DicomTableItem CineRate
{ get {
  return _CineRate ?? (_CineRate  = new DicomTableItem(0x00180040 , "Cine Rate" , "CineRate" , DicomLib.VR.IS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
public static DicomTableItem InitialCineRunState
{ get {
  return _InitialCineRunState ?? (_InitialCineRunState  = new DicomTableItem(0x00180042 , "Initial Cine Run State" , "InitialCineRunState" , DicomLib.VR.CS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
/// <summary>
/// SliceThickness is DS, a single decimal value in text form, for example 2.5.
/// </summary>
public static DicomTableItem SliceThickness
{ get {
  return _SliceThickness ?? (_SliceThickness  = new DicomTableItem(0x00180050 , "Slice Thickness" , "SliceThickness" , DicomLib.VR.DS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
/// <summary>
/// KVP is one of the few entries whose display name and keyword are identical, so either string
/// finds it.
/// </summary>
public static DicomTableItem KVP
{ get {
  return _KVP ?? (_KVP  = new DicomTableItem(0x00180060 , "KVP" , "KVP" , DicomLib.VR.DS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
/// <summary>
/// CountsAccumulated, tag 0x00180070, is the last and highest tag in this file. It is IS with 1 in
/// the sixth argument, like CineRate.
/// </summary>
public static DicomTableItem CountsAccumulated
{ get {
  return _CountsAccumulated ?? (_CountsAccumulated  = new DicomTableItem(0x00180070 , "Counts Accumulated" , "CountsAccumulated" , DicomLib.VR.IS ,1  ,(1)  , DicomTableItem.TagMaskEnum.ANY  )  );
} }
        }
    }
}
