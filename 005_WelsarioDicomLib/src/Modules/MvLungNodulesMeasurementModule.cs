/*
 * A private DICOM module, number 200, that holds lung lesion measurements and their binary
 * segmentations. SetDefaults writes the three identification fields, and TryValidate checks
 * exactly those fields. A module filled by SetDefaults therefore passes validation, while one read
 * from a file passes only if it carries the same values.
 */
namespace Welsario.Dicom.Lib.Modules
{
    [DicomModuleAttribute("MVLungNodulesMeasurementModule", 200)]
    public class MvLungNodulesMeasurementModule : DicomModule
    {
        [DicomElement(DicomCode.MvPrivateCreatorID, DicomLib.VR.LO, DicomLib.ReqType.Type1)]
        public string PrivateCreatorID;

        [DicomElement(DicomCode.MvPrivateCreatorDescription, DicomLib.VR.LO, DicomLib.ReqType.Type3)]
        public string[] PrivateCreatorDescription;

        [DicomElement(DicomCode.MvPrivateModuleName, DicomLib.VR.LO, DicomLib.ReqType.Type1)]
        public string[] ModuleName;

        /// <summary>
        /// The number handed to the base class matches the one in DicomModuleAttribute above.
        /// </summary>
        public MvLungNodulesMeasurementModule() : base(200) { }

        /// <summary>
        /// Набор результатов измерений образов узлов или объемной опухоли
        /// </summary>
        [DicomElement(DicomCode.MvLungNodulesMeasurementModule_LungNodule3DMeasurements,
            DicomLib.VR.SQ, DicomLib.ReqType.Type1)]
        public MvLungNodule3DMeasurementData[] LungNodule3DMeasurements { get; set; }

        /// <summary>
        /// Each segmentation is an MvBinarySegmObjectData item. This Type 1 sequence must be
        /// present.
        /// </summary>
        [DicomElement(DicomCode.MvLungNodulesMeasurementModule_BinarySegmObjects,
            DicomLib.VR.SQ, DicomLib.ReqType.Type1)]
        public MvBinarySegmObjectData[] BinarySegmObjects { get; set; }

        #region IDicomModule Members

        /// <summary>
        /// The same pair of checks as the other private modules. A null or empty ModuleName fails
        /// validation.
        /// </summary>
        public override System.Exception TryValidate()
        {
            // PrivateCreatorID is compared with the same literal that SetDefaults assigns.
            if (PrivateCreatorID != "DICOM_MULTIVOX")
                return new System.Exception(string.Format("PrivateCreatorID != {0}", "DICOM_MULTIVOX"));
            if (ModuleName == null || ModuleName.Length == 0 || ModuleName[0] != "MvLungNodulesMeasurementModule")
                return new System.Exception("ModuleName[0] != 'MvLungNodulesMeasurementModule'");
            return null;
        }

        /// <summary>
        /// Overwrites only the identification fields. parentIOD is not read, and the measurement
        /// and segmentation arrays are left as they were.
        /// </summary>
        public override void SetDefaults(DicomIOD parentIOD)
        {
            PrivateCreatorID = "DICOM_MULTIVOX";
            PrivateCreatorDescription = new string[] { "ALDADICOM 03.01" };
            ModuleName = new string[] { "MvLungNodulesMeasurementModule" };
        }
        #endregion
    }
}
