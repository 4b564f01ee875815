namespace Welsario.Dicom.Lib.Modules
{
	/// <summary>
	/// The module key 201 must match the value passed to the base constructor.
	/// </summary>
	[DicomModuleAttribute("MvColoCTMeasurementModule", 201)]
	public class MvColoCTMeasurementModule : DicomModule
	{
		[DicomElement(DicomCode.MvPrivateCreatorID, DicomLib.VR.LO, DicomLib.ReqType.Type1)]
		public string PrivateCreatorID;

		[DicomElement(DicomCode.MvPrivateCreatorDescription, DicomLib.VR.LO, DicomLib.ReqType.Type3)]
		public string[] PrivateCreatorDescription;

		[DicomElement(DicomCode.MvPrivateModuleName, DicomLib.VR.LO, DicomLib.ReqType.Type1)]
		public string[] ModuleName;

		public MvColoCTMeasurementModule() : base(201) { }

        /// <summary>
        /// Массив данных всех замеров полипов одного исследования
        /// </summary>
		[DicomElement(DicomCode.MvColoCTMeasurementModule_ColoCTPolypMeasurements,
			DicomLib.VR.SQ, DicomLib.ReqType.Type3)]
		public MvColoCTMeasurementPolypData[] ColoCTPolypMeasurements { get; set; }

        /// <summary>
        /// Массив данных сериализации замеров
        /// </summary>
		[DicomElement(DicomCode.MvColoCTMeasurementModule_BinarySegmObjects,
			DicomLib.VR.SQ,
			DicomLib.ReqType.Type1)]
		public MvBinarySegmObjectData[] BinarySegmObjects { get; set; }

        /// <summary>
        /// Координаты точек прохождения камеры по СА сосуду.
        /// </summary>
        [DicomElement(DicomCode.MvCameraPath,
            DicomLib.VR.OF,
            DicomLib.ReqType.Type3)]
		public float[] CameraPath { get; set; }

        /// <summary>
        /// Координаты точек выхода из сосуда
        /// </summary>
        [DicomElement(DicomCode.MvSourcePathPoints,
            DicomLib.VR.FD,
            DicomLib.ReqType.Type3)]
		public double[] SourcePathPoints { get; set; }

        #region IDicomModule Members

        public override System.Exception TryValidate()
		{
			// Both checks compare against the values set by SetDefaults. A null or empty
			// ModuleName fails validation.
			if (PrivateCreatorID != "DICOM_MULTIVOX")
				return new System.Exception(string.Format("PrivateCreatorID != {0}", "DICOM_MULTIVOX"));
			if (ModuleName == null || ModuleName.Length == 0 || ModuleName[0] != "MvColoCTMeasurementModule")
				return new System.Exception("ModuleName[0] != 'MvColoCTMeasurementModule'");
			return null;
		}

		/// <summary>
		/// Fills the private creator and module name so that TryValidate passes. The parent IOD is
		/// not used.
		/// </summary>
		public override void SetDefaults(DicomIOD parentIOD)
		{
			PrivateCreatorID = "DICOM_MULTIVOX";
			PrivateCreatorDescription = new string[] { "ALDADICOM 03.01" };
			ModuleName = new string[] { "MvColoCTMeasurementModule" };
		}
		#endregion
	}
}
