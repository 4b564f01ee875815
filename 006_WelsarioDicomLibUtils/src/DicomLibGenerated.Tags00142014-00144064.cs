/*
 * Provides a keyword-addressed table of DICOM data element descriptors for tags 0x00142014 through
 * 0x00144064, each one a static property of the nested ItemByKeyword class inside the partial
 * DicomLibGenerated class. Each getter builds its DicomTableItem on first read from a fixed tuple:
 * the tag as a decimal uint, the display name, the keyword, the value representation, two integers
 * and a tag mask. It then stores the item in the matching underscore-prefixed field, so later
 * reads return that same object. No property depends on another, so they can be read in any order,
 * and none is built until read. Entries run in ascending tag order, and each one passes
 * TagMaskEnum.None.
 */
namespace Welsario.Dicom.Lib.Utils
{
    using System;
    using Welsario.Dicom.Lib;
 
    internal partial class DicomLibGenerated
    {
        public static partial class ItemByKeyword
        {
            /// <summary>
            /// The tag argument 1318932u is 0x00142014 written in decimal. Group 0x0014 times 65536
            /// gives 1310720, and adding element 0x2014 (8212) gives 1318932, the low end of the
            /// range in the file name. Every other tag in this class decodes the same way.
            /// </summary>
            public static DicomTableItem IndicationNumber
            {
                // On the first read _IndicationNumber is null, so the right side of ?? builds the
                // item, and the assignment both stores it and yields it as the result. On later
                // reads the stored item short-circuits the ??, and no new DicomTableItem is made.
                get { return _IndicationNumber ?? (_IndicationNumber = new DicomTableItem(1318932u, "Indication Number", "IndicationNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            /// <summary>
            /// The first integer argument is 1 on every entry in this file. Only the second integer
            /// varies, between 1 and -1.
            /// </summary>
            public static DicomTableItem IndicationLabel
            {
                // SH is the DICOM Short String representation. The tag 1318934 is 0x00142016, two
                // above IndicationNumber, which matches the even element steps that run through
                // the start of this group.
                get { return _IndicationLabel ?? (_IndicationLabel = new DicomTableItem(1318934u, "Indication Label", "IndicationLabel", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem IndicationDescription
            {
                // ST (Short Text) is used here rather than the SH of the label entry. The tag
                // 1318936 is 0x00142018.
                get { return _IndicationDescription ?? (_IndicationDescription = new DicomTableItem(1318936u, "Indication Description", "IndicationDescription", DicomLib.VR.ST, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            /// <summary>
            /// The trailing integers here are 1 and -1 rather than 1 and 1. The same pair recurs on
            /// TransformOrderOfAxes, the two transform matrices, the three DAC point lists, and the
            /// OB and OW entries, so any code that reads the second integer has to allow a negative
            /// value.
            /// </summary>
            public static DicomTableItem IndicationType
            {
                // CS is the DICOM Code String representation. The tag 1318938 is 0x0014201A.
                get { return _IndicationType ?? (_IndicationType = new DicomTableItem(1318938u, "Indication Type", "IndicationType", DicomLib.VR.CS, 1, -1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem IndicationDisposition
            {
                // The tag 1318940 is 0x0014201C. Like IndicationType it uses CS, but its second
                // integer is 1, not -1.
                get { return _IndicationDisposition ?? (_IndicationDisposition = new DicomTableItem(1318940u, "Indication Disposition", "IndicationDisposition", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem IndicationROISequence
            {
                // SQ marks a DICOM sequence, whose items are nested data sets. The tag 1318942 is
                // 0x0014201E.
                get { return _IndicationROISequence ?? (_IndicationROISequence = new DicomTableItem(1318942u, "Indication ROI Sequence", "IndicationROISequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem IndicationPhysicalPropertySequence
            {
                // The tag 1318960 is 0x00142030, a jump of 0x12 from the previous 0x0014201E. The
                // tag values therefore cannot be produced by stepping from one entry to the next,
                // and each getter hard-codes its own value.
                get { return _IndicationPhysicalPropertySequence ?? (_IndicationPhysicalPropertySequence = new DicomTableItem(1318960u, "Indication Physical Property Sequence", "IndicationPhysicalPropertySequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem PropertyLabel
            {
                // The tag 1318962 is 0x00142032, the last entry in the 0x20xx elements of group
                // 0x0014 here.
                get { return _PropertyLabel ?? (_PropertyLabel = new DicomTableItem(1318962u, "Property Label", "PropertyLabel", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            /// <summary>
            /// The tag 1319426 is 0x00142202. It starts the coordinate-system entries, which run in
            /// even steps up to 0x00142210.
            /// </summary>
            public static DicomTableItem CoordinateSystemNumberOfAxes
            {
                // IS is the DICOM Integer String representation, so a count such as this one is
                // held as text, not as a binary integer.
                get { return _CoordinateSystemNumberOfAxes ?? (_CoordinateSystemNumberOfAxes = new DicomTableItem(1319426u, "Coordinate System Number of Axes", "CoordinateSystemNumberOfAxes", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem CoordinateSystemAxesSequence
            {
                // The tag 1319428 is 0x00142204.
                get { return _CoordinateSystemAxesSequence ?? (_CoordinateSystemAxesSequence = new DicomTableItem(1319428u, "Coordinate System Axes Sequence", "CoordinateSystemAxesSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem CoordinateSystemAxisDescription
            {
                // The tag 1319430 is 0x00142206, with an ST value representation.
                get { return _CoordinateSystemAxisDescription ?? (_CoordinateSystemAxisDescription = new DicomTableItem(1319430u, "Coordinate System Axis Description", "CoordinateSystemAxisDescription", DicomLib.VR.ST, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem CoordinateSystemDataSetMapping
            {
                // The tag 1319432 is 0x00142208, with a CS value representation.
                get { return _CoordinateSystemDataSetMapping ?? (_CoordinateSystemDataSetMapping = new DicomTableItem(1319432u, "Coordinate System Data Set Mapping", "CoordinateSystemDataSetMapping", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem CoordinateSystemAxisNumber
            {
                // The tag 1319434 is 0x0014220A. It uses IS, like CoordinateSystemNumberOfAxes.
                get { return _CoordinateSystemAxisNumber ?? (_CoordinateSystemAxisNumber = new DicomTableItem(1319434u, "Coordinate System Axis Number", "CoordinateSystemAxisNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem CoordinateSystemAxisType
            {
                // The tag 1319436 is 0x0014220C.
                get { return _CoordinateSystemAxisType ?? (_CoordinateSystemAxisType = new DicomTableItem(1319436u, "Coordinate System Axis Type", "CoordinateSystemAxisType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem CoordinateSystemAxisUnits
            {
                // The tag 1319438 is 0x0014220E.
                get { return _CoordinateSystemAxisUnits ?? (_CoordinateSystemAxisUnits = new DicomTableItem(1319438u, "Coordinate System Axis Units", "CoordinateSystemAxisUnits", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem CoordinateSystemAxisValues
            {
                // OB is the DICOM Other Byte representation, and this entry carries the 1, -1
                // integer pair. The tag 1319440 is 0x00142210.
                get { return _CoordinateSystemAxisValues ?? (_CoordinateSystemAxisValues = new DicomTableItem(1319440u, "Coordinate System Axis Values", "CoordinateSystemAxisValues", DicomLib.VR.OB, 1, -1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem CoordinateSystemTransformSequence
            {
                // The tag 1319456 is 0x00142220, which opens the transform entries that step by 2
                // up to 0x0014222C.
                get { return _CoordinateSystemTransformSequence ?? (_CoordinateSystemTransformSequence = new DicomTableItem(1319456u, "Coordinate System Transform Sequence", "CoordinateSystemTransformSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem TransformDescription
            {
                // The tag 1319458 is 0x00142222, with an ST value representation.
                get { return _TransformDescription ?? (_TransformDescription = new DicomTableItem(1319458u, "Transform Description", "TransformDescription", DicomLib.VR.ST, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem TransformNumberOfAxes
            {
                // The tag 1319460 is 0x00142224. It uses IS with the pair 1, 1.
                get { return _TransformNumberOfAxes ?? (_TransformNumberOfAxes = new DicomTableItem(1319460u, "Transform Number of Axes", "TransformNumberOfAxes", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem TransformOrderOfAxes
            {
                // The tag 1319462 is 0x00142226. It uses the same IS representation as
                // TransformNumberOfAxes, but with the pair 1, -1, so the two entries differ only
                // in that second integer and their names.
                get { return _TransformOrderOfAxes ?? (_TransformOrderOfAxes = new DicomTableItem(1319462u, "Transform Order of Axes", "TransformOrderOfAxes", DicomLib.VR.IS, 1, -1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem TransformedAxisUnits
            {
                // The tag 1319464 is 0x00142228.
                get { return _TransformedAxisUnits ?? (_TransformedAxisUnits = new DicomTableItem(1319464u, "Transformed Axis Units", "TransformedAxisUnits", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem CoordinateSystemTransformRotationAndScaleMatrix
            {
                // DS is the DICOM Decimal String representation, and this entry carries 1, -1. The
                // tag 1319466 is 0x0014222A.
                get { return _CoordinateSystemTransformRotationAndScaleMatrix ?? (_CoordinateSystemTransformRotationAndScaleMatrix = new DicomTableItem(1319466u, "Coordinate System Transform Rotation and Scale Matrix", "CoordinateSystemTransformRotationAndScaleMatrix", DicomLib.VR.DS, 1, -1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem CoordinateSystemTransformTranslationMatrix
            {
                // The tag 1319468 is 0x0014222C. Its argument tuple matches the rotation and scale
                // matrix entry except for the tag and the two names.
                get { return _CoordinateSystemTransformTranslationMatrix ?? (_CoordinateSystemTransformTranslationMatrix = new DicomTableItem(1319468u, "Coordinate System Transform Translation Matrix", "CoordinateSystemTransformTranslationMatrix", DicomLib.VR.DS, 1, -1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem InternalDetectorFrameTime
            {
                // The tag 1323025 is 0x00143011: 1323025 minus 1310720 is 12305, and 12305 is
                // 0x3011. This is an odd element number, which breaks the even steps used in the
                // groups above.
                get { return _InternalDetectorFrameTime ?? (_InternalDetectorFrameTime = new DicomTableItem(1323025u, "Internal Detector Frame Time", "InternalDetectorFrameTime", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem NumberOfFramesIntegrated
            {
                // The tag 1323026 is 0x00143012. The value representation is DS even though the
                // name describes a count.
                get { return _NumberOfFramesIntegrated ?? (_NumberOfFramesIntegrated = new DicomTableItem(1323026u, "Number of Frames Integrated", "NumberOfFramesIntegrated", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem DetectorTemperatureSequence
            {
                // The tag 1323040 is 0x00143020, a sequence that is followed by four sensor
                // entries at 0x3022 to 0x3028.
                get { return _DetectorTemperatureSequence ?? (_DetectorTemperatureSequence = new DicomTableItem(1323040u, "Detector Temperature Sequence", "DetectorTemperatureSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem SensorName
            {
                // The tag 1323042 is 0x00143022, with an ST value representation.
                get { return _SensorName ?? (_SensorName = new DicomTableItem(1323042u, "Sensor Name", "SensorName", DicomLib.VR.ST, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem HorizontalOffsetOfSensor
            {
                // The tag 1323044 is 0x00143024.
                get { return _HorizontalOffsetOfSensor ?? (_HorizontalOffsetOfSensor = new DicomTableItem(1323044u, "Horizontal Offset of Sensor", "HorizontalOffsetOfSensor", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem VerticalOffsetOfSensor
            {
                // The tag 1323046 is 0x00143026.
                get { return _VerticalOffsetOfSensor ?? (_VerticalOffsetOfSensor = new DicomTableItem(1323046u, "Vertical Offset of Sensor", "VerticalOffsetOfSensor", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem SensorTemperature
            {
                // The tag 1323048 is 0x00143028.
                get { return _SensorTemperature ?? (_SensorTemperature = new DicomTableItem(1323048u, "Sensor Temperature", "SensorTemperature", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem DarkCurrentSequence
            {
                // The tag 1323072 is 0x00143040.
                get { return _DarkCurrentSequence ?? (_DarkCurrentSequence = new DicomTableItem(1323072u, "Dark Current Sequence", "DarkCurrentSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem DarkCurrentCounts
            {
                // OW is the DICOM Other Word representation, with the 1, -1 pair. The tag 1323088
                // is 0x00143050.
                get { return _DarkCurrentCounts ?? (_DarkCurrentCounts = new DicomTableItem(1323088u, "Dark Current Counts", "DarkCurrentCounts", DicomLib.VR.OW, 1, -1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem GainCorrectionReferenceSequence
            {
                // The tag 1323104 is 0x00143060.
                get { return _GainCorrectionReferenceSequence ?? (_GainCorrectionReferenceSequence = new DicomTableItem(1323104u, "Gain Correction Reference Sequence", "GainCorrectionReferenceSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem AirCounts
            {
                // The tag 1323120 is 0x00143070, again OW with 1, -1, like DarkCurrentCounts.
                get { return _AirCounts ?? (_AirCounts = new DicomTableItem(1323120u, "Air Counts", "AirCounts", DicomLib.VR.OW, 1, -1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem KVUsedInGainCalibration
            {
                // The tag 1323121 is 0x00143071. From here to 0x3077 the elements are consecutive,
                // with no gaps, so each entry is exactly one above the one before.
                get { return _KVUsedInGainCalibration ?? (_KVUsedInGainCalibration = new DicomTableItem(1323121u, "KV Used in Gain Calibration", "KVUsedInGainCalibration", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem MAUsedInGainCalibration
            {
                // The tag 1323122 is 0x00143072.
                get { return _MAUsedInGainCalibration ?? (_MAUsedInGainCalibration = new DicomTableItem(1323122u, "MA Used in Gain Calibration", "MAUsedInGainCalibration", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem NumberOfFramesUsedForIntegration
            {
                // The tag 1323123 is 0x00143073. Like NumberOfFramesIntegrated, it uses DS.
                get { return _NumberOfFramesUsedForIntegration ?? (_NumberOfFramesUsedForIntegration = new DicomTableItem(1323123u, "Number of Frames Used for Integration", "NumberOfFramesUsedForIntegration", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem FilterMaterialUsedInGainCalibration
            {
                // LO is the DICOM Long String representation, and it is used only here in this
                // file. The tag 1323124 is 0x00143074.
                get { return _FilterMaterialUsedInGainCalibration ?? (_FilterMaterialUsedInGainCalibration = new DicomTableItem(1323124u, "Filter Material Used in Gain Calibration", "FilterMaterialUsedInGainCalibration", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem FilterThicknessUsedInGainCalibration
            {
                // The tag 1323125 is 0x00143075.
                get { return _FilterThicknessUsedInGainCalibration ?? (_FilterThicknessUsedInGainCalibration = new DicomTableItem(1323125u, "Filter Thickness Used in Gain Calibration", "FilterThicknessUsedInGainCalibration", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem DateOfGainCalibration
            {
                // DA is the DICOM Date representation. The tag 1323126 is 0x00143076.
                get { return _DateOfGainCalibration ?? (_DateOfGainCalibration = new DicomTableItem(1323126u, "Date of Gain Calibration", "DateOfGainCalibration", DicomLib.VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem TimeOfGainCalibration
            {
                // TM is the DICOM Time representation. The date and the time of the calibration
                // are kept as two separate items with adjacent tags, 0x3076 and 0x3077.
                get { return _TimeOfGainCalibration ?? (_TimeOfGainCalibration = new DicomTableItem(1323127u, "Time of Gain Calibration", "TimeOfGainCalibration", DicomLib.VR.TM, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem BadPixelImage
            {
                // The tag 1323136 is 0x00143080, with an OB representation and the 1, -1 pair.
                get { return _BadPixelImage ?? (_BadPixelImage = new DicomTableItem(1323136u, "Bad Pixel Image", "BadPixelImage", DicomLib.VR.OB, 1, -1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem CalibrationNotes
            {
                // LT is the DICOM Long Text representation. The tag 1323161 is 0x00143099: 1323161
                // minus 1310720 is 12441, which is 0x3099.
                get { return _CalibrationNotes ?? (_CalibrationNotes = new DicomTableItem(1323161u, "Calibration Notes", "CalibrationNotes", DicomLib.VR.LT, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem PulserEquipmentSequence
            {
                // The tag 1327106 is 0x00144002: 1327106 minus 1310720 is 16386, which is 0x4002.
                // It starts the 0x40xx block of equipment and settings entries that runs to the
                // end of the class.
                get { return _PulserEquipmentSequence ?? (_PulserEquipmentSequence = new DicomTableItem(1327106u, "Pulser Equipment Sequence", "PulserEquipmentSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem PulserType
            {
                // The tag 1327108 is 0x00144004.
                get { return _PulserType ?? (_PulserType = new DicomTableItem(1327108u, "Pulser Type", "PulserType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem PulserNotes
            {
                // The tag 1327110 is 0x00144006, with an LT value representation.
                get { return _PulserNotes ?? (_PulserNotes = new DicomTableItem(1327110u, "Pulser Notes", "PulserNotes", DicomLib.VR.LT, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem ReceiverEquipmentSequence
            {
                // The tag 1327112 is 0x00144008.
                get { return _ReceiverEquipmentSequence ?? (_ReceiverEquipmentSequence = new DicomTableItem(1327112u, "Receiver Equipment Sequence", "ReceiverEquipmentSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem AmplifierType
            {
                // The tag 1327114 is 0x0014400A.
                get { return _AmplifierType ?? (_AmplifierType = new DicomTableItem(1327114u, "Amplifier Type", "AmplifierType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem ReceiverNotes
            {
                // The tag 1327116 is 0x0014400C.
                get { return _ReceiverNotes ?? (_ReceiverNotes = new DicomTableItem(1327116u, "Receiver Notes", "ReceiverNotes", DicomLib.VR.LT, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            /// <summary>
            /// The display name contains a hyphen that the keyword drops, so lookups by keyword and
            /// by display name use different strings.
            /// </summary>
            public static DicomTableItem PreAmplifierEquipmentSequence
            {
                // The tag 1327118 is 0x0014400E.
                get { return _PreAmplifierEquipmentSequence ?? (_PreAmplifierEquipmentSequence = new DicomTableItem(1327118u, "Pre-Amplifier Equipment Sequence", "PreAmplifierEquipmentSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem PreAmplifierNotes
            {
                // The tag 1327119 is 0x0014400F, one above the sequence entry before it.
                get { return _PreAmplifierNotes ?? (_PreAmplifierNotes = new DicomTableItem(1327119u, "Pre-Amplifier Notes", "PreAmplifierNotes", DicomLib.VR.LT, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem TransmitTransducerSequence
            {
                // The tag 1327120 is 0x00144010.
                get { return _TransmitTransducerSequence ?? (_TransmitTransducerSequence = new DicomTableItem(1327120u, "Transmit Transducer Sequence", "TransmitTransducerSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem ReceiveTransducerSequence
            {
                // The tag 1327121 is 0x00144011.
                get { return _ReceiveTransducerSequence ?? (_ReceiveTransducerSequence = new DicomTableItem(1327121u, "Receive Transducer Sequence", "ReceiveTransducerSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem NumberOfElements
            {
                // US is the DICOM Unsigned Short representation, and this is the only US entry in
                // this file. Other counts here use the string forms IS or DS. The tag 1327122 is
                // 0x00144012.
                get { return _NumberOfElements ?? (_NumberOfElements = new DicomTableItem(1327122u, "Number of Elements", "NumberOfElements", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem ElementShape
            {
                // The tag 1327123 is 0x00144013.
                get { return _ElementShape ?? (_ElementShape = new DicomTableItem(1327123u, "Element Shape", "ElementShape", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem ElementDimensionA
            {
                // The tag 1327124 is 0x00144014.
                get { return _ElementDimensionA ?? (_ElementDimensionA = new DicomTableItem(1327124u, "Element Dimension A", "ElementDimensionA", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem ElementDimensionB
            {
                // The tag 1327125 is 0x00144015.
                get { return _ElementDimensionB ?? (_ElementDimensionB = new DicomTableItem(1327125u, "Element Dimension B", "ElementDimensionB", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem ElementPitchA
            {
                // The tag 1327126 is 0x00144016. Its B counterpart sits much later, at 0x0014401D.
                get { return _ElementPitchA ?? (_ElementPitchA = new DicomTableItem(1327126u, "Element Pitch A", "ElementPitchA", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem MeasuredBeamDimensionA
            {
                // The tag 1327127 is 0x00144017.
                get { return _MeasuredBeamDimensionA ?? (_MeasuredBeamDimensionA = new DicomTableItem(1327127u, "Measured Beam Dimension A", "MeasuredBeamDimensionA", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem MeasuredBeamDimensionB
            {
                // The tag 1327128 is 0x00144018.
                get { return _MeasuredBeamDimensionB ?? (_MeasuredBeamDimensionB = new DicomTableItem(1327128u, "Measured Beam Dimension B", "MeasuredBeamDimensionB", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem LocationOfMeasuredBeamDiameter
            {
                // The tag 1327129 is 0x00144019.
                get { return _LocationOfMeasuredBeamDiameter ?? (_LocationOfMeasuredBeamDiameter = new DicomTableItem(1327129u, "Location of Measured Beam Diameter", "LocationOfMeasuredBeamDiameter", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem NominalFrequency
            {
                // The tag 1327130 is 0x0014401A.
                get { return _NominalFrequency ?? (_NominalFrequency = new DicomTableItem(1327130u, "Nominal Frequency", "NominalFrequency", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem MeasuredCenterFrequency
            {
                // The tag 1327131 is 0x0014401B.
                get { return _MeasuredCenterFrequency ?? (_MeasuredCenterFrequency = new DicomTableItem(1327131u, "Measured Center Frequency", "MeasuredCenterFrequency", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem MeasuredBandwidth
            {
                // The tag 1327132 is 0x0014401C.
                get { return _MeasuredBandwidth ?? (_MeasuredBandwidth = new DicomTableItem(1327132u, "Measured Bandwidth", "MeasuredBandwidth", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            /// <summary>
            /// This entry is placed after MeasuredBandwidth rather than beside ElementPitchA
            /// because its tag, 1327133 or 0x0014401D, follows 0x0014401C. The entries are ordered
            /// by tag, not by name.
            /// </summary>
            public static DicomTableItem ElementPitchB
            {
                get { return _ElementPitchB ?? (_ElementPitchB = new DicomTableItem(1327133u, "Element Pitch B", "ElementPitchB", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem PulserSettingsSequence
            {
                // The tag 1327136 is 0x00144020.
                get { return _PulserSettingsSequence ?? (_PulserSettingsSequence = new DicomTableItem(1327136u, "Pulser Settings Sequence", "PulserSettingsSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem PulseWidth
            {
                // The tag 1327138 is 0x00144022.
                get { return _PulseWidth ?? (_PulseWidth = new DicomTableItem(1327138u, "Pulse Width", "PulseWidth", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem ExcitationFrequency
            {
                // The tag 1327140 is 0x00144024.
                get { return _ExcitationFrequency ?? (_ExcitationFrequency = new DicomTableItem(1327140u, "Excitation Frequency", "ExcitationFrequency", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem ModulationType
            {
                // The tag 1327142 is 0x00144026.
                get { return _ModulationType ?? (_ModulationType = new DicomTableItem(1327142u, "Modulation Type", "ModulationType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem Damping
            {
                // The tag 1327144 is 0x00144028. The keyword and the display name are the same
                // single word.
                get { return _Damping ?? (_Damping = new DicomTableItem(1327144u, "Damping", "Damping", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem ReceiverSettingsSequence
            {
                // The tag 1327152 is 0x00144030. It is followed by consecutive elements up to
                // 0x4036.
                get { return _ReceiverSettingsSequence ?? (_ReceiverSettingsSequence = new DicomTableItem(1327152u, "Receiver Settings Sequence", "ReceiverSettingsSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem AcquiredSoundpathLength
            {
                // The tag 1327153 is 0x00144031.
                get { return _AcquiredSoundpathLength ?? (_AcquiredSoundpathLength = new DicomTableItem(1327153u, "Acquired Soundpath Length", "AcquiredSoundpathLength", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem AcquisitionCompressionType
            {
                // The tag 1327154 is 0x00144032.
                get { return _AcquisitionCompressionType ?? (_AcquisitionCompressionType = new DicomTableItem(1327154u, "Acquisition Compression Type", "AcquisitionCompressionType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem AcquisitionSampleSize
            {
                // The tag 1327155 is 0x00144033, with an IS value representation.
                get { return _AcquisitionSampleSize ?? (_AcquisitionSampleSize = new DicomTableItem(1327155u, "Acquisition Sample Size", "AcquisitionSampleSize", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem RectifierSmoothing
            {
                // The tag 1327156 is 0x00144034.
                get { return _RectifierSmoothing ?? (_RectifierSmoothing = new DicomTableItem(1327156u, "Rectifier Smoothing", "RectifierSmoothing", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem DACSequence
            {
                // The tag 1327157 is 0x00144035.
                get { return _DACSequence ?? (_DACSequence = new DicomTableItem(1327157u, "DAC Sequence", "DACSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem DACType
            {
                // The tag 1327158 is 0x00144036.
                get { return _DACType ?? (_DACType = new DicomTableItem(1327158u, "DAC Type", "DACType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem DACGainPoints
            {
                // The three DAC point lists at 0x4038, 0x403A and 0x403C all use DS with the 1, -1
                // pair. This one is 1327160, or 0x00144038.
                get { return _DACGainPoints ?? (_DACGainPoints = new DicomTableItem(1327160u, "DAC Gain Points", "DACGainPoints", DicomLib.VR.DS, 1, -1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem DACTimePoints
            {
                // The tag 1327162 is 0x0014403A.
                get { return _DACTimePoints ?? (_DACTimePoints = new DicomTableItem(1327162u, "DAC Time Points", "DACTimePoints", DicomLib.VR.DS, 1, -1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem DACAmplitude
            {
                // The tag 1327164 is 0x0014403C.
                get { return _DACAmplitude ?? (_DACAmplitude = new DicomTableItem(1327164u, "DAC Amplitude", "DACAmplitude", DicomLib.VR.DS, 1, -1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem PreAmplifierSettingsSequence
            {
                // The tag 1327168 is 0x00144040.
                get { return _PreAmplifierSettingsSequence ?? (_PreAmplifierSettingsSequence = new DicomTableItem(1327168u, "Pre-Amplifier Settings Sequence", "PreAmplifierSettingsSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem TransmitTransducerSettingsSequence
            {
                // The tag 1327184 is 0x00144050.
                get { return _TransmitTransducerSettingsSequence ?? (_TransmitTransducerSettingsSequence = new DicomTableItem(1327184u, "Transmit Transducer Settings Sequence", "TransmitTransducerSettingsSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem ReceiveTransducerSettingsSequence
            {
                // The tag 1327185 is 0x00144051, one above the transmit sequence.
                get { return _ReceiveTransducerSettingsSequence ?? (_ReceiveTransducerSettingsSequence = new DicomTableItem(1327185u, "Receive Transducer Settings Sequence", "ReceiveTransducerSettingsSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem IncidentAngle
            {
                // The tag 1327186 is 0x00144052.
                get { return _IncidentAngle ?? (_IncidentAngle = new DicomTableItem(1327186u, "Incident Angle", "IncidentAngle", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem CouplingTechnique
            {
                // The tag 1327188 is 0x00144054, with an ST value representation.
                get { return _CouplingTechnique ?? (_CouplingTechnique = new DicomTableItem(1327188u, "Coupling Technique", "CouplingTechnique", DicomLib.VR.ST, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem CouplingMedium
            {
                // The tag 1327190 is 0x00144056.
                get { return _CouplingMedium ?? (_CouplingMedium = new DicomTableItem(1327190u, "Coupling Medium", "CouplingMedium", DicomLib.VR.ST, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem CouplingVelocity
            {
                // The tag 1327191 is 0x00144057.
                get { return _CouplingVelocity ?? (_CouplingVelocity = new DicomTableItem(1327191u, "Coupling Velocity", "CouplingVelocity", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem ProbeCenterLocationX
            {
                // The tag 1327192 is 0x00144058.
                get { return _ProbeCenterLocationX ?? (_ProbeCenterLocationX = new DicomTableItem(1327192u, "Probe Center Location X", "ProbeCenterLocationX", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem ProbeCenterLocationZ
            {
                // The tag 1327193 is 0x00144059. There is no Y entry between the X and Z entries,
                // whose tags are adjacent.
                get { return _ProbeCenterLocationZ ?? (_ProbeCenterLocationZ = new DicomTableItem(1327193u, "Probe Center Location Z", "ProbeCenterLocationZ", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem SoundPathLength
            {
                // The tag 1327194 is 0x0014405A.
                get { return _SoundPathLength ?? (_SoundPathLength = new DicomTableItem(1327194u, "Sound Path Length", "SoundPathLength", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem DelayLawIdentifier
            {
                // The tag 1327196 is 0x0014405C. The identifier is held as ST text.
                get { return _DelayLawIdentifier ?? (_DelayLawIdentifier = new DicomTableItem(1327196u, "Delay Law Identifier", "DelayLawIdentifier", DicomLib.VR.ST, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem GateSettingsSequence
            {
                // The tag 1327200 is 0x00144060.
                get { return _GateSettingsSequence ?? (_GateSettingsSequence = new DicomTableItem(1327200u, "Gate Settings Sequence", "GateSettingsSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem GateThreshold
            {
                // The tag 1327202 is 0x00144062.
                get { return _GateThreshold ?? (_GateThreshold = new DicomTableItem(1327202u, "Gate Threshold", "GateThreshold", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }

            public static DicomTableItem VelocityOfSound
            {
                // The tag 1327204 is 0x00144064: 1327204 minus 1310720 is 16484, which is 0x4064,
                // the high end of the range in the file name.
                get { return _VelocityOfSound ?? (_VelocityOfSound = new DicomTableItem(1327204u, "Velocity of Sound", "VelocityOfSound", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
            }
        }
    }
}
