using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib.Utils
{
    partial class DicomLibGenerated
    {
        #region Item By Keyword
        public static partial class ItemByKeyword
        {
			/// <summary>
			/// Each field starts null and is filled on the first read of its property, because `??`
			/// only builds the item when the field is still empty. Later reads return that same
			/// cached instance. The first argument packs the tag as group shifted left 16 bits plus
			/// element: 0x0020 &lt;&lt; 16 = 2097152, and 2097152 + 0x0105 (261) = 2097413, which
			/// is the 0020 0105 named in the summary.
			/// </summary>
			private static DicomTableItem _NumberOfTemporalPositions = null;
            /// <summary>
            /// DICOM item with tag 0020 0105, VR = 'IS', VM = '1', MaskType = 'None', Keyword = 'NumberOfTemporalPositions', Name = 'Number of Temporal Positions'
            /// </summary>
            public static DicomTableItem NumberOfTemporalPositions { get { return _NumberOfTemporalPositions ?? (_NumberOfTemporalPositions = new DicomTableItem(2097413u, "Number of Temporal Positions", "NumberOfTemporalPositions", DicomLib.VR.IS, 1, 1, 0u)); } }

			/// <summary>
			/// The tag is 0x0020 &lt;&lt; 16 plus 0x0110: 2097152 + 272 = 2097424. If you edit the
			/// summary's hex tag, recompute this decimal so the two still agree.
			/// </summary>
			private static DicomTableItem _TemporalResolution = null;
            /// <summary>
            /// DICOM item with tag 0020 0110, VR = 'DS', VM = '1', MaskType = 'None', Keyword = 'TemporalResolution', Name = 'Temporal Resolution'
            /// </summary>
            public static DicomTableItem TemporalResolution { get { return _TemporalResolution ?? (_TemporalResolution = new DicomTableItem(2097424u, "Temporal Resolution", "TemporalResolution", DicomLib.VR.DS, 1, 1, 0u)); } }

			/// <summary>
			/// The last three arguments of the constructor are the minimum value count, the maximum
			/// value count and the mask. Here VM '1' becomes 1, 1, and mask 'None' becomes 0u.
			/// </summary>
			private static DicomTableItem _SynchronizationFrameOfReferenceUID = null;
            /// <summary>
            /// DICOM item with tag 0020 0200, VR = 'UI', VM = '1', MaskType = 'None', Keyword = 'SynchronizationFrameOfReferenceUID', Name = 'Synchronization Frame of Reference UID'
            /// </summary>
            public static DicomTableItem SynchronizationFrameOfReferenceUID { get { return _SynchronizationFrameOfReferenceUID ?? (_SynchronizationFrameOfReferenceUID = new DicomTableItem(2097664u, "Synchronization Frame of Reference UID", "SynchronizationFrameOfReferenceUID", DicomLib.VR.UI, 1, 1, 0u)); } }

			/// <summary>
			/// The element part is 0x0242, so the tag is 2097152 + 578 = 2097730.
			/// </summary>
			private static DicomTableItem _SOPInstanceUIDOfConcatenationSource = null;
            /// <summary>
            /// DICOM item with tag 0020 0242, VR = 'UI', VM = '1', MaskType = 'None', Keyword = 'SOPInstanceUIDOfConcatenationSource', Name = 'SOP Instance UID of Concatenation Source'
            /// </summary>
            public static DicomTableItem SOPInstanceUIDOfConcatenationSource { get { return _SOPInstanceUIDOfConcatenationSource ?? (_SOPInstanceUIDOfConcatenationSource = new DicomTableItem(2097730u, "SOP Instance UID of Concatenation Source", "SOPInstanceUIDOfConcatenationSource", DicomLib.VR.UI, 1, 1, 0u)); } }

			/// <summary>
			/// Tags 0020 1000 through 1005 are consecutive elements, so their decimal tags run from
			/// 2101248 to 2101253 in steps of one.
			/// </summary>
			private static DicomTableItem _SeriesInStudy = null;
            /// <summary>
            /// DICOM item with tag 0020 1000, VR = 'IS', VM = '1', MaskType = 'None', Keyword = 'SeriesInStudy', Name = 'Series in Study'
            /// </summary>
            public static DicomTableItem SeriesInStudy { get { return _SeriesInStudy ?? (_SeriesInStudy = new DicomTableItem(2101248u, "Series in Study", "SeriesInStudy", DicomLib.VR.IS, 1, 1, 0u)); } }

			private static DicomTableItem _AcquisitionsInSeries = null;
            /// <summary>
            /// DICOM item with tag 0020 1001, VR = 'IS', VM = '1', MaskType = 'None', Keyword = 'AcquisitionsInSeries', Name = 'Acquisitions in Series'
            /// </summary>
            public static DicomTableItem AcquisitionsInSeries { get { return _AcquisitionsInSeries ?? (_AcquisitionsInSeries = new DicomTableItem(2101249u, "Acquisitions in Series", "AcquisitionsInSeries", DicomLib.VR.IS, 1, 1, 0u)); } }

			private static DicomTableItem _ImagesInAcquisition = null;
            /// <summary>
            /// DICOM item with tag 0020 1002, VR = 'IS', VM = '1', MaskType = 'None', Keyword = 'ImagesInAcquisition', Name = 'Images in Acquisition'
            /// </summary>
            public static DicomTableItem ImagesInAcquisition { get { return _ImagesInAcquisition ?? (_ImagesInAcquisition = new DicomTableItem(2101250u, "Images in Acquisition", "ImagesInAcquisition", DicomLib.VR.IS, 1, 1, 0u)); } }

			private static DicomTableItem _ImagesInSeries = null;
            /// <summary>
            /// DICOM item with tag 0020 1003, VR = 'IS', VM = '1', MaskType = 'None', Keyword = 'ImagesInSeries', Name = 'Images in Series'
            /// </summary>
            public static DicomTableItem ImagesInSeries { get { return _ImagesInSeries ?? (_ImagesInSeries = new DicomTableItem(2101251u, "Images in Series", "ImagesInSeries", DicomLib.VR.IS, 1, 1, 0u)); } }

			private static DicomTableItem _AcquisitionsInStudy = null;
            /// <summary>
            /// DICOM item with tag 0020 1004, VR = 'IS', VM = '1', MaskType = 'None', Keyword = 'AcquisitionsInStudy', Name = 'Acquisitions in Study'
            /// </summary>
            public static DicomTableItem AcquisitionsInStudy { get { return _AcquisitionsInStudy ?? (_AcquisitionsInStudy = new DicomTableItem(2101252u, "Acquisitions in Study", "AcquisitionsInStudy", DicomLib.VR.IS, 1, 1, 0u)); } }

			private static DicomTableItem _ImagesInStudy = null;
            /// <summary>
            /// DICOM item with tag 0020 1005, VR = 'IS', VM = '1', MaskType = 'None', Keyword = 'ImagesInStudy', Name = 'Images in Study'
            /// </summary>
            public static DicomTableItem ImagesInStudy { get { return _ImagesInStudy ?? (_ImagesInStudy = new DicomTableItem(2101253u, "Images in Study", "ImagesInStudy", DicomLib.VR.IS, 1, 1, 0u)); } }

			/// <summary>
			/// VM '1-n' is written as minimum 1 and maximum -1. Here -1 stands for no upper limit
			/// on how many values the element may hold. Any code reading the maximum must treat -1
			/// as unbounded, not as a count.
			/// </summary>
			private static DicomTableItem _Reference = null;
            /// <summary>
            /// DICOM item with tag 0020 1020, VR = 'LO', VM = '1-n', MaskType = 'None', Keyword = 'Reference', Name = 'Reference'
            /// </summary>
            public static DicomTableItem Reference { get { return _Reference ?? (_Reference = new DicomTableItem(2101280u, "Reference", "Reference", DicomLib.VR.LO, 1, -1, 0u)); } }

			private static DicomTableItem _PositionReferenceIndicator = null;
            /// <summary>
            /// DICOM item with tag 0020 1040, VR = 'LO', VM = '1', MaskType = 'None', Keyword = 'PositionReferenceIndicator', Name = 'Position Reference Indicator'
            /// </summary>
            public static DicomTableItem PositionReferenceIndicator { get { return _PositionReferenceIndicator ?? (_PositionReferenceIndicator = new DicomTableItem(2101312u, "Position Reference Indicator", "PositionReferenceIndicator", DicomLib.VR.LO, 1, 1, 0u)); } }

			private static DicomTableItem _SliceLocation = null;
            /// <summary>
            /// DICOM item with tag 0020 1041, VR = 'DS', VM = '1', MaskType = 'None', Keyword = 'SliceLocation', Name = 'Slice Location'
            /// </summary>
            public static DicomTableItem SliceLocation { get { return _SliceLocation ?? (_SliceLocation = new DicomTableItem(2101313u, "Slice Location", "SliceLocation", DicomLib.VR.DS, 1, 1, 0u)); } }

			/// <summary>
			/// This is another '1-n' entry: 1, -1 means at least one value with no upper bound. The
			/// tag is 0x1070: 2097152 + 4208 = 2101360.
			/// </summary>
			private static DicomTableItem _OtherStudyNumbers = null;
            /// <summary>
            /// DICOM item with tag 0020 1070, VR = 'IS', VM = '1-n', MaskType = 'None', Keyword = 'OtherStudyNumbers', Name = 'Other Study Numbers'
            /// </summary>
            public static DicomTableItem OtherStudyNumbers { get { return _OtherStudyNumbers ?? (_OtherStudyNumbers = new DicomTableItem(2101360u, "Other Study Numbers", "OtherStudyNumbers", DicomLib.VR.IS, 1, -1, 0u)); } }

			/// <summary>
			/// The element is 0x1200, giving 2097152 + 4608 = 2101760. The related 1202 to 1209
			/// entries that follow add 2 to 9 to that value.
			/// </summary>
			private static DicomTableItem _NumberOfPatientRelatedStudies = null;
            /// <summary>
            /// DICOM item with tag 0020 1200, VR = 'IS', VM = '1', MaskType = 'None', Keyword = 'NumberOfPatientRelatedStudies', Name = 'Number of Patient Related Studies'
            /// </summary>
            public static DicomTableItem NumberOfPatientRelatedStudies { get { return _NumberOfPatientRelatedStudies ?? (_NumberOfPatientRelatedStudies = new DicomTableItem(2101760u, "Number of Patient Related Studies", "NumberOfPatientRelatedStudies", DicomLib.VR.IS, 1, 1, 0u)); } }

			private static DicomTableItem _NumberOfPatientRelatedSeries = null;
            /// <summary>
            /// DICOM item with tag 0020 1202, VR = 'IS', VM = '1', MaskType = 'None', Keyword = 'NumberOfPatientRelatedSeries', Name = 'Number of Patient Related Series'
            /// </summary>
            public static DicomTableItem NumberOfPatientRelatedSeries { get { return _NumberOfPatientRelatedSeries ?? (_NumberOfPatientRelatedSeries = new DicomTableItem(2101762u, "Number of Patient Related Series", "NumberOfPatientRelatedSeries", DicomLib.VR.IS, 1, 1, 0u)); } }

			private static DicomTableItem _NumberOfPatientRelatedInstances = null;
            /// <summary>
            /// DICOM item with tag 0020 1204, VR = 'IS', VM = '1', MaskType = 'None', Keyword = 'NumberOfPatientRelatedInstances', Name = 'Number of Patient Related Instances'
            /// </summary>
            public static DicomTableItem NumberOfPatientRelatedInstances { get { return _NumberOfPatientRelatedInstances ?? (_NumberOfPatientRelatedInstances = new DicomTableItem(2101764u, "Number of Patient Related Instances", "NumberOfPatientRelatedInstances", DicomLib.VR.IS, 1, 1, 0u)); } }

			private static DicomTableItem _NumberOfStudyRelatedSeries = null;
            /// <summary>
            /// DICOM item with tag 0020 1206, VR = 'IS', VM = '1', MaskType = 'None', Keyword = 'NumberOfStudyRelatedSeries', Name = 'Number of Study Related Series'
            /// </summary>
            public static DicomTableItem NumberOfStudyRelatedSeries { get { return _NumberOfStudyRelatedSeries ?? (_NumberOfStudyRelatedSeries = new DicomTableItem(2101766u, "Number of Study Related Series", "NumberOfStudyRelatedSeries", DicomLib.VR.IS, 1, 1, 0u)); } }

			private static DicomTableItem _NumberOfStudyRelatedInstances = null;
            /// <summary>
            /// DICOM item with tag 0020 1208, VR = 'IS', VM = '1', MaskType = 'None', Keyword = 'NumberOfStudyRelatedInstances', Name = 'Number of Study Related Instances'
            /// </summary>
            public static DicomTableItem NumberOfStudyRelatedInstances { get { return _NumberOfStudyRelatedInstances ?? (_NumberOfStudyRelatedInstances = new DicomTableItem(2101768u, "Number of Study Related Instances", "NumberOfStudyRelatedInstances", DicomLib.VR.IS, 1, 1, 0u)); } }

			private static DicomTableItem _NumberOfSeriesRelatedInstances = null;
            /// <summary>
            /// DICOM item with tag 0020 1209, VR = 'IS', VM = '1', MaskType = 'None', Keyword = 'NumberOfSeriesRelatedInstances', Name = 'Number of Series Related Instances'
            /// </summary>
            public static DicomTableItem NumberOfSeriesRelatedInstances { get { return _NumberOfSeriesRelatedInstances ?? (_NumberOfSeriesRelatedInstances = new DicomTableItem(2101769u, "Number of Series Related Instances", "NumberOfSeriesRelatedInstances", DicomLib.VR.IS, 1, 1, 0u)); } }

			/// <summary>
			/// This is the only entry here whose mask is not 0u. It passes
			/// DicomTableItem.TagMaskEnum.RepeatingGroups, matching the summary's 'Repeating group'
			/// mask type. The tag 0x3100 gives 2097152 + 12544 = 2109696, and it is also '1-n' (1,
			/// -1).
			/// </summary>
			private static DicomTableItem _SourceImageIDs = null;
            /// <summary>
            /// DICOM item with tag 0020 3100, VR = 'CS', VM = '1-n', MaskType = 'Repeating group', Keyword = 'SourceImageIDs', Name = 'Source Image IDs'
            /// </summary>
            public static DicomTableItem SourceImageIDs { get { return _SourceImageIDs ?? (_SourceImageIDs = new DicomTableItem(2109696u, "Source Image IDs", "SourceImageIDs", DicomLib.VR.CS, 1, -1, DicomTableItem.TagMaskEnum.RepeatingGroups)); } }

			/// <summary>
			/// Elements 3401 through 3406 are consecutive, so their decimal tags run from 2110465
			/// to 2110470.
			/// </summary>
			private static DicomTableItem _ModifyingDeviceID = null;
            /// <summary>
            /// DICOM item with tag 0020 3401, VR = 'CS', VM = '1', MaskType = 'None', Keyword = 'ModifyingDeviceID', Name = 'Modifying Device ID'
            /// </summary>
            public static DicomTableItem ModifyingDeviceID { get { return _ModifyingDeviceID ?? (_ModifyingDeviceID = new DicomTableItem(2110465u, "Modifying Device ID", "ModifyingDeviceID", DicomLib.VR.CS, 1, 1, 0u)); } }

			private static DicomTableItem _ModifiedImageID = null;
            /// <summary>
            /// DICOM item with tag 0020 3402, VR = 'CS', VM = '1', MaskType = 'None', Keyword = 'ModifiedImageID', Name = 'Modified Image ID'
            /// </summary>
            public static DicomTableItem ModifiedImageID { get { return _ModifiedImageID ?? (_ModifiedImageID = new DicomTableItem(2110466u, "Modified Image ID", "ModifiedImageID", DicomLib.VR.CS, 1, 1, 0u)); } }

			private static DicomTableItem _ModifiedImageDate = null;
            /// <summary>
            /// DICOM item with tag 0020 3403, VR = 'DA', VM = '1', MaskType = 'None', Keyword = 'ModifiedImageDate', Name = 'Modified Image Date'
            /// </summary>
            public static DicomTableItem ModifiedImageDate { get { return _ModifiedImageDate ?? (_ModifiedImageDate = new DicomTableItem(2110467u, "Modified Image Date", "ModifiedImageDate", DicomLib.VR.DA, 1, 1, 0u)); } }

			private static DicomTableItem _ModifyingDeviceManufacturer = null;
            /// <summary>
            /// DICOM item with tag 0020 3404, VR = 'LO', VM = '1', MaskType = 'None', Keyword = 'ModifyingDeviceManufacturer', Name = 'Modifying Device Manufacturer'
            /// </summary>
            public static DicomTableItem ModifyingDeviceManufacturer { get { return _ModifyingDeviceManufacturer ?? (_ModifyingDeviceManufacturer = new DicomTableItem(2110468u, "Modifying Device Manufacturer", "ModifyingDeviceManufacturer", DicomLib.VR.LO, 1, 1, 0u)); } }

			private static DicomTableItem _ModifiedImageTime = null;
            /// <summary>
            /// DICOM item with tag 0020 3405, VR = 'TM', VM = '1', MaskType = 'None', Keyword = 'ModifiedImageTime', Name = 'Modified Image Time'
            /// </summary>
            public static DicomTableItem ModifiedImageTime { get { return _ModifiedImageTime ?? (_ModifiedImageTime = new DicomTableItem(2110469u, "Modified Image Time", "ModifiedImageTime", DicomLib.VR.TM, 1, 1, 0u)); } }

			private static DicomTableItem _ModifiedImageDescription = null;
            /// <summary>
            /// DICOM item with tag 0020 3406, VR = 'LO', VM = '1', MaskType = 'None', Keyword = 'ModifiedImageDescription', Name = 'Modified Image Description'
            /// </summary>
            public static DicomTableItem ModifiedImageDescription { get { return _ModifiedImageDescription ?? (_ModifiedImageDescription = new DicomTableItem(2110470u, "Modified Image Description", "ModifiedImageDescription", DicomLib.VR.LO, 1, 1, 0u)); } }

			/// <summary>
			/// The tag is 0x4000: 2097152 + 16384 = 2113536.
			/// </summary>
			private static DicomTableItem _ImageComments = null;
            /// <summary>
            /// DICOM item with tag 0020 4000, VR = 'LT', VM = '1', MaskType = 'None', Keyword = 'ImageComments', Name = 'Image Comments'
            /// </summary>
            public static DicomTableItem ImageComments { get { return _ImageComments ?? (_ImageComments = new DicomTableItem(2113536u, "Image Comments", "ImageComments", DicomLib.VR.LT, 1, 1, 0u)); } }

			/// <summary>
			/// The VR is AT with VM '1-n', so this entry has a minimum of 1 and an unbounded
			/// maximum of -1. The tag is 0x5000: 2097152 + 20480 = 2117632.
			/// </summary>
			private static DicomTableItem _OriginalImageIdentification = null;
            /// <summary>
            /// DICOM item with tag 0020 5000, VR = 'AT', VM = '1-n', MaskType = 'None', Keyword = 'OriginalImageIdentification', Name = 'Original Image Identification'
            /// </summary>
            public static DicomTableItem OriginalImageIdentification { get { return _OriginalImageIdentification ?? (_OriginalImageIdentification = new DicomTableItem(2117632u, "Original Image Identification", "OriginalImageIdentification", DicomLib.VR.AT, 1, -1, 0u)); } }

			/// <summary>
			/// VM '1-n' again: 1, -1. The element is 0x5002, giving 2117634.
			/// </summary>
			private static DicomTableItem _OriginalImageIdentificationNomenclature = null;
            /// <summary>
            /// DICOM item with tag 0020 5002, VR = 'LO', VM = '1-n', MaskType = 'None', Keyword = 'OriginalImageIdentificationNomenclature', Name = 'Original Image Identification Nomenclature'
            /// </summary>
            public static DicomTableItem OriginalImageIdentificationNomenclature { get { return _OriginalImageIdentificationNomenclature ?? (_OriginalImageIdentificationNomenclature = new DicomTableItem(2117634u, "Original Image Identification Nomenclature", "OriginalImageIdentificationNomenclature", DicomLib.VR.LO, 1, -1, 0u)); } }

			/// <summary>
			/// The element is 0x9056, which is 36950 in decimal, so the tag is 2097152 + 36950 =
			/// 2134102. The entries from here on use elements in the 0x9000 range.
			/// </summary>
			private static DicomTableItem _StackID = null;
            /// <summary>
            /// DICOM item with tag 0020 9056, VR = 'SH', VM = '1', MaskType = 'None', Keyword = 'StackID', Name = 'Stack ID'
            /// </summary>
            public static DicomTableItem StackID { get { return _StackID ?? (_StackID = new DicomTableItem(2134102u, "Stack ID", "StackID", DicomLib.VR.SH, 1, 1, 0u)); } }

			private static DicomTableItem _InStackPositionNumber = null;
            /// <summary>
            /// DICOM item with tag 0020 9057, VR = 'UL', VM = '1', MaskType = 'None', Keyword = 'InStackPositionNumber', Name = 'In-Stack Position Number'
            /// </summary>
            public static DicomTableItem InStackPositionNumber { get { return _InStackPositionNumber ?? (_InStackPositionNumber = new DicomTableItem(2134103u, "In-Stack Position Number", "InStackPositionNumber", DicomLib.VR.UL, 1, 1, 0u)); } }

			/// <summary>
			/// SQ entries carry VM '1' as 1, 1, the same as single-valued elements. The tag is
			/// 0x9071: 2097152 + 36977 = 2134129.
			/// </summary>
			private static DicomTableItem _FrameAnatomySequence = null;
            /// <summary>
            /// DICOM item with tag 0020 9071, VR = 'SQ', VM = '1', MaskType = 'None', Keyword = 'FrameAnatomySequence', Name = 'Frame Anatomy Sequence'
            /// </summary>
            public static DicomTableItem FrameAnatomySequence { get { return _FrameAnatomySequence ?? (_FrameAnatomySequence = new DicomTableItem(2134129u, "Frame Anatomy Sequence", "FrameAnatomySequence", DicomLib.VR.SQ, 1, 1, 0u)); } }

			private static DicomTableItem _FrameLaterality = null;
            /// <summary>
            /// DICOM item with tag 0020 9072, VR = 'CS', VM = '1', MaskType = 'None', Keyword = 'FrameLaterality', Name = 'Frame Laterality'
            /// </summary>
            public static DicomTableItem FrameLaterality { get { return _FrameLaterality ?? (_FrameLaterality = new DicomTableItem(2134130u, "Frame Laterality", "FrameLaterality", DicomLib.VR.CS, 1, 1, 0u)); } }

			/// <summary>
			/// The element is 0x9111 (37137), giving 2134289.
			/// </summary>
			private static DicomTableItem _FrameContentSequence = null;
            /// <summary>
            /// DICOM item with tag 0020 9111, VR = 'SQ', VM = '1', MaskType = 'None', Keyword = 'FrameContentSequence', Name = 'Frame Content Sequence'
            /// </summary>
            public static DicomTableItem FrameContentSequence { get { return _FrameContentSequence ?? (_FrameContentSequence = new DicomTableItem(2134289u, "Frame Content Sequence", "FrameContentSequence", DicomLib.VR.SQ, 1, 1, 0u)); } }

			private static DicomTableItem _PlanePositionSequence = null;
            /// <summary>
            /// DICOM item with tag 0020 9113, VR = 'SQ', VM = '1', MaskType = 'None', Keyword = 'PlanePositionSequence', Name = 'Plane Position Sequence'
            /// </summary>
            public static DicomTableItem PlanePositionSequence { get { return _PlanePositionSequence ?? (_PlanePositionSequence = new DicomTableItem(2134291u, "Plane Position Sequence", "PlanePositionSequence", DicomLib.VR.SQ, 1, 1, 0u)); } }

			private static DicomTableItem _PlaneOrientationSequence = null;
            /// <summary>
            /// DICOM item with tag 0020 9116, VR = 'SQ', VM = '1', MaskType = 'None', Keyword = 'PlaneOrientationSequence', Name = 'Plane Orientation Sequence'
            /// </summary>
            public static DicomTableItem PlaneOrientationSequence { get { return _PlaneOrientationSequence ?? (_PlaneOrientationSequence = new DicomTableItem(2134294u, "Plane Orientation Sequence", "PlaneOrientationSequence", DicomLib.VR.SQ, 1, 1, 0u)); } }

			/// <summary>
			/// The element is 0x9128 (37160), giving 2134312.
			/// </summary>
			private static DicomTableItem _TemporalPositionIndex = null;
            /// <summary>
            /// DICOM item with tag 0020 9128, VR = 'UL', VM = '1', MaskType = 'None', Keyword = 'TemporalPositionIndex', Name = 'Temporal Position Index'
            /// </summary>
            public static DicomTableItem TemporalPositionIndex { get { return _TemporalPositionIndex ?? (_TemporalPositionIndex = new DicomTableItem(2134312u, "Temporal Position Index", "TemporalPositionIndex", DicomLib.VR.UL, 1, 1, 0u)); } }

			private static DicomTableItem _NominalCardiacTriggerDelayTime = null;
            /// <summary>
            /// DICOM item with tag 0020 9153, VR = 'FD', VM = '1', MaskType = 'None', Keyword = 'NominalCardiacTriggerDelayTime', Name = 'Nominal Cardiac Trigger Delay Time'
            /// </summary>
            public static DicomTableItem NominalCardiacTriggerDelayTime { get { return _NominalCardiacTriggerDelayTime ?? (_NominalCardiacTriggerDelayTime = new DicomTableItem(2134355u, "Nominal Cardiac Trigger Delay Time", "NominalCardiacTriggerDelayTime", DicomLib.VR.FD, 1, 1, 0u)); } }

			private static DicomTableItem _NominalCardiacTriggerTimePriorToRPeak = null;
            /// <summary>
            /// DICOM item with tag 0020 9154, VR = 'FL', VM = '1', MaskType = 'None', Keyword = 'NominalCardiacTriggerTimePriorToRPeak', Name = 'Nominal Cardiac Trigger Time Prior To R-Peak'
            /// </summary>
            public static DicomTableItem NominalCardiacTriggerTimePriorToRPeak { get { return _NominalCardiacTriggerTimePriorToRPeak ?? (_NominalCardiacTriggerTimePriorToRPeak = new DicomTableItem(2134356u, "Nominal Cardiac Trigger Time Prior To R-Peak", "NominalCardiacTriggerTimePriorToRPeak", DicomLib.VR.FL, 1, 1, 0u)); } }

			private static DicomTableItem _ActualCardiacTriggerTimePriorToRPeak = null;
            /// <summary>
            /// DICOM item with tag 0020 9155, VR = 'FL', VM = '1', MaskType = 'None', Keyword = 'ActualCardiacTriggerTimePriorToRPeak', Name = 'Actual Cardiac Trigger Time Prior To R-Peak'
            /// </summary>
            public static DicomTableItem ActualCardiacTriggerTimePriorToRPeak { get { return _ActualCardiacTriggerTimePriorToRPeak ?? (_ActualCardiacTriggerTimePriorToRPeak = new DicomTableItem(2134357u, "Actual Cardiac Trigger Time Prior To R-Peak", "ActualCardiacTriggerTimePriorToRPeak", DicomLib.VR.FL, 1, 1, 0u)); } }

			private static DicomTableItem _FrameAcquisitionNumber = null;
            /// <summary>
            /// DICOM item with tag 0020 9156, VR = 'US', VM = '1', MaskType = 'None', Keyword = 'FrameAcquisitionNumber', Name = 'Frame Acquisition Number'
            /// </summary>
            public static DicomTableItem FrameAcquisitionNumber { get { return _FrameAcquisitionNumber ?? (_FrameAcquisitionNumber = new DicomTableItem(2134358u, "Frame Acquisition Number", "FrameAcquisitionNumber", DicomLib.VR.US, 1, 1, 0u)); } }

			/// <summary>
			/// This '1-n' entry with UL VR is written as 1, -1. The tag is 0x9157: 2097152 + 37207
			/// = 2134359.
			/// </summary>
			private static DicomTableItem _DimensionIndexValues = null;
            /// <summary>
            /// DICOM item with tag 0020 9157, VR = 'UL', VM = '1-n', MaskType = 'None', Keyword = 'DimensionIndexValues', Name = 'Dimension Index Values'
            /// </summary>
            public static DicomTableItem DimensionIndexValues { get { return _DimensionIndexValues ?? (_DimensionIndexValues = new DicomTableItem(2134359u, "Dimension Index Values", "DimensionIndexValues", DicomLib.VR.UL, 1, -1, 0u)); } }

			private static DicomTableItem _FrameComments = null;
            /// <summary>
            /// DICOM item with tag 0020 9158, VR = 'LT', VM = '1', MaskType = 'None', Keyword = 'FrameComments', Name = 'Frame Comments'
            /// </summary>
            public static DicomTableItem FrameComments { get { return _FrameComments ?? (_FrameComments = new DicomTableItem(2134360u, "Frame Comments", "FrameComments", DicomLib.VR.LT, 1, 1, 0u)); } }

			/// <summary>
			/// Hex 9161 follows 9158 directly in decimal, because 0x9159 to 0x9160 are skipped:
			/// 2134360 becomes 2134369. Tags should be derived from the hex, not by counting on
			/// from the previous entry.
			/// </summary>
			private static DicomTableItem _ConcatenationUID = null;
            /// <summary>
            /// DICOM item with tag 0020 9161, VR = 'UI', VM = '1', MaskType = 'None', Keyword = 'ConcatenationUID', Name = 'Concatenation UID'
            /// </summary>
            public static DicomTableItem ConcatenationUID { get { return _ConcatenationUID ?? (_ConcatenationUID = new DicomTableItem(2134369u, "Concatenation UID", "ConcatenationUID", DicomLib.VR.UI, 1, 1, 0u)); } }

			private static DicomTableItem _InConcatenationNumber = null;
            /// <summary>
            /// DICOM item with tag 0020 9162, VR = 'US', VM = '1', MaskType = 'None', Keyword = 'InConcatenationNumber', Name = 'In-concatenation Number'
            /// </summary>
            public static DicomTableItem InConcatenationNumber { get { return _InConcatenationNumber ?? (_InConcatenationNumber = new DicomTableItem(2134370u, "In-concatenation Number", "InConcatenationNumber", DicomLib.VR.US, 1, 1, 0u)); } }

			private static DicomTableItem _InConcatenationTotalNumber = null;
            /// <summary>
            /// DICOM item with tag 0020 9163, VR = 'US', VM = '1', MaskType = 'None', Keyword = 'InConcatenationTotalNumber', Name = 'In-concatenation Total Number'
            /// </summary>
            public static DicomTableItem InConcatenationTotalNumber { get { return _InConcatenationTotalNumber ?? (_InConcatenationTotalNumber = new DicomTableItem(2134371u, "In-concatenation Total Number", "InConcatenationTotalNumber", DicomLib.VR.US, 1, 1, 0u)); } }

			private static DicomTableItem _DimensionOrganizationUID = null;
            /// <summary>
            /// DICOM item with tag 0020 9164, VR = 'UI', VM = '1', MaskType = 'None', Keyword = 'DimensionOrganizationUID', Name = 'Dimension Organization UID'
            /// </summary>
            public static DicomTableItem DimensionOrganizationUID { get { return _DimensionOrganizationUID ?? (_DimensionOrganizationUID = new DicomTableItem(2134372u, "Dimension Organization UID", "DimensionOrganizationUID", DicomLib.VR.UI, 1, 1, 0u)); } }

			/// <summary>
			/// The element is 0x9165, giving 2134373. The next entry, 9167, gives 2134375, since
			/// 9166 is not in this table.
			/// </summary>
			private static DicomTableItem _DimensionIndexPointer = null;
            /// <summary>
            /// DICOM item with tag 0020 9165, VR = 'AT', VM = '1', MaskType = 'None', Keyword = 'DimensionIndexPointer', Name = 'Dimension Index Pointer'
            /// </summary>
            public static DicomTableItem DimensionIndexPointer { get { return _DimensionIndexPointer ?? (_DimensionIndexPointer = new DicomTableItem(2134373u, "Dimension Index Pointer", "DimensionIndexPointer", DicomLib.VR.AT, 1, 1, 0u)); } }

			private static DicomTableItem _FunctionalGroupPointer = null;
            /// <summary>
            /// DICOM item with tag 0020 9167, VR = 'AT', VM = '1', MaskType = 'None', Keyword = 'FunctionalGroupPointer', Name = 'Functional Group Pointer'
            /// </summary>
            public static DicomTableItem FunctionalGroupPointer { get { return _FunctionalGroupPointer ?? (_FunctionalGroupPointer = new DicomTableItem(2134375u, "Functional Group Pointer", "FunctionalGroupPointer", DicomLib.VR.AT, 1, 1, 0u)); } }

			/// <summary>
			/// The element is 0x9170 (37232), giving 2134384.
			/// </summary>
			private static DicomTableItem _UnassignedSharedConvertedAttributesSequence = null;
            /// <summary>
            /// DICOM item with tag 0020 9170, VR = 'SQ', VM = '1', MaskType = 'None', Keyword = 'UnassignedSharedConvertedAttributesSequence', Name = 'Unassigned Shared Converted Attributes Sequence'
            /// </summary>
            public static DicomTableItem UnassignedSharedConvertedAttributesSequence { get { return _UnassignedSharedConvertedAttributesSequence ?? (_UnassignedSharedConvertedAttributesSequence = new DicomTableItem(2134384u, "Unassigned Shared Converted Attributes Sequence", "UnassignedSharedConvertedAttributesSequence", DicomLib.VR.SQ, 1, 1, 0u)); } }

			private static DicomTableItem _UnassignedPerFrameConvertedAttributesSequence = null;
            /// <summary>
            /// DICOM item with tag 0020 9171, VR = 'SQ', VM = '1', MaskType = 'None', Keyword = 'UnassignedPerFrameConvertedAttributesSequence', Name = 'Unassigned Per-Frame Converted Attributes Sequence'
            /// </summary>
            public static DicomTableItem UnassignedPerFrameConvertedAttributesSequence { get { return _UnassignedPerFrameConvertedAttributesSequence ?? (_UnassignedPerFrameConvertedAttributesSequence = new DicomTableItem(2134385u, "Unassigned Per-Frame Converted Attributes Sequence", "UnassignedPerFrameConvertedAttributesSequence", DicomLib.VR.SQ, 1, 1, 0u)); } }

			private static DicomTableItem _ConversionSourceAttributesSequence = null;
            /// <summary>
            /// DICOM item with tag 0020 9172, VR = 'SQ', VM = '1', MaskType = 'None', Keyword = 'ConversionSourceAttributesSequence', Name = 'Conversion Source Attributes Sequence'
            /// </summary>
            public static DicomTableItem ConversionSourceAttributesSequence { get { return _ConversionSourceAttributesSequence ?? (_ConversionSourceAttributesSequence = new DicomTableItem(2134386u, "Conversion Source Attributes Sequence", "ConversionSourceAttributesSequence", DicomLib.VR.SQ, 1, 1, 0u)); } }

			/// <summary>
			/// The element is 0x9213 (37395), giving 2134547.
			/// </summary>
			private static DicomTableItem _DimensionIndexPrivateCreator = null;
            /// <summary>
            /// DICOM item with tag 0020 9213, VR = 'LO', VM = '1', MaskType = 'None', Keyword = 'DimensionIndexPrivateCreator', Name = 'Dimension Index Private Creator'
            /// </summary>
            public static DicomTableItem DimensionIndexPrivateCreator { get { return _DimensionIndexPrivateCreator ?? (_DimensionIndexPrivateCreator = new DicomTableItem(2134547u, "Dimension Index Private Creator", "DimensionIndexPrivateCreator", DicomLib.VR.LO, 1, 1, 0u)); } }

			private static DicomTableItem _DimensionOrganizationSequence = null;
            /// <summary>
            /// DICOM item with tag 0020 9221, VR = 'SQ', VM = '1', MaskType = 'None', Keyword = 'DimensionOrganizationSequence', Name = 'Dimension Organization Sequence'
            /// </summary>
            public static DicomTableItem DimensionOrganizationSequence { get { return _DimensionOrganizationSequence ?? (_DimensionOrganizationSequence = new DicomTableItem(2134561u, "Dimension Organization Sequence", "DimensionOrganizationSequence", DicomLib.VR.SQ, 1, 1, 0u)); } }

			private static DicomTableItem _DimensionIndexSequence = null;
            /// <summary>
            /// DICOM item with tag 0020 9222, VR = 'SQ', VM = '1', MaskType = 'None', Keyword = 'DimensionIndexSequence', Name = 'Dimension Index Sequence'
            /// </summary>
            public static DicomTableItem DimensionIndexSequence { get { return _DimensionIndexSequence ?? (_DimensionIndexSequence = new DicomTableItem(2134562u, "Dimension Index Sequence", "DimensionIndexSequence", DicomLib.VR.SQ, 1, 1, 0u)); } }

			/// <summary>
			/// The element is 0x9228 (37416), giving 2134568.
			/// </summary>
			private static DicomTableItem _ConcatenationFrameOffsetNumber = null;
            /// <summary>
            /// DICOM item with tag 0020 9228, VR = 'UL', VM = '1', MaskType = 'None', Keyword = 'ConcatenationFrameOffsetNumber', Name = 'Concatenation Frame Offset Number'
            /// </summary>
            public static DicomTableItem ConcatenationFrameOffsetNumber { get { return _ConcatenationFrameOffsetNumber ?? (_ConcatenationFrameOffsetNumber = new DicomTableItem(2134568u, "Concatenation Frame Offset Number", "ConcatenationFrameOffsetNumber", DicomLib.VR.UL, 1, 1, 0u)); } }

			private static DicomTableItem _FunctionalGroupPrivateCreator = null;
            /// <summary>
            /// DICOM item with tag 0020 9238, VR = 'LO', VM = '1', MaskType = 'None', Keyword = 'FunctionalGroupPrivateCreator', Name = 'Functional Group Private Creator'
            /// </summary>
            public static DicomTableItem FunctionalGroupPrivateCreator { get { return _FunctionalGroupPrivateCreator ?? (_FunctionalGroupPrivateCreator = new DicomTableItem(2134584u, "Functional Group Private Creator", "FunctionalGroupPrivateCreator", DicomLib.VR.LO, 1, 1, 0u)); } }

			/// <summary>
			/// The element is 0x9241 (37441), giving 2134593.
			/// </summary>
			private static DicomTableItem _NominalPercentageOfCardiacPhase = null;
            /// <summary>
            /// DICOM item with tag 0020 9241, VR = 'FL', VM = '1', MaskType = 'None', Keyword = 'NominalPercentageOfCardiacPhase', Name = 'Nominal Percentage of Cardiac Phase'
            /// </summary>
            public static DicomTableItem NominalPercentageOfCardiacPhase { get { return _NominalPercentageOfCardiacPhase ?? (_NominalPercentageOfCardiacPhase = new DicomTableItem(2134593u, "Nominal Percentage of Cardiac Phase", "NominalPercentageOfCardiacPhase", DicomLib.VR.FL, 1, 1, 0u)); } }

			private static DicomTableItem _NominalPercentageOfRespiratoryPhase = null;
            /// <summary>
            /// DICOM item with tag 0020 9245, VR = 'FL', VM = '1', MaskType = 'None', Keyword = 'NominalPercentageOfRespiratoryPhase', Name = 'Nominal Percentage of Respiratory Phase'
            /// </summary>
            public static DicomTableItem NominalPercentageOfRespiratoryPhase { get { return _NominalPercentageOfRespiratoryPhase ?? (_NominalPercentageOfRespiratoryPhase = new DicomTableItem(2134597u, "Nominal Percentage of Respiratory Phase", "NominalPercentageOfRespiratoryPhase", DicomLib.VR.FL, 1, 1, 0u)); } }

			private static DicomTableItem _StartingRespiratoryAmplitude = null;
            /// <summary>
            /// DICOM item with tag 0020 9246, VR = 'FL', VM = '1', MaskType = 'None', Keyword = 'StartingRespiratoryAmplitude', Name = 'Starting Respiratory Amplitude'
            /// </summary>
            public static DicomTableItem StartingRespiratoryAmplitude { get { return _StartingRespiratoryAmplitude ?? (_StartingRespiratoryAmplitude = new DicomTableItem(2134598u, "Starting Respiratory Amplitude", "StartingRespiratoryAmplitude", DicomLib.VR.FL, 1, 1, 0u)); } }

			private static DicomTableItem _StartingRespiratoryPhase = null;
            /// <summary>
            /// DICOM item with tag 0020 9247, VR = 'CS', VM = '1', MaskType = 'None', Keyword = 'StartingRespiratoryPhase', Name = 'Starting Respiratory Phase'
            /// </summary>
            public static DicomTableItem StartingRespiratoryPhase { get { return _StartingRespiratoryPhase ?? (_StartingRespiratoryPhase = new DicomTableItem(2134599u, "Starting Respiratory Phase", "StartingRespiratoryPhase", DicomLib.VR.CS, 1, 1, 0u)); } }

			private static DicomTableItem _EndingRespiratoryAmplitude = null;
            /// <summary>
            /// DICOM item with tag 0020 9248, VR = 'FL', VM = '1', MaskType = 'None', Keyword = 'EndingRespiratoryAmplitude', Name = 'Ending Respiratory Amplitude'
            /// </summary>
            public static DicomTableItem EndingRespiratoryAmplitude { get { return _EndingRespiratoryAmplitude ?? (_EndingRespiratoryAmplitude = new DicomTableItem(2134600u, "Ending Respiratory Amplitude", "EndingRespiratoryAmplitude", DicomLib.VR.FL, 1, 1, 0u)); } }

			private static DicomTableItem _EndingRespiratoryPhase = null;
            /// <summary>
            /// DICOM item with tag 0020 9249, VR = 'CS', VM = '1', MaskType = 'None', Keyword = 'EndingRespiratoryPhase', Name = 'Ending Respiratory Phase'
            /// </summary>
            public static DicomTableItem EndingRespiratoryPhase { get { return _EndingRespiratoryPhase ?? (_EndingRespiratoryPhase = new DicomTableItem(2134601u, "Ending Respiratory Phase", "EndingRespiratoryPhase", DicomLib.VR.CS, 1, 1, 0u)); } }

			/// <summary>
			/// The element is 0x9250 (37456), giving 2134608. The jump from 9249 (2134601) is 7,
			/// because hex digits A to F are skipped in the hex labels.
			/// </summary>
			private static DicomTableItem _RespiratoryTriggerType = null;
            /// <summary>
            /// DICOM item with tag 0020 9250, VR = 'CS', VM = '1', MaskType = 'None', Keyword = 'RespiratoryTriggerType', Name = 'Respiratory Trigger Type'
            /// </summary>
            public static DicomTableItem RespiratoryTriggerType { get { return _RespiratoryTriggerType ?? (_RespiratoryTriggerType = new DicomTableItem(2134608u, "Respiratory Trigger Type", "RespiratoryTriggerType", DicomLib.VR.CS, 1, 1, 0u)); } }

			private static DicomTableItem _RRIntervalTimeNominal = null;
            /// <summary>
            /// DICOM item with tag 0020 9251, VR = 'FD', VM = '1', MaskType = 'None', Keyword = 'RRIntervalTimeNominal', Name = 'R-R Interval Time Nominal'
            /// </summary>
            public static DicomTableItem RRIntervalTimeNominal { get { return _RRIntervalTimeNominal ?? (_RRIntervalTimeNominal = new DicomTableItem(2134609u, "R-R Interval Time Nominal", "RRIntervalTimeNominal", DicomLib.VR.FD, 1, 1, 0u)); } }

			private static DicomTableItem _ActualCardiacTriggerDelayTime = null;
            /// <summary>
            /// DICOM item with tag 0020 9252, VR = 'FD', VM = '1', MaskType = 'None', Keyword = 'ActualCardiacTriggerDelayTime', Name = 'Actual Cardiac Trigger Delay Time'
            /// </summary>
            public static DicomTableItem ActualCardiacTriggerDelayTime { get { return _ActualCardiacTriggerDelayTime ?? (_ActualCardiacTriggerDelayTime = new DicomTableItem(2134610u, "Actual Cardiac Trigger Delay Time", "ActualCardiacTriggerDelayTime", DicomLib.VR.FD, 1, 1, 0u)); } }

			private static DicomTableItem _RespiratorySynchronizationSequence = null;
            /// <summary>
            /// DICOM item with tag 0020 9253, VR = 'SQ', VM = '1', MaskType = 'None', Keyword = 'RespiratorySynchronizationSequence', Name = 'Respiratory Synchronization Sequence'
            /// </summary>
            public static DicomTableItem RespiratorySynchronizationSequence { get { return _RespiratorySynchronizationSequence ?? (_RespiratorySynchronizationSequence = new DicomTableItem(2134611u, "Respiratory Synchronization Sequence", "RespiratorySynchronizationSequence", DicomLib.VR.SQ, 1, 1, 0u)); } }

			private static DicomTableItem _RespiratoryIntervalTime = null;
            /// <summary>
            /// DICOM item with tag 0020 9254, VR = 'FD', VM = '1', MaskType = 'None', Keyword = 'RespiratoryIntervalTime', Name = 'Respiratory Interval Time'
            /// </summary>
            public static DicomTableItem RespiratoryIntervalTime { get { return _RespiratoryIntervalTime ?? (_RespiratoryIntervalTime = new DicomTableItem(2134612u, "Respiratory Interval Time", "RespiratoryIntervalTime", DicomLib.VR.FD, 1, 1, 0u)); } }

			private static DicomTableItem _NominalRespiratoryTriggerDelayTime = null;
            /// <summary>
            /// DICOM item with tag 0020 9255, VR = 'FD', VM = '1', MaskType = 'None', Keyword = 'NominalRespiratoryTriggerDelayTime', Name = 'Nominal Respiratory Trigger Delay Time'
            /// </summary>
            public static DicomTableItem NominalRespiratoryTriggerDelayTime { get { return _NominalRespiratoryTriggerDelayTime ?? (_NominalRespiratoryTriggerDelayTime = new DicomTableItem(2134613u, "Nominal Respiratory Trigger Delay Time", "NominalRespiratoryTriggerDelayTime", DicomLib.VR.FD, 1, 1, 0u)); } }

			private static DicomTableItem _RespiratoryTriggerDelayThreshold = null;
            /// <summary>
            /// DICOM item with tag 0020 9256, VR = 'FD', VM = '1', MaskType = 'None', Keyword = 'RespiratoryTriggerDelayThreshold', Name = 'Respiratory Trigger Delay Threshold'
            /// </summary>
            public static DicomTableItem RespiratoryTriggerDelayThreshold { get { return _RespiratoryTriggerDelayThreshold ?? (_RespiratoryTriggerDelayThreshold = new DicomTableItem(2134614u, "Respiratory Trigger Delay Threshold", "RespiratoryTriggerDelayThreshold", DicomLib.VR.FD, 1, 1, 0u)); } }

			private static DicomTableItem _ActualRespiratoryTriggerDelayTime = null;
            /// <summary>
            /// DICOM item with tag 0020 9257, VR = 'FD', VM = '1', MaskType = 'None', Keyword = 'ActualRespiratoryTriggerDelayTime', Name = 'Actual Respiratory Trigger Delay Time'
            /// </summary>
            public static DicomTableItem ActualRespiratoryTriggerDelayTime { get { return _ActualRespiratoryTriggerDelayTime ?? (_ActualRespiratoryTriggerDelayTime = new DicomTableItem(2134615u, "Actual Respiratory Trigger Delay Time", "ActualRespiratoryTriggerDelayTime", DicomLib.VR.FD, 1, 1, 0u)); } }

			/// <summary>
			/// A fixed VM of '3' is written as a minimum and maximum of 3, 3, so exactly three
			/// values are expected. The tag is 0x9301 (37633): 2097152 + 37633 = 2134785.
			/// </summary>
			private static DicomTableItem _ImagePositionVolume = null;
            /// <summary>
            /// DICOM item with tag 0020 9301, VR = 'FD', VM = '3', MaskType = 'None', Keyword = 'ImagePositionVolume', Name = 'Image Position (Volume)'
            /// </summary>
            public static DicomTableItem ImagePositionVolume { get { return _ImagePositionVolume ?? (_ImagePositionVolume = new DicomTableItem(2134785u, "Image Position (Volume)", "ImagePositionVolume", DicomLib.VR.FD, 3, 3, 0u)); } }

			/// <summary>
			/// A fixed VM of '6' becomes 6, 6. The element is 0x9302, giving 2134786.
			/// </summary>
			private static DicomTableItem _ImageOrientationVolume = null;
            /// <summary>
            /// DICOM item with tag 0020 9302, VR = 'FD', VM = '6', MaskType = 'None', Keyword = 'ImageOrientationVolume', Name = 'Image Orientation (Volume)'
            /// </summary>
            public static DicomTableItem ImageOrientationVolume { get { return _ImageOrientationVolume ?? (_ImageOrientationVolume = new DicomTableItem(2134786u, "Image Orientation (Volume)", "ImageOrientationVolume", DicomLib.VR.FD, 6, 6, 0u)); } }

			private static DicomTableItem _UltrasoundAcquisitionGeometry = null;
            /// <summary>
            /// DICOM item with tag 0020 9307, VR = 'CS', VM = '1', MaskType = 'None', Keyword = 'UltrasoundAcquisitionGeometry', Name = 'Ultrasound Acquisition Geometry'
            /// </summary>
            public static DicomTableItem UltrasoundAcquisitionGeometry { get { return _UltrasoundAcquisitionGeometry ?? (_UltrasoundAcquisitionGeometry = new DicomTableItem(2134791u, "Ultrasound Acquisition Geometry", "UltrasoundAcquisitionGeometry", DicomLib.VR.CS, 1, 1, 0u)); } }

			/// <summary>
			/// A fixed VM of '3' becomes 3, 3. The element is 0x9308, giving 2134792.
			/// </summary>
			private static DicomTableItem _ApexPosition = null;
            /// <summary>
            /// DICOM item with tag 0020 9308, VR = 'FD', VM = '3', MaskType = 'None', Keyword = 'ApexPosition', Name = 'Apex Position'
            /// </summary>
            public static DicomTableItem ApexPosition { get { return _ApexPosition ?? (_ApexPosition = new DicomTableItem(2134792u, "Apex Position", "ApexPosition", DicomLib.VR.FD, 3, 3, 0u)); } }

			/// <summary>
			/// A fixed VM of '16' becomes 16, 16. The element is 0x9309, giving 2134793.
			/// </summary>
			private static DicomTableItem _VolumeToTransducerMappingMatrix = null;
            /// <summary>
            /// DICOM item with tag 0020 9309, VR = 'FD', VM = '16', MaskType = 'None', Keyword = 'VolumeToTransducerMappingMatrix', Name = 'Volume to Transducer Mapping Matrix'
            /// </summary>
            public static DicomTableItem VolumeToTransducerMappingMatrix { get { return _VolumeToTransducerMappingMatrix ?? (_VolumeToTransducerMappingMatrix = new DicomTableItem(2134793u, "Volume to Transducer Mapping Matrix", "VolumeToTransducerMappingMatrix", DicomLib.VR.FD, 16, 16, 0u)); } }

			/// <summary>
			/// Hex letter elements start here. 0x930A is 37642, so the tag is 2134794. This entry
			/// is also fixed at 16, 16.
			/// </summary>
			private static DicomTableItem _VolumeToTableMappingMatrix = null;
            /// <summary>
            /// DICOM item with tag 0020 930A, VR = 'FD', VM = '16', MaskType = 'None', Keyword = 'VolumeToTableMappingMatrix', Name = 'Volume to Table Mapping Matrix'
            /// </summary>
            public static DicomTableItem VolumeToTableMappingMatrix { get { return _VolumeToTableMappingMatrix ?? (_VolumeToTableMappingMatrix = new DicomTableItem(2134794u, "Volume to Table Mapping Matrix", "VolumeToTableMappingMatrix", DicomLib.VR.FD, 16, 16, 0u)); } }

			/// <summary>
			/// 0x930B is 37643, giving 2134795.
			/// </summary>
			private static DicomTableItem _VolumeToTransducerRelationship = null;
            /// <summary>
            /// DICOM item with tag 0020 930B, VR = 'CS', VM = '1', MaskType = 'None', Keyword = 'VolumeToTransducerRelationship', Name = 'Volume to Transducer Relationship'
            /// </summary>
            public static DicomTableItem VolumeToTransducerRelationship { get { return _VolumeToTransducerRelationship ?? (_VolumeToTransducerRelationship = new DicomTableItem(2134795u, "Volume to Transducer Relationship", "VolumeToTransducerRelationship", DicomLib.VR.CS, 1, 1, 0u)); } }

			/// <summary>
			/// 0x930C is 37644, giving 2134796.
			/// </summary>
			private static DicomTableItem _PatientFrameOfReferenceSource = null;
            /// <summary>
            /// DICOM item with tag 0020 930C, VR = 'CS', VM = '1', MaskType = 'None', Keyword = 'PatientFrameOfReferenceSource', Name = 'Patient Frame of Reference Source'
            /// </summary>
            public static DicomTableItem PatientFrameOfReferenceSource { get { return _PatientFrameOfReferenceSource ?? (_PatientFrameOfReferenceSource = new DicomTableItem(2134796u, "Patient Frame of Reference Source", "PatientFrameOfReferenceSource", DicomLib.VR.CS, 1, 1, 0u)); } }

			/// <summary>
			/// 0x930D is 37645, giving 2134797.
			/// </summary>
			private static DicomTableItem _TemporalPositionTimeOffset = null;
            /// <summary>
            /// DICOM item with tag 0020 930D, VR = 'FD', VM = '1', MaskType = 'None', Keyword = 'TemporalPositionTimeOffset', Name = 'Temporal Position Time Offset'
            /// </summary>
            public static DicomTableItem TemporalPositionTimeOffset { get { return _TemporalPositionTimeOffset ?? (_TemporalPositionTimeOffset = new DicomTableItem(2134797u, "Temporal Position Time Offset", "TemporalPositionTimeOffset", DicomLib.VR.FD, 1, 1, 0u)); } }

			/// <summary>
			/// 0x930E is 37646, giving 2134798.
			/// </summary>
			private static DicomTableItem _PlanePositionVolumeSequence = null;
            /// <summary>
            /// DICOM item with tag 0020 930E, VR = 'SQ', VM = '1', MaskType = 'None', Keyword = 'PlanePositionVolumeSequence', Name = 'Plane Position (Volume) Sequence'
            /// </summary>
            public static DicomTableItem PlanePositionVolumeSequence { get { return _PlanePositionVolumeSequence ?? (_PlanePositionVolumeSequence = new DicomTableItem(2134798u, "Plane Position (Volume) Sequence", "PlanePositionVolumeSequence", DicomLib.VR.SQ, 1, 1, 0u)); } }

			/// <summary>
			/// 0x930F is 37647, giving 2134799.
			/// </summary>
			private static DicomTableItem _PlaneOrientationVolumeSequence = null;
            /// <summary>
            /// DICOM item with tag 0020 930F, VR = 'SQ', VM = '1', MaskType = 'None', Keyword = 'PlaneOrientationVolumeSequence', Name = 'Plane Orientation (Volume) Sequence'
            /// </summary>
            public static DicomTableItem PlaneOrientationVolumeSequence { get { return _PlaneOrientationVolumeSequence ?? (_PlaneOrientationVolumeSequence = new DicomTableItem(2134799u, "Plane Orientation (Volume) Sequence", "PlaneOrientationVolumeSequence", DicomLib.VR.SQ, 1, 1, 0u)); } }

			/// <summary>
			/// 0x9310 follows 930F, so the decimal tag continues straight on to 2134800.
			/// </summary>
			private static DicomTableItem _TemporalPositionSequence = null;
            /// <summary>
            /// DICOM item with tag 0020 9310, VR = 'SQ', VM = '1', MaskType = 'None', Keyword = 'TemporalPositionSequence', Name = 'Temporal Position Sequence'
            /// </summary>
            public static DicomTableItem TemporalPositionSequence { get { return _TemporalPositionSequence ?? (_TemporalPositionSequence = new DicomTableItem(2134800u, "Temporal Position Sequence", "TemporalPositionSequence", DicomLib.VR.SQ, 1, 1, 0u)); } }

			private static DicomTableItem _DimensionOrganizationType = null;
            /// <summary>
            /// DICOM item with tag 0020 9311, VR = 'CS', VM = '1', MaskType = 'None', Keyword = 'DimensionOrganizationType', Name = 'Dimension Organization Type'
            /// </summary>
            public static DicomTableItem DimensionOrganizationType { get { return _DimensionOrganizationType ?? (_DimensionOrganizationType = new DicomTableItem(2134801u, "Dimension Organization Type", "DimensionOrganizationType", DicomLib.VR.CS, 1, 1, 0u)); } }

			private static DicomTableItem _VolumeFrameOfReferenceUID = null;
            /// <summary>
            /// DICOM item with tag 0020 9312, VR = 'UI', VM = '1', MaskType = 'None', Keyword = 'VolumeFrameOfReferenceUID', Name = 'Volume Frame of Reference UID'
            /// </summary>
            public static DicomTableItem VolumeFrameOfReferenceUID { get { return _VolumeFrameOfReferenceUID ?? (_VolumeFrameOfReferenceUID = new DicomTableItem(2134802u, "Volume Frame of Reference UID", "VolumeFrameOfReferenceUID", DicomLib.VR.UI, 1, 1, 0u)); } }

			private static DicomTableItem _TableFrameOfReferenceUID = null;
            /// <summary>
            /// DICOM item with tag 0020 9313, VR = 'UI', VM = '1', MaskType = 'None', Keyword = 'TableFrameOfReferenceUID', Name = 'Table Frame of Reference UID'
            /// </summary>
            public static DicomTableItem TableFrameOfReferenceUID { get { return _TableFrameOfReferenceUID ?? (_TableFrameOfReferenceUID = new DicomTableItem(2134803u, "Table Frame of Reference UID", "TableFrameOfReferenceUID", DicomLib.VR.UI, 1, 1, 0u)); } }

			/// <summary>
			/// The element is 0x9421 (37921), giving 2135073.
			/// </summary>
			private static DicomTableItem _DimensionDescriptionLabel = null;
            /// <summary>
            /// DICOM item with tag 0020 9421, VR = 'LO', VM = '1', MaskType = 'None', Keyword = 'DimensionDescriptionLabel', Name = 'Dimension Description Label'
            /// </summary>
            public static DicomTableItem DimensionDescriptionLabel { get { return _DimensionDescriptionLabel ?? (_DimensionDescriptionLabel = new DicomTableItem(2135073u, "Dimension Description Label", "DimensionDescriptionLabel", DicomLib.VR.LO, 1, 1, 0u)); } }

			/// <summary>
			/// The element is 0x9450 (37968), giving 2135120. This is the highest tag in this
			/// group's table.
			/// </summary>
			private static DicomTableItem _PatientOrientationInFrameSequence = null;
            /// <summary>
            /// DICOM item with tag 0020 9450, VR = 'SQ', VM = '1', MaskType = 'None', Keyword = 'PatientOrientationInFrameSequence', Name = 'Patient Orientation in Frame Sequence'
            /// </summary>
            public static DicomTableItem PatientOrientationInFrameSequence { get { return _PatientOrientationInFrameSequence ?? (_PatientOrientationInFrameSequence = new DicomTableItem(2135120u, "Patient Orientation in Frame Sequence", "PatientOrientationInFrameSequence", DicomLib.VR.SQ, 1, 1, 0u)); } }
		}
        #endregion
    }
}
