namespace Welsario.Dicom.Lib.Modules
{
    /// <summary>
    /// Tags of the MultiVox private modules. The private creator "DICOM_MULTIVOX" sits in
    /// (6555,0010) and reserves the element block 10xx..FFxx of group 6555 listed in
    /// DicomLib.StandardItems (AddMultiVoxItems).
    /// </summary>
    public static class DicomCode
    {
        /// <summary>
        /// Element 0x0010 of group 0x6555 holds the creator string. The data tags below all use
        /// element numbers from 0x1000 up; for example, 0x65551202 is group 0x6555, element 0x1202.
        /// </summary>
        public const uint MvPrivateCreatorID = 0x65550010;
        public const uint MvPrivateCreatorDescription = 0x65551000;
        public const uint MvPrivateModuleName = 0x65551001;

        public const uint MvLungNodulesMeasurementModule_LungNodule3DMeasurements = 0x65551202;
        public const uint MvLungNodule3DMeasurementData_Name = 0x65551203;
        public const uint MvLungNodule3DMeasurementData_Comment = 0x65551204;
        public const uint MvLungNodule3DMeasurementData_Location = 0x65551205;
        public const uint MvLungNodule3DMeasurementData_Shape = 0x65551206;
        public const uint MvLungNodule3DMeasurementData_Border = 0x65551207;
        public const uint MvLungNodule3DMeasurementData_Position = 0x65551208;
        public const uint MvLungNodule3DMeasurementData_Volume = 0x65551209;
        public const uint MvLungNodule3DMeasurementData_EffDiam = 0x6555120A;
        public const uint MvLungNodule3DMeasurementData_MinHU = 0x6555120B;
        public const uint MvLungNodule3DMeasurementData_MaxHU = 0x6555120C;
        public const uint MvLungNodule3DMeasurementData_AvgHU = 0x6555120D;

        public const uint MvLungNodulesMeasurementModule_BinarySegmObjects = 0x65551222;
        /// <summary>
        /// This has the same value as MvLungNodulesMeasurementModule_BinarySegmObjects, so the two
        /// cannot both be case labels in one switch. Code that sees this tag cannot tell the two
        /// modules apart by the tag alone.
        /// </summary>
        public const uint MvColoCTMeasurementModule_BinarySegmObjects = 0x65551222;
        public const uint MvBinarySegmObjectData_ImageToMetric = 0x65551223;
        public const uint MvBinarySegmObjectData_Size = 0x65551224;
        public const uint MvBinarySegmObjectData_SerializedData = 0x65551225;

        public const uint MvColoCTMeasurementModule_ColoCTPolypMeasurements = 0x65551402;
        public const uint MvColoCTPolypMeasurementData_Name = 0x65551403;
        public const uint MvColoCTPolypMeasurementData_Comment = 0x65551404;
        public const uint MvColoCTPolypMeasurementData_Location = 0x65551405;
        public const uint MvColoCTPolypMeasurementData_PolypSize = 0x65551406;
        public const uint MvColoCTPolypMeasurementData_Morphology = 0x65551407;
        public const uint MvColoCTPolypMeasurementData_Attenuation = 0x65551408;
        public const uint MvColoCTPolypMeasurementData_CameraPosition = 0x65551409;
        public const uint MvColoCTPolypMeasurementData_CameraTarget = 0x6555140A;
        public const uint MvColoCTPolypMeasurementData_CameraUp = 0x6555140B;
        public const uint MvColoCTPolypMeasurementData_MarkPosition = 0x6555140C;
        /// <summary>
        /// MvCameraPath and MvSourcePathPoints carry no module prefix, but they sit in the same
        /// 0x14xx element run as the polyp data.
        /// </summary>
        public const uint MvCameraPath = 0x6555140D;
        public const uint MvSourcePathPoints = 0x6555140E;
        public const uint MvColoCTPolypMeasurementData_DistanceInCA = 0x6555140F;

