using System;
using System.IO;

using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
	/// <summary>
	/// Class for patient record in DICOMDIR
	/// </summary>
	public class DicomDirPatientRecord : DicomDirRecord<DicomDirStudyRecord>
	{

		#region Constructor

		/// <summary>
		/// Patient-level record; its children are study records.
		/// </summary>
		public DicomDirPatientRecord() : base(TypeEnum.Patient) {}
		public DicomDirPatientRecord(PatientModule patientModule): this()
		{
			this.PatientModule = patientModule;
		}
		#endregion

		#region Variables
		private PatientModule _patientModule = new PatientModule();

		#endregion

		#region Properties
		/// <summary>
		/// Gets list of studies represented in the tree. 
		/// </summary>
		public DicomDirStudyRecord[] Studies
		{
			get{return base.SubRecords.ToArray();}
		}

		/// <summary>
		/// Finds first study for DICOM IOD,
		/// </summary>
		/// <param name="iod">DICOM IOD.</param>
		/// <returns>DICOMDIR record, that coresponds to study in the IOD. null, if no record found.</returns>
		public override DicomDirStudyRecord FindSubRecord(DicomIOD iod)
		{
			IStudyModule studyModule = iod as IStudyModule;
			if (studyModule == null)
				return null;
			// Studies are matched by Study Instance UID, so a different UID always yields a new
			// study record.
			return this.SubRecords.Find
				(
					delegate(DicomDirStudyRecord rec)
					{
						return
							studyModule.Study.StudyInstanceUID == rec.TagStudyInstanceUID;
					}
				);
		}
		/// <summary>
		/// PatientModule for the patient record.
		/// </summary>
		public PatientModule PatientModule
		{
			// Setting the module also copies patient ID and name into the tag fields that are
			// written to the DICOMDIR.
			get { return this._patientModule; }
			set 
			{ 
				if (value == null)
					throw new ArgumentNullException("patientModule");

				this._patientModule = value;
				this.TagPatientID = value.ID;
				this.TagPatientName = value.Name;
			}
		}
		#endregion

		#region Tags
		[DicomElement(0x00100010, VR.PN, Mandatory = ReqType.Type2)]
        public string TagPatientName;
		[DicomElement(0x00100020, VR.LO, Mandatory = ReqType.Type1)]
        public string TagPatientID;
		#endregion

		#region Methods

		protected override DicomDirStudyRecord CreateSubRecord(DicomIOD dicomIOD)
		{
			IStudyModule sIOD = dicomIOD as IStudyModule;
			if (sIOD == null || sIOD.Study == null)
				throw new InvalidDataException("Study module absent in DICOM IOD");
			return new DicomDirStudyRecord(sIOD.Study);
		}
		#endregion

		internal override void SetFromDataSet(DicomDataSet dataset)
		{
			// The tag fields are read first, then the same dataset fills the patient module.
			DicomElementAttribute.SetFromDicomElements(dataset, this, true);
			DicomElementAttribute.SetFromDicomElements(dataset, this._patientModule);
		}
	}
}
