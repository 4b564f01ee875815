namespace Welsario.Dicom.Lib.Modules
{
    /// <summary>
    /// The module key 203 must match the value passed to the base constructor.
    /// </summary>
    [DicomModuleAttribute("MvMriCardioContoursModule", 203)]
    public class MvMriCardioContoursModule : DicomModule
	{

		[DicomElement(DicomCode.MvPrivateCreatorID, DicomLib.VR.LO, DicomLib.ReqType.Type1)]
		public string PrivateCreatorID;

		[DicomElement(DicomCode.MvPrivateCreatorDescription, DicomLib.VR.LO, DicomLib.ReqType.Type3)]
		public string[] PrivateCreatorDescription;

		[DicomElement(DicomCode.MvPrivateModuleName, DicomLib.VR.LO, DicomLib.ReqType.Type1)]
		public string[] ModuleName;

		public MvMriCardioContoursModule() : base(203) { }

        /// <summary>
        /// Обсуждается ввиду нечеткости спецификации.
        /// Ссылка на серию  при работе с множественными фазами
        /// </summary>
        [DicomElement(DicomCode.MvMriCardioContoursModule_PhaseReferenceESV,
            DicomLib.VR.SQ, DicomLib.ReqType.Type1)]
		public ReferencedSeriesSequence[] PhaseReferenceESV;

        /// <summary>
        /// Обсуждается ввиду нечеткости спецификации.
        /// Ссылка на серию  при работе с множественными фазами
        /// </summary>
        [DicomElement(DicomCode.MvMriCardioContoursModule_PhaseReferenceEDV,
            DicomLib.VR.SQ, DicomLib.ReqType.Type1)]
		public ReferencedSeriesSequence[] PhaseReferenceEDV;

        /// <summary>
        /// Основной набор данных. Представляет собой массив контуров.
        /// </summary>
        [DicomElement(DicomCode.MvMriCardioContoursModule_Contours,
            DicomLib.VR.SQ, DicomLib.ReqType.Type1)]
		public MvMriCardioContour[] Contours { get; set; }

        #region IDicomModule Members

        /// <summary>
        /// The same pair of checks as the other private modules. A null or empty ModuleName fails
        /// validation.
        /// </summary>
        public override System.Exception TryValidate()
		{
			if (PrivateCreatorID != "DICOM_MULTIVOX")
				return new System.Exception($"PrivateCreatorID != {"DICOM_MULTIVOX"}");
			if (ModuleName == null || ModuleName.Length == 0 || ModuleName[0] != "MvMriCardioContoursModule")
				return new System.Exception("ModuleName[0] != 'MvMriCardioContoursModule'");
			return null;
		}

		/// <summary>
		/// Fills the private creator and module name so that TryValidate passes.
		/// </summary>
		public override void SetDefaults(DicomIOD parentIOD)
		{
			PrivateCreatorID = "DICOM_MULTIVOX";
			PrivateCreatorDescription = new string[] { "ALDADICOM 03.01" };
			ModuleName = new string[] { "MvMriCardioContoursModule" };
		}
		#endregion
	}
}
