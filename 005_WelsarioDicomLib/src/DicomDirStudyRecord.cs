/*
 * Represents the study level of a DICOMDIR tree, holding series records as children. Its tags are
 * copied from a StudyModule when one is assigned, FindSubRecord matches children by Series
 * Instance UID, and CreateSubRecord builds a new series record from an IOD's Series module.
 */
using System;
using System.IO;

using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
	/// <summary>
	/// Class for study record in DICOMDIR
	/// </summary>
	public class DicomDirStudyRecord : DicomDirRecord<DicomDirSeriesRecord>
	{
		#region Constructor

		public DicomDirStudyRecord() : base(TypeEnum.Study){}
		public DicomDirStudyRecord(StudyModule studyModule): this()
		{
			this.StudyModule = studyModule;
		}
		#endregion

		#region Variables
		/// <summary>
		/// Starts as an empty module so SetFromDataSet has a target when the parameterless
		/// constructor is used.
		/// </summary>
		private StudyModule _studyModule = new StudyModule();

		#endregion

		#region Properties
		/// <summary>
		/// Gets list of series represented in the tree.
		/// </summary>
		public DicomDirSeriesRecord[] Series
		{
			get{return base.SubRecords.ToArray();}
		}

		/// <summary>
		/// Finds first series for DICOM IOD.
		/// </summary>
		/// <param name="iod">DICOM IOD.</param>
		/// <returns>DICOMDIR record, that coresponds to series in the IOD. null, if no record found.</returns>
		public override DicomDirSeriesRecord FindSubRecord(DicomIOD iod)
		{
			// An IOD without a series module yields null, so the caller sees no match rather than
			// an error.
			ISeriesModule seriesModule = iod as ISeriesModule;
			if (seriesModule == null)
				return null;
			return this.SubRecords.Find
				(
					delegate(DicomDirSeriesRecord rec)
					{
						return
							seriesModule.Series.SeriesInstanceUID == rec.TagSeriesInstanceUID;
					}
				);
		}
		/// <summary>
		/// StudyModule for the study record.
		/// </summary>
		public StudyModule StudyModule
		{
			get { return _studyModule; }
			set 
			{
				if (value == null)
					throw new ArgumentNullException(nameof(value));

				// Missing values get defaults: a null study date becomes the current local date
				// and time, a null time becomes midnight and a null study ID becomes "0". DicomDir
				// builds V01 folder names from TagStudyDate, so a defaulted date decides which
				// folder later files are placed in.
				TagStudyDate = value.StudyDate ?? DateTime.Now;
				TagStudyTime = value.StudyTime ?? TimeSpan.Zero;
				TagStudyInstanceUID = value.StudyInstanceUID;
				TagStudyID = value.StudyID ?? "0";
				TagStudyDescription = value.StudyDescription;
				TagAccessionNumber = value.AccessionNumber;
				
				_studyModule = value; 
			}
		}
		#endregion

		#region Tags
		[DicomElement(0x00080020, VR.DA, Mandatory = ReqType.Type1)]
        public DateTime TagStudyDate;
		[DicomElement(0x00080030, VR.TM, Mandatory = ReqType.Type1)]
        public TimeSpan TagStudyTime;
		[DicomElement(0x00081030, VR.LO, Mandatory = ReqType.Type2)]
        public string TagStudyDescription;
		[DicomElement(0x0020000D, VR.UI, Mandatory = ReqType.Type1)]
        public string TagStudyInstanceUID;
		[DicomElement(0x00200010, VR.SH, Mandatory = ReqType.Type1)]
        public string TagStudyID;
		[DicomElement(0x00080050, VR.SH, Mandatory = ReqType.Type2)]
        public string TagAccessionNumber;
		#endregion

		#region Methods

		protected override DicomDirSeriesRecord CreateSubRecord(DicomIOD dicomIOD)
		{
			ISeriesModule sIOD = dicomIOD as ISeriesModule;
			// Both a missing interface and a null Series module throw, so a series record is never
			// built without a module.
			if (sIOD == null || sIOD.Series == null)
				throw new InvalidDataException("Series module absent in DICOM IOD");
			return new DicomDirSeriesRecord(sIOD.Series);
		}
		#endregion

		internal override void SetFromDataSet(DicomDataSet dataset)
		{
			DicomElementAttribute.SetFromDicomElements(dataset, this);
			DicomElementAttribute.SetFromDicomElements(dataset, this._studyModule);
		}
	}
}