        public const uint MvMriCardioContour_ContourDataX = 0x65551803;
        public const uint MvMriCardioContour_ContourDataY = 0x65551804;
        public const uint MvMriCardioContour_ContourType = 0x65551805;
        /// <summary>
        /// In this module the sequence tag 0x1806 comes after its item tags 0x1803 to 0x1805. In
        /// the other modules the sequence tag is the lowest of its run.
        /// </summary>
        public const uint MvMriCardioContoursModule_Contours = 0x65551806;
        public const uint MvMriCardioContoursModule_PhaseReferenceESV = 0x65551807;
        public const uint MvMriCardioContoursModule_PhaseReferenceEDV = 0x65551808;

        /// <summary>
        /// This is a standard tag, group 0x0008 element 0x1115, outside the private group 6555.
        /// </summary>
        public const uint ReferencedSeriesSequence = 0x00081115;
    }

    /// <summary>
    /// Tags of the Solmerex private modules (objects state, contours, RECIST, calibration markers),
    /// in the same MultiVox private block of group 6555.
    /// </summary>
    public static class DicomTag
    {
        /// <summary>
        /// These three are aliases of the DicomCode values, so both classes always name the same
        /// creator and module-name tags.
        /// </summary>
        public const uint PrivateCreatorID = DicomCode.MvPrivateCreatorID;
        public const uint PrivateCreatorDescription = DicomCode.MvPrivateCreatorDescription;
        public const uint ModuleName = DicomCode.MvPrivateModuleName;

        public const uint MvVChannelMvObjectInfos = 0x65551602;
        public const uint MvVChannelObjectName = 0x65551603;
        public const uint MvObjectAnatomical = 0x65551604;
        public const uint MvVChannelObjectVisualizationState = 0x65551605;
        public const uint MvVChannelObjectVisualizationDescription = 0x65551606;
        /// <summary>
        /// This is a third name for 0x65551222, shared with both BinarySegmObjects constants in
        /// DicomCode.
        /// </summary>
        public const uint MvVChannelBinarySegm = DicomCode.MvLungNodulesMeasurementModule_BinarySegmObjects;

        public const uint X = 0x65551903;
        public const uint Y = 0x65551904;
        public const uint Z = 0x65551905;

        public const uint MvContourId = 0x65552003;
        public const uint MvContourObjectId = 0x65552004;
        public const uint MvContourVertices = 0x65552005;
        public const uint MvContourObjectType = 0x65552006;
        public const uint MvContourHeader = 0x65552007;
        public const uint MvContourPoints = 0x65552010;
        public const uint MvContourObjects = 0x65552011;

        public const uint MvRecistItems = 0x65552104;
        public const uint MvRecistUID = 0x65552105;
        public const uint MvRecistItemType = 0x65552106;
        public const uint MvRecistDiameter = 0x65552107;
        public const uint MvRecistShortDiameter = 0x65552108;
        public const uint MvRecistPosition = 0x65552109;
        /// <summary>
        /// Element numbers are hexadecimal. After 0x2109 this jumps to 0x2110, which leaves 0x210A
        /// to 0x210F unused.
        /// </summary>
        public const uint MvRecistBodyPart = 0x65552110;
        public const uint MvRecistComment = 0x65552111;
        public const uint MvVirtuosoRecistResponse = 0x65552112;
        public const uint MvVirtuosoRecistComment = 0x65552113;

        public const uint MvVirtuosoMarkerItems = 0x65553104;
        public const uint MarkerUID = 0x65553105;
        public const uint MarkerPosition = 0x65553109;
        /// <summary>
        /// MarkerPosition skips 0x3106 to 0x3108 after MarkerUID, and this tag skips 0x310A to
        /// 0x310F after MarkerPosition.
        /// </summary>
        public const uint CoordUID = 0x65553110;
        public const uint MarkerSnapshotSeries = 0x65553807;
    }
}
