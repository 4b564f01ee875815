/*
 * Defines lookup entries for DICOM radiotherapy attributes in groups 0x3002 through 0x3008, each
 * exposed as a static property of ItemByKeyword. Each getter builds a DicomTableItem on its first
 * read and keeps it in a matching underscore-prefixed field. Each item is built from the 32-bit
 * tag, the display name, a keyword spelled the same as the property, the value representation and
 * two multiplicity numbers. Each getter reads and writes only its own field, so the entries share
 * no state and can be read in any order. The properties are listed in ascending tag order.
 */
using System;
using System.Dynamic;
using static Welsario.Dicom.Lib.DicomLib;
using DicomTableItem = Welsario.Dicom.Lib.DicomTableItem;
using DicomLibProxy = Welsario.Dicom.Lib;

namespace Welsario.Dicom.Lib.Utils {
    internal partial class DicomLibGenerated {
        public static partial class ItemByKeyword {
            public static DicomLibProxy.DicomTableItem RadiationMachineSAD {
                // The ?? operator returns the field when it is already set. Otherwise the
                // parenthesised assignment stores the new item and also yields it, so the first
                // read both fills the cache and returns the item, and later reads return that same
                // object without building another. The hex literal packs group and element:
                // 0x30020022 splits into group 0x3002 in the high 16 bits and element 0x0022 in
                // the low 16, written (3002,0022). Every tag in this table is below 0x80000000, so
                // the uint cast keeps each value unchanged.
                get{ return _RadiationMachineSAD ?? (_RadiationMachineSAD = new DicomLibProxy.DicomTableItem((uint) 0x30020022, "Radiation Machine SAD", "RadiationMachineSAD", DicomLib.VR.DS, 1, 1));}}
			public static DicomLibProxy.DicomTableItem RadiationMachineSSD {
                // DS is a decimal string: each value is a number written as text of up to 16
                // bytes, so a reading such as 1000 or -12.5 is parsed from characters rather than
                // stored as binary.
                get{ return _RadiationMachineSSD ?? (_RadiationMachineSSD = new DicomLibProxy.DicomTableItem((uint) 0x30020024, "Radiation Machine SSD", "RadiationMachineSSD", DicomLib.VR.DS, 1, 1));}}
			public static DicomLibProxy.DicomTableItem RTImageSID {
                get{ return _RTImageSID ?? (_RTImageSID = new DicomLibProxy.DicomTableItem((uint) 0x30020026, "RT Image SID", "RTImageSID", DicomLib.VR.DS, 1, 1));}}
			public static DicomLibProxy.DicomTableItem SourceToReferenceObjectDistance {
                get{ return _SourceToReferenceObjectDistance ?? (_SourceToReferenceObjectDistance = new DicomLibProxy.DicomTableItem((uint) 0x30020028, "Source to Reference Object Distance", "SourceToReferenceObjectDistance", DicomLib.VR.DS, 1, 1));}}
			public static DicomLibProxy.DicomTableItem FractionNumber {
                // IS is an integer string: the value is decimal text of at most 12 characters and
                // must lie in the signed 32-bit range, so 2147483647 is the largest value it can
                // carry.
                get{ return _FractionNumber ?? (_FractionNumber = new DicomLibProxy.DicomTableItem((uint) 0x30020029, "Fraction Number", "FractionNumber", DicomLib.VR.IS, 1, 1));}}
			public static DicomLibProxy.DicomTableItem ExposureSequence {
                // SQ marks a sequence, whose value is a list of nested item data sets. The
                // standard gives a sequence attribute a multiplicity of 1 however many items it
                // holds, and every SQ entry in this table passes 1 and 1 accordingly.
                get{ return _ExposureSequence ?? (_ExposureSequence = new DicomLibProxy.DicomTableItem((uint) 0x30020030, "Exposure Sequence", "ExposureSequence", DicomLib.VR.SQ, 1, 1));}}
			public static DicomLibProxy.DicomTableItem MetersetExposure {
                get{ return _MetersetExposure ?? (_MetersetExposure = new DicomLibProxy.DicomTableItem((uint) 0x30020032, "Meterset Exposure", "MetersetExposure", DicomLib.VR.DS, 1, 1));}}
			public static DicomLibProxy.DicomTableItem DiaphragmPosition {
                // This is the only group 0x3002 entry whose count is not one. The pair 4, 4
                // requires exactly four decimal values, which the encoded text separates with
                // backslashes, for example 10\-10\5\-5.
                get{ return _DiaphragmPosition ?? (_DiaphragmPosition = new DicomLibProxy.DicomTableItem((uint) 0x30020034, "Diaphragm Position", "DiaphragmPosition", DicomLib.VR.DS, 4, 4));}}
			public static DicomLibProxy.DicomTableItem FluenceMapSequence {
                get{ return _FluenceMapSequence ?? (_FluenceMapSequence = new DicomLibProxy.DicomTableItem((uint) 0x30020040, "Fluence Map Sequence", "FluenceMapSequence", DicomLib.VR.SQ, 1, 1));}}
			public static DicomLibProxy.DicomTableItem FluenceDataSource {
                // CS is a code string of up to 16 characters drawn from uppercase letters, digits,
                // space and underscore, so its values act as fixed codes rather than free text.
                get{ return _FluenceDataSource ?? (_FluenceDataSource = new DicomLibProxy.DicomTableItem((uint) 0x30020041, "Fluence Data Source", "FluenceDataSource", DicomLib.VR.CS, 1, 1));}}
			public static DicomLibProxy.DicomTableItem FluenceDataScale {
                get{ return _FluenceDataScale ?? (_FluenceDataScale = new DicomLibProxy.DicomTableItem((uint) 0x30020042, "Fluence Data Scale", "FluenceDataScale", DicomLib.VR.DS, 1, 1));}}
			public static DicomLibProxy.DicomTableItem PrimaryFluenceModeSequence {
                get{ return _PrimaryFluenceModeSequence ?? (_PrimaryFluenceModeSequence = new DicomLibProxy.DicomTableItem((uint) 0x30020050, "Primary Fluence Mode Sequence", "PrimaryFluenceModeSequence", DicomLib.VR.SQ, 1, 1));}}
			public static DicomLibProxy.DicomTableItem FluenceMode {
                get{ return _FluenceMode ?? (_FluenceMode = new DicomLibProxy.DicomTableItem((uint) 0x30020051, "Fluence Mode", "FluenceMode", DicomLib.VR.CS, 1, 1));}}
			public static DicomLibProxy.DicomTableItem FluenceModeID {
                // SH caps each value at 16 characters, the shortest of the text representations
                // used in this table.
                get{ return _FluenceModeID ?? (_FluenceModeID = new DicomLibProxy.DicomTableItem((uint) 0x30020052, "Fluence Mode ID", "FluenceModeID", DicomLib.VR.SH, 1, 1));}}
			public static DicomLibProxy.DicomTableItem DVHType {
                // Group 0x3004 begins here with tag 0x30040001, which is (3004,0001). The group
                // sits in the high 16 bits, so 0x30040001 is larger than every 0x3002xxxx tag
                // above it and ascending order carries on across the group boundary.
                get{ return _DVHType ?? (_DVHType = new DicomLibProxy.DicomTableItem((uint) 0x30040001, "DVH Type", "DVHType", DicomLib.VR.CS, 1, 1));}}
			public static DicomLibProxy.DicomTableItem DoseUnits {
                get{ return _DoseUnits ?? (_DoseUnits = new DicomLibProxy.DicomTableItem((uint) 0x30040002, "Dose Units", "DoseUnits", DicomLib.VR.CS, 1, 1));}}
			public static DicomLibProxy.DicomTableItem DoseType {
                get{ return _DoseType ?? (_DoseType = new DicomLibProxy.DicomTableItem((uint) 0x30040004, "Dose Type", "DoseType", DicomLib.VR.CS, 1, 1));}}
			public static DicomLibProxy.DicomTableItem SpatialTransformOfDose {
                get{ return _SpatialTransformOfDose ?? (_SpatialTransformOfDose = new DicomLibProxy.DicomTableItem((uint) 0x30040005, "Spatial Transform of Dose", "SpatialTransformOfDose", DicomLib.VR.CS, 1, 1));}}
			public static DicomLibProxy.DicomTableItem DoseComment {
                // LO allows up to 64 characters per value. ST, used by the description entries
                // further down, allows up to 1024, so the choice of VR sets how much text an entry
                // can hold.
                get{ return _DoseComment ?? (_DoseComment = new DicomLibProxy.DicomTableItem((uint) 0x30040006, "Dose Comment", "DoseComment", DicomLib.VR.LO, 1, 1));}}
			public static DicomLibProxy.DicomTableItem NormalizationPoint {
                // The pair 3, 3 requires exactly three decimal values, one coordinate triple. DVH
                // Normalization Point and Contour Offset Vector below use the same pair.
                get{ return _NormalizationPoint ?? (_NormalizationPoint = new DicomLibProxy.DicomTableItem((uint) 0x30040008, "Normalization Point", "NormalizationPoint", DicomLib.VR.DS, 3, 3));}}
			public static DicomLibProxy.DicomTableItem DoseSummationType {
                get{ return _DoseSummationType ?? (_DoseSummationType = new DicomLibProxy.DicomTableItem((uint) 0x3004000a, "Dose Summation Type", "DoseSummationType", DicomLib.VR.CS, 1, 1));}}
			public static DicomLibProxy.DicomTableItem GridFrameOffsetVector {
                // A negative second number first appears here. Across this table it occurs where
                // the standard's multiplicity is open-ended: 2, -1 here matches 2-n, and 1, -1, 2,
                // -2 and 3, -3 in later entries match 1-n, 2-2n and 3-3n. Its magnitude equals the
                // step by which the count may grow. For this entry any count of two or more fits,
                // for instance 0\2.5\5.
                get{ return _GridFrameOffsetVector ?? (_GridFrameOffsetVector = new DicomLibProxy.DicomTableItem((uint) 0x3004000c, "Grid Frame Offset Vector", "GridFrameOffsetVector", DicomLib.VR.DS, 2, -1));}}
			public static DicomLibProxy.DicomTableItem DoseGridScaling {
                // In the standard this decimal factor multiplies the stored grid values to give
                // dose: a stored 1000 times a scaling of 0.001 gives 1.0 in the units named by
                // Dose Units.
                get{ return _DoseGridScaling ?? (_DoseGridScaling = new DicomLibProxy.DicomTableItem((uint) 0x3004000e, "Dose Grid Scaling", "DoseGridScaling", DicomLib.VR.DS, 1, 1));}}
			public static DicomLibProxy.DicomTableItem RTDoseROISequence {
                get{ return _RTDoseROISequence ?? (_RTDoseROISequence = new DicomLibProxy.DicomTableItem((uint) 0x30040010, "RT Dose ROI Sequence", "RTDoseROISequence", DicomLib.VR.SQ, 1, 1));}}
			public static DicomLibProxy.DicomTableItem DoseValue {
                get{ return _DoseValue ?? (_DoseValue = new DicomLibProxy.DicomTableItem((uint) 0x30040012, "Dose Value", "DoseValue", DicomLib.VR.DS, 1, 1));}}
			public static DicomLibProxy.DicomTableItem TissueHeterogeneityCorrection {
                // The pair 1, 3 is the only one here with two different positive bounds. One, two
                // or three code strings fit, while four do not.
                get{ return _TissueHeterogeneityCorrection ?? (_TissueHeterogeneityCorrection = new DicomLibProxy.DicomTableItem((uint) 0x30040014, "Tissue Heterogeneity Correction", "TissueHeterogeneityCorrection", DicomLib.VR.CS, 1, 3));}}
			public static DicomLibProxy.DicomTableItem DVHNormalizationPoint {
                get{ return _DVHNormalizationPoint ?? (_DVHNormalizationPoint = new DicomLibProxy.DicomTableItem((uint) 0x30040040, "DVH Normalization Point", "DVHNormalizationPoint", DicomLib.VR.DS, 3, 3));}}
			public static DicomLibProxy.DicomTableItem DVHNormalizationDoseValue {
                get{ return _DVHNormalizationDoseValue ?? (_DVHNormalizationDoseValue = new DicomLibProxy.DicomTableItem((uint) 0x30040042, "DVH Normalization Dose Value", "DVHNormalizationDoseValue", DicomLib.VR.DS, 1, 1));}}
			public static DicomLibProxy.DicomTableItem DVHSequence {
                get{ return _DVHSequence ?? (_DVHSequence = new DicomLibProxy.DicomTableItem((uint) 0x30040050, "DVH Sequence", "DVHSequence", DicomLib.VR.SQ, 1, 1));}}
			public static DicomLibProxy.DicomTableItem DVHDoseScaling {
                get{ return _DVHDoseScaling ?? (_DVHDoseScaling = new DicomLibProxy.DicomTableItem((uint) 0x30040052, "DVH Dose Scaling", "DVHDoseScaling", DicomLib.VR.DS, 1, 1));}}
			public static DicomLibProxy.DicomTableItem DVHVolumeUnits {
                get{ return _DVHVolumeUnits ?? (_DVHVolumeUnits = new DicomLibProxy.DicomTableItem((uint) 0x30040054, "DVH Volume Units", "DVHVolumeUnits", DicomLib.VR.CS, 1, 1));}}
			public static DicomLibProxy.DicomTableItem DVHNumberOfBins {
                // The bin count is an integer string. In the standard it counts the pairs held in
                // DVH Data two entries below, so 50 bins go with 100 values there.
                get{ return _DVHNumberOfBins ?? (_DVHNumberOfBins = new DicomLibProxy.DicomTableItem((uint) 0x30040056, "DVH Number of Bins", "DVHNumberOfBins", DicomLib.VR.IS, 1, 1));}}
			public static DicomLibProxy.DicomTableItem DVHData {
                // The pair 2, -2 allows only even counts of two or more, so values come in pairs.
                // A count of 2, 4 or 6 fits, while 3 or 5 does not.
                get{ return _DVHData ?? (_DVHData = new DicomLibProxy.DicomTableItem((uint) 0x30040058, "DVH Data", "DVHData", DicomLib.VR.DS, 2, -2));}}
			public static DicomLibProxy.DicomTableItem DVHReferencedROISequence {
                get{ return _DVHReferencedROISequence ?? (_DVHReferencedROISequence = new DicomLibProxy.DicomTableItem((uint) 0x30040060, "DVH Referenced ROI Sequence", "DVHReferencedROISequence", DicomLib.VR.SQ, 1, 1));}}
			public static DicomLibProxy.DicomTableItem DVHROIContributionType {
                get{ return _DVHROIContributionType ?? (_DVHROIContributionType = new DicomLibProxy.DicomTableItem((uint) 0x30040062, "DVH ROI Contribution Type", "DVHROIContributionType", DicomLib.VR.CS, 1, 1));}}
			public static DicomLibProxy.DicomTableItem DVHMinimumDose {
                get{ return _DVHMinimumDose ?? (_DVHMinimumDose = new DicomLibProxy.DicomTableItem((uint) 0x30040070, "DVH Minimum Dose", "DVHMinimumDose", DicomLib.VR.DS, 1, 1));}}
			public static DicomLibProxy.DicomTableItem DVHMaximumDose {
                get{ return _DVHMaximumDose ?? (_DVHMaximumDose = new DicomLibProxy.DicomTableItem((uint) 0x30040072, "DVH Maximum Dose", "DVHMaximumDose", DicomLib.VR.DS, 1, 1));}}
			public static DicomLibProxy.DicomTableItem DVHMeanDose {
                get{ return _DVHMeanDose ?? (_DVHMeanDose = new DicomLibProxy.DicomTableItem((uint) 0x30040074, "DVH Mean Dose", "DVHMeanDose", DicomLib.VR.DS, 1, 1));}}
			/// <summary>
			/// Group 0x3006 begins here. Its entries describe a structure set, its ROIs and their
			/// contours, and they form the largest group block in this table.
			/// </summary>
			public static DicomLibProxy.DicomTableItem StructureSetLabel {
                get{ return _StructureSetLabel ?? (_StructureSetLabel = new DicomLibProxy.DicomTableItem((uint) 0x30060002, "Structure Set Label", "StructureSetLabel", DicomLib.VR.SH, 1, 1));}}
			public static DicomLibProxy.DicomTableItem StructureSetName {
                get{ return _StructureSetName ?? (_StructureSetName = new DicomLibProxy.DicomTableItem((uint) 0x30060004, "Structure Set Name", "StructureSetName", DicomLib.VR.LO, 1, 1));}}
			public static DicomLibProxy.DicomTableItem StructureSetDescription {
                get{ return _StructureSetDescription ?? (_StructureSetDescription = new DicomLibProxy.DicomTableItem((uint) 0x30060006, "Structure Set Description", "StructureSetDescription", DicomLib.VR.ST, 1, 1));}}
			public static DicomLibProxy.DicomTableItem StructureSetDate {
                // DA holds a date as eight characters in YYYYMMDD form. TM in the next entry holds
                // a time as text in HHMMSS.FFFFFF form, where trailing parts may be left off.
                get{ return _StructureSetDate ?? (_StructureSetDate = new DicomLibProxy.DicomTableItem((uint) 0x30060008, "Structure Set Date", "StructureSetDate", DicomLib.VR.DA, 1, 1));}}
			public static DicomLibProxy.DicomTableItem StructureSetTime {
                get{ return _StructureSetTime ?? (_StructureSetTime = new DicomLibProxy.DicomTableItem((uint) 0x30060009, "Structure Set Time", "StructureSetTime", DicomLib.VR.TM, 1, 1));}}
			public static DicomLibProxy.DicomTableItem ReferencedFrameOfReferenceSequence {
                get{ return _ReferencedFrameOfReferenceSequence ?? (_ReferencedFrameOfReferenceSequence = new DicomLibProxy.DicomTableItem((uint) 0x30060010, "Referenced Frame of Reference Sequence", "ReferencedFrameOfReferenceSequence", DicomLib.VR.SQ, 1, 1));}}
			public static DicomLibProxy.DicomTableItem RTReferencedStudySequence {
                get{ return _RTReferencedStudySequence ?? (_RTReferencedStudySequence = new DicomLibProxy.DicomTableItem((uint) 0x30060012, "RT Referenced Study Sequence", "RTReferencedStudySequence", DicomLib.VR.SQ, 1, 1));}}
			public static DicomLibProxy.DicomTableItem RTReferencedSeriesSequence {
                get{ return _RTReferencedSeriesSequence ?? (_RTReferencedSeriesSequence = new DicomLibProxy.DicomTableItem((uint) 0x30060014, "RT Referenced Series Sequence", "RTReferencedSeriesSequence", DicomLib.VR.SQ, 1, 1));}}
			public static DicomLibProxy.DicomTableItem ContourImageSequence {
                get{ return _ContourImageSequence ?? (_ContourImageSequence = new DicomLibProxy.DicomTableItem((uint) 0x30060016, "Contour Image Sequence", "ContourImageSequence", DicomLib.VR.SQ, 1, 1));}}
			public static DicomLibProxy.DicomTableItem PredecessorStructureSetSequence {
                get{ return _PredecessorStructureSetSequence ?? (_PredecessorStructureSetSequence = new DicomLibProxy.DicomTableItem((uint) 0x30060018, "Predecessor Structure Set Sequence", "PredecessorStructureSetSequence", DicomLib.VR.SQ, 1, 1));}}
			public static DicomLibProxy.DicomTableItem StructureSetROISequence {
                get{ return _StructureSetROISequence ?? (_StructureSetROISequence = new DicomLibProxy.DicomTableItem((uint) 0x30060020, "Structure Set ROI Sequence", "StructureSetROISequence", DicomLib.VR.SQ, 1, 1));}}
			public static DicomLibProxy.DicomTableItem ROINumber {
                // ROI Number is the integer that observation entries point back to. Referenced ROI
                // Number at 0x30060084 carries the same IS value, and that shared value links an
                // observation to its ROI.
                get{ return _ROINumber ?? (_ROINumber = new DicomLibProxy.DicomTableItem((uint) 0x30060022, "ROI Number", "ROINumber", DicomLib.VR.IS, 1, 1));}}
			public static DicomLibProxy.DicomTableItem ReferencedFrameOfReferenceUID {
                // UI holds a unique identifier made of dot-separated digit components, at most 64
                // characters in total. The related UID entry at 0x300600c2 uses the same VR.
                get{ return _ReferencedFrameOfReferenceUID ?? (_ReferencedFrameOfReferenceUID = new DicomLibProxy.DicomTableItem((uint) 0x30060024, "Referenced Frame of Reference UID", "ReferencedFrameOfReferenceUID", DicomLib.VR.UI, 1, 1));}}
			public static DicomLibProxy.DicomTableItem ROIName {
                get{ return _ROIName ?? (_ROIName = new DicomLibProxy.DicomTableItem((uint) 0x30060026, "ROI Name", "ROIName", DicomLib.VR.LO, 1, 1));}}
			public static DicomLibProxy.DicomTableItem ROIDescription {
                get{ return _ROIDescription ?? (_ROIDescription = new DicomLibProxy.DicomTableItem((uint) 0x30060028, "ROI Description", "ROIDescription", DicomLib.VR.ST, 1, 1));}}
			public static DicomLibProxy.DicomTableItem ROIDisplayColor {
                // The pair 3, 3 with IS requires three integers, red, green and blue in the
                // standard, for example 255\0\0.
                get{ return _ROIDisplayColor ?? (_ROIDisplayColor = new DicomLibProxy.DicomTableItem((uint) 0x3006002a, "ROI Display Color", "ROIDisplayColor", DicomLib.VR.IS, 3, 3));}}
			public static DicomLibProxy.DicomTableItem ROIVolume {
                get{ return _ROIVolume ?? (_ROIVolume = new DicomLibProxy.DicomTableItem((uint) 0x3006002c, "ROI Volume", "ROIVolume", DicomLib.VR.DS, 1, 1));}}
			public static DicomLibProxy.DicomTableItem RTRelatedROISequence {
                get{ return _RTRelatedROISequence ?? (_RTRelatedROISequence = new DicomLibProxy.DicomTableItem((uint) 0x30060030, "RT Related ROI Sequence", "RTRelatedROISequence", DicomLib.VR.SQ, 1, 1));}}
			public static DicomLibProxy.DicomTableItem RTROIRelationship {
                get{ return _RTROIRelationship ?? (_RTROIRelationship = new DicomLibProxy.DicomTableItem((uint) 0x30060033, "RT ROI Relationship", "RTROIRelationship", DicomLib.VR.CS, 1, 1));}}
			public static DicomLibProxy.DicomTableItem ROIGenerationAlgorithm {
                get{ return _ROIGenerationAlgorithm ?? (_ROIGenerationAlgorithm = new DicomLibProxy.DicomTableItem((uint) 0x30060036, "ROI Generation Algorithm", "ROIGenerationAlgorithm", DicomLib.VR.CS, 1, 1));}}
			public static DicomLibProxy.DicomTableItem ROIGenerationDescription {
                get{ return _ROIGenerationDescription ?? (_ROIGenerationDescription = new DicomLibProxy.DicomTableItem((uint) 0x30060038, "ROI Generation Description", "ROIGenerationDescription", DicomLib.VR.LO, 1, 1));}}
			public static DicomLibProxy.DicomTableItem ROIContourSequence {
                get{ return _ROIContourSequence ?? (_ROIContourSequence = new DicomLibProxy.DicomTableItem((uint) 0x30060039, "ROI Contour Sequence", "ROIContourSequence", DicomLib.VR.SQ, 1, 1));}}
			public static DicomLibProxy.DicomTableItem ContourSequence {
                get{ return _ContourSequence ?? (_ContourSequence = new DicomLibProxy.DicomTableItem((uint) 0x30060040, "Contour Sequence", "ContourSequence", DicomLib.VR.SQ, 1, 1));}}
			public static DicomLibProxy.DicomTableItem ContourGeometricType {
                get{ return _ContourGeometricType ?? (_ContourGeometricType = new DicomLibProxy.DicomTableItem((uint) 0x30060042, "Contour Geometric Type", "ContourGeometricType", DicomLib.VR.CS, 1, 1));}}
			public static DicomLibProxy.DicomTableItem ContourSlabThickness {
                get{ return _ContourSlabThickness ?? (_ContourSlabThickness = new DicomLibProxy.DicomTableItem((uint) 0x30060044, "Contour Slab Thickness", "ContourSlabThickness", DicomLib.VR.DS, 1, 1));}}
			public static DicomLibProxy.DicomTableItem ContourOffsetVector {
                get{ return _ContourOffsetVector ?? (_ContourOffsetVector = new DicomLibProxy.DicomTableItem((uint) 0x30060045, "Contour Offset Vector", "ContourOffsetVector", DicomLib.VR.DS, 3, 3));}}
			public static DicomLibProxy.DicomTableItem NumberOfContourPoints {
                // This count pairs with Contour Data at 0x30060050. The standard requires three
                // values there for each point counted here, so 4 points mean 12 decimal values.
                get{ return _NumberOfContourPoints ?? (_NumberOfContourPoints = new DicomLibProxy.DicomTableItem((uint) 0x30060046, "Number of Contour Points", "NumberOfContourPoints", DicomLib.VR.IS, 1, 1));}}
			public static DicomLibProxy.DicomTableItem ContourNumber {
                get{ return _ContourNumber ?? (_ContourNumber = new DicomLibProxy.DicomTableItem((uint) 0x30060048, "Contour Number", "ContourNumber", DicomLib.VR.IS, 1, 1));}}
			public static DicomLibProxy.DicomTableItem AttachedContours {
                // The pair 1, -1 with IS allows one or more integers with no upper bound, each
                // naming another contour by its number.
                get{ return _AttachedContours ?? (_AttachedContours = new DicomLibProxy.DicomTableItem((uint) 0x30060049, "Attached Contours", "AttachedContours", DicomLib.VR.IS, 1, -1));}}
			public static DicomLibProxy.DicomTableItem ContourData {
                // The pair 3, -3 allows only multiples of three, starting at three, since each
                // point is an x, y, z triple. Twelve values fit, while ten do not. Each value is
                // DS text of up to 16 bytes, so a contour with many points yields a long string.
                get{ return _ContourData ?? (_ContourData = new DicomLibProxy.DicomTableItem((uint) 0x30060050, "Contour Data", "ContourData", DicomLib.VR.DS, 3, -3));}}
			public static DicomLibProxy.DicomTableItem RTROIObservationsSequence {
                get{ return _RTROIObservationsSequence ?? (_RTROIObservationsSequence = new DicomLibProxy.DicomTableItem((uint) 0x30060080, "RT ROI Observations Sequence", "RTROIObservationsSequence", DicomLib.VR.SQ, 1, 1));}}
			public static DicomLibProxy.DicomTableItem ObservationNumber {
                get{ return _ObservationNumber ?? (_ObservationNumber = new DicomLibProxy.DicomTableItem((uint) 0x30060082, "Observation Number", "ObservationNumber", DicomLib.VR.IS, 1, 1));}}
			public static DicomLibProxy.DicomTableItem ReferencedROINumber {
                get{ return _ReferencedROINumber ?? (_ReferencedROINumber = new DicomLibProxy.DicomTableItem((uint) 0x30060084, "Referenced ROI Number", "ReferencedROINumber", DicomLib.VR.IS, 1, 1));}}
			public static DicomLibProxy.DicomTableItem ROIObservationLabel {
                get{ return _ROIObservationLabel ?? (_ROIObservationLabel = new DicomLibProxy.DicomTableItem((uint) 0x30060085, "ROI Observation Label", "ROIObservationLabel", DicomLib.VR.SH, 1, 1));}}
			public static DicomLibProxy.DicomTableItem RTROIIdentificationCodeSequence {
                get{ return _RTROIIdentificationCodeSequence ?? (_RTROIIdentificationCodeSequence = new DicomLibProxy.DicomTableItem((uint) 0x30060086, "RT ROI Identification Code Sequence", "RTROIIdentificationCodeSequence", DicomLib.VR.SQ, 1, 1));}}
			public static DicomLibProxy.DicomTableItem ROIObservationDescription {
                get{ return _ROIObservationDescription ?? (_ROIObservationDescription = new DicomLibProxy.DicomTableItem((uint) 0x30060088, "ROI Observation Description", "ROIObservationDescription", DicomLib.VR.ST, 1, 1));}}
			public static DicomLibProxy.DicomTableItem RelatedRTROIObservationsSequence {
                get{ return _RelatedRTROIObservationsSequence ?? (_RelatedRTROIObservationsSequence = new DicomLibProxy.DicomTableItem((uint) 0x300600a0, "Related RT ROI Observations Sequence", "RelatedRTROIObservationsSequence", DicomLib.VR.SQ, 1, 1));}}
			public static DicomLibProxy.DicomTableItem RTROIInterpretedType {
                get{ return _RTROIInterpretedType ?? (_RTROIInterpretedType = new DicomLibProxy.DicomTableItem((uint) 0x300600a4, "RT ROI Interpreted Type", "RTROIInterpretedType", DicomLib.VR.CS, 1, 1));}}
			public static DicomLibProxy.DicomTableItem ROIInterpreter {
                // PN holds a person name as text whose components are split by carets, for example
                // Family^Given for the family and given names.
                get{ return _ROIInterpreter ?? (_ROIInterpreter = new DicomLibProxy.DicomTableItem((uint) 0x300600a6, "ROI Interpreter", "ROIInterpreter", DicomLib.VR.PN, 1, 1));}}
			public static DicomLibProxy.DicomTableItem ROIPhysicalPropertiesSequence {
                get{ return _ROIPhysicalPropertiesSequence ?? (_ROIPhysicalPropertiesSequence = new DicomLibProxy.DicomTableItem((uint) 0x300600b0, "ROI Physical Properties Sequence", "ROIPhysicalPropertiesSequence", DicomLib.VR.SQ, 1, 1));}}
			public static DicomLibProxy.DicomTableItem ROIPhysicalProperty {
                get{ return _ROIPhysicalProperty ?? (_ROIPhysicalProperty = new DicomLibProxy.DicomTableItem((uint) 0x300600b2, "ROI Physical Property", "ROIPhysicalProperty", DicomLib.VR.CS, 1, 1));}}
			public static DicomLibProxy.DicomTableItem ROIPhysicalPropertyValue {
                get{ return _ROIPhysicalPropertyValue ?? (_ROIPhysicalPropertyValue = new DicomLibProxy.DicomTableItem((uint) 0x300600b4, "ROI Physical Property Value", "ROIPhysicalPropertyValue", DicomLib.VR.DS, 1, 1));}}
			public static DicomLibProxy.DicomTableItem ROIElementalCompositionSequence {
                get{ return _ROIElementalCompositionSequence ?? (_ROIElementalCompositionSequence = new DicomLibProxy.DicomTableItem((uint) 0x300600b6, "ROI Elemental Composition Sequence", "ROIElementalCompositionSequence", DicomLib.VR.SQ, 1, 1));}}
			public static DicomLibProxy.DicomTableItem ROIElementalCompositionAtomicNumber {
                // This entry and the next one use binary value types, US here and FL next, while
                // most numbers in this table use the text types DS and IS. US holds 0 to 65535,
                // which covers any atomic number.
                get{ return _ROIElementalCompositionAtomicNumber ?? (_ROIElementalCompositionAtomicNumber = new DicomLibProxy.DicomTableItem((uint) 0x300600b7, "ROI Elemental Composition Atomic Number", "ROIElementalCompositionAtomicNumber", DicomLib.VR.US, 1, 1));}}
			public static DicomLibProxy.DicomTableItem ROIElementalCompositionAtomicMassFraction {
                // FL holds a binary float, so a fraction such as 0.25 is stored as a number
                // rather than as decimal text.
                get{ return _ROIElementalCompositionAtomicMassFraction ?? (_ROIElementalCompositionAtomicMassFraction = new DicomLibProxy.DicomTableItem((uint) 0x300600b8, "ROI Elemental Composition Atomic Mass Fraction", "ROIElementalCompositionAtomicMassFraction", DicomLib.VR.FL, 1, 1));}}
			public static DicomLibProxy.DicomTableItem AdditionalRTROIIdentificationCodeSequence {
                get{ return _AdditionalRTROIIdentificationCodeSequence ?? (_AdditionalRTROIIdentificationCodeSequence = new DicomLibProxy.DicomTableItem((uint) 0x300600b9, "Additional RT ROI Identification Code Sequence", "AdditionalRTROIIdentificationCodeSequence", DicomLib.VR.SQ, 1, 1));}}
			/// <summary>
			/// From here to the end of group 0x3006, the entries relate one frame of reference to
			/// another through a related UID, a transformation type, a matrix and a comment.
			/// </summary>
			public static DicomLibProxy.DicomTableItem FrameOfReferenceRelationshipSequence {
                get{ return _FrameOfReferenceRelationshipSequence ?? (_FrameOfReferenceRelationshipSequence = new DicomLibProxy.DicomTableItem((uint) 0x300600c0, "Frame of Reference Relationship Sequence", "FrameOfReferenceRelationshipSequence", DicomLib.VR.SQ, 1, 1));}}
			public static DicomLibProxy.DicomTableItem RelatedFrameOfReferenceUID {
                get{ return _RelatedFrameOfReferenceUID ?? (_RelatedFrameOfReferenceUID = new DicomLibProxy.DicomTableItem((uint) 0x300600c2, "Related Frame of Reference UID", "RelatedFrameOfReferenceUID", DicomLib.VR.UI, 1, 1));}}
			public static DicomLibProxy.DicomTableItem FrameOfReferenceTransformationType {
                get{ return _FrameOfReferenceTransformationType ?? (_FrameOfReferenceTransformationType = new DicomLibProxy.DicomTableItem((uint) 0x300600c4, "Frame of Reference Transformation Type", "FrameOfReferenceTransformationType", DicomLib.VR.CS, 1, 1));}}
			public static DicomLibProxy.DicomTableItem FrameOfReferenceTransformationMatrix {
                // The pair 16, 16 requires exactly sixteen decimal values, the largest fixed count
                // in this table. The standard reads them as a 4 by 4 transformation matrix in
                // row-major order, so the fourth value is the last entry of the first row.
                get{ return _FrameOfReferenceTransformationMatrix ?? (_FrameOfReferenceTransformationMatrix = new DicomLibProxy.DicomTableItem((uint) 0x300600c6, "Frame of Reference Transformation Matrix", "FrameOfReferenceTransformationMatrix", DicomLib.VR.DS, 16, 16));}}
			public static DicomLibProxy.DicomTableItem FrameOfReferenceTransformationComment {
                get{ return _FrameOfReferenceTransformationComment ?? (_FrameOfReferenceTransformationComment = new DicomLibProxy.DicomTableItem((uint) 0x300600c8, "Frame of Reference Transformation Comment", "FrameOfReferenceTransformationComment", DicomLib.VR.LO, 1, 1));}}
			public static DicomLibProxy.DicomTableItem MeasuredDoseReferenceSequence {
                // Group 0x3008 starts here at element 0x0010 and runs up to 0x30080021 in the
                // final entry.
                get{ return _MeasuredDoseReferenceSequence ?? (_MeasuredDoseReferenceSequence = new DicomLibProxy.DicomTableItem((uint) 0x30080010, "Measured Dose Reference Sequence", "MeasuredDoseReferenceSequence", DicomLib.VR.SQ, 1, 1));}}
			public static DicomLibProxy.DicomTableItem MeasuredDoseDescription {
                get{ return _MeasuredDoseDescription ?? (_MeasuredDoseDescription = new DicomLibProxy.DicomTableItem((uint) 0x30080012, "Measured Dose Description", "MeasuredDoseDescription", DicomLib.VR.ST, 1, 1));}}
			public static DicomLibProxy.DicomTableItem MeasuredDoseType {
                get{ return _MeasuredDoseType ?? (_MeasuredDoseType = new DicomLibProxy.DicomTableItem((uint) 0x30080014, "Measured Dose Type", "MeasuredDoseType", DicomLib.VR.CS, 1, 1));}}
			public static DicomLibProxy.DicomTableItem MeasuredDoseValue {
                get{ return _MeasuredDoseValue ?? (_MeasuredDoseValue = new DicomLibProxy.DicomTableItem((uint) 0x30080016, "Measured Dose Value", "MeasuredDoseValue", DicomLib.VR.DS, 1, 1));}}
			public static DicomLibProxy.DicomTableItem TreatmentSessionBeamSequence {
                get{ return _TreatmentSessionBeamSequence ?? (_TreatmentSessionBeamSequence = new DicomLibProxy.DicomTableItem((uint) 0x30080020, "Treatment Session Beam Sequence", "TreatmentSessionBeamSequence", DicomLib.VR.SQ, 1, 1));}}
			public static DicomLibProxy.DicomTableItem TreatmentSessionIonBeamSequence {
                // The highest tag here, 0x30080021 or (3008,0021), ends the ascending run. Its
                // element is one above the 0x0020 of the entry before, so neighbouring tags in
                // this table can differ by just one.
                get{ return _TreatmentSessionIonBeamSequence ?? (_TreatmentSessionIonBeamSequence = new DicomLibProxy.DicomTableItem((uint) 0x30080021, "Treatment Session Ion Beam Sequence", "TreatmentSessionIonBeamSequence", DicomLib.VR.SQ, 1, 1));}}
			
        }
    }
}
