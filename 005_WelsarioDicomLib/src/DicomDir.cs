using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Welsario.Framework;

using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    /// <summary>
    /// Class, that represents DICOMDIR file
    /// </summary>
	public class DicomDir: DicomDirRecord<DicomDirPatientRecord>
	{
		#region Constructor
        /// <summary>
        /// Constructs new instance of the DicomDir
        /// </summary>
		public DicomDir() : base(TypeEnum.Unknown) 
		{
			// The file-set ID is set here so every new directory carries the mandatory Type 1
			// element even before any record is added.
			this.TagFileSetID = "MULTIVOX_001";
		}
        /// <summary>
        /// Constructs new instance of the DicomDir
        /// </summary>
        /// <param name="fileInfo">Physical path for the DICOMDIR file.</param>
		public DicomDir(FileInfo fileInfo): base(TypeEnum.Unknown)
		{
			// Same file-set ID as the parameterless constructor; the file path is also kept for
			// relative paths, Read and Write.
			this.TagFileSetID = "MULTIVOX_001";
			this._fileInfo = fileInfo;
		}
		#endregion

		#region Variables
        /// <summary>
        /// Physical path for the DICOMDIR file.
        /// </summary>
		private FileInfo _fileInfo = null;
		#endregion

		#region Properties
		/// <summary>
		/// Physical path for the DICOMDIR file.
		/// </summary>
		/// <remarks>
		/// Directory in V01. 
		/// </remarks>
		public FileInfo FileInfo
		{
			get{return _fileInfo;}
			set{this._fileInfo = value;}
		}
		/// <summary>
		/// Physical path of the directory that contains DICOMDIR file.
		/// </summary>
		public DirectoryInfo DirectoryInfo
		{
			get
			{
				// With no file path there is no root directory, so callers such as RemoveRecord
				// and IsInsideDirectory need FileInfo set first.
				if (_fileInfo == null)
					return null;
				return _fileInfo.Directory;
			}
		}
		#endregion

		#region Tags
		[DicomElement(0x00041130, VR.CS, Mandatory = ReqType.Type1)]
        public string TagFileSetID;
		#endregion

		#region Methods
		/// <summary>
		/// Fills the root tags (File-set ID) from the DICOMDIR header elements.
		/// </summary>
		internal override void SetFromDataSet(DicomDataSet dataset)
		{
			DicomElementAttribute.SetFromDicomElements(dataset, this);
		}

		/// <summary>
		/// Gets list of patients. 
		/// </summary>
		public DicomDirPatientRecord[] Patients
		{
			get{return base.SubRecords.ToArray();}
		}

		/// <summary>
		/// Finds first patient for DICOM IOD,
		/// </summary>
		/// <param name="iod">DICOM IOD.</param>
		/// <returns>DICOMDIR record, that coresponds to patient in the IOD. null, if no record found.</returns>
		public override DicomDirPatientRecord FindSubRecord(DicomIOD iod)
		{
			IPatientModule patModule = iod as IPatientModule;
			if (patModule == null)
				return null;
			// Patients are matched on patient ID alone with ordinal string equality, so two
			// patients sharing an ID fall into one record.
			return this.SubRecords.Find
				(
					delegate(DicomDirPatientRecord rec)
					{
						return
							patModule.Patient.ID == rec.TagPatientID;
					}
				);
		}

		/// <summary>
		/// Finds image record in DICOMDIR tree
		/// </summary>
		/// <param name="instUID">SOP Instance UID to look for in DICOMDIR file.</param>
		/// <returns>DICOM Image Record for the DICOM file specified by it's SOP Instance UID. Returns null, if not found.</returns>
		public DicomDirImageRecord FindImageByInstanceUID(string instUID)
		{
			// The walk stops at the first non-null return, so with a duplicated instance UID only
			// the first record in tree order comes back.
			return (DicomDirImageRecord)base.ForEachRecordInSubTree(
				delegate(DicomDirRecord rec)
				{
					if (!(rec is DicomDirImageRecord))
						return null;
					DicomDirImageRecord imageRec = (DicomDirImageRecord)rec;
					if (imageRec.TagReferencedSOPInstanceUIDInFile == instUID)
						return imageRec;
					return null;
				}
				);
		}

		/// <summary>
		/// Finds image record in DICOMDIR tree
		/// </summary>
		/// <param name="fileID">File identifier to look for in DICOMDIR file.</param>
		/// <returns>DICOM Image Record for the file specified by it's file ID. Returns null, if not found.</returns>
		public DicomDirImageRecord FindImageByFileID(string fileID)
		{
			return (DicomDirImageRecord)base.ForEachRecordInSubTree(
                delegate(DicomDirRecord rec)
				{
					if (!(rec is DicomDirImageRecord))
						return null;
					DicomDirImageRecord imageRec = (DicomDirImageRecord)rec;
					// Matching uses the joined ReferencedFileID string, so the argument must use
					// the same separators as that property produces.
					if (imageRec.ReferencedFileID == fileID)
						return imageRec;
					return null;
				}
				);
		}

		/// <summary>
		/// Gets list of DICOMDIR records that leads from root to specified DICOM Image record.
		/// </summary>
		/// <param name="imageRec">DICOM Image record to look for.</param>
		/// <returns>A list of DICOMDIR records. To get a path in string presentation, invoke property ReferencedFileID of the last record item.</returns>
		public DicomDirRecord[] GetImageRecordTreePath(DicomDirImageRecord imageRec)
		{
            List<DicomDirRecord> _path = new List<DicomDirRecord>();
			// The walk fills _path with the records from the match back up to the root, so index 0
			// is the image and the last entry is the top level.
			DicomDirRecord child = (DicomDirRecord)ForEachRecordInSubTree
                (
					delegate(DicomDirRecord rec)
					{
						if (!(rec is DicomDirImageRecord))
							return null;
						DicomDirImageRecord imRec = (DicomDirImageRecord)rec;
						if (imRec == imageRec)
							return imRec;
						return null;
					},
                    _path
				);
			// If the image is not in the tree the returned array may be empty, which
			// GetV01ReferenceFileID does not handle.
			return _path.ToArray();
		}

		/// <summary>
		/// Reads DICOMDIR file from this instance of DicomDir class. Requires fileInfo in property FileInfo points to a corresponding DICOMDIR for read operation. Used to read updated DICOMDIR.
		/// </summary>
		public void Read()
		{
			if (this.FileInfo == null)
				throw new InvalidOperationException("Root directory property is null.");

			if (!FileInfo.Exists)
				throw new FileNotFoundException(FileInfo.FullName);

			// Read merges into this instance, so records already present stay unless the reader
			// clears them.
			using (FileStream  fs = new FileStream(this.FileInfo.FullName, FileMode.Open, FileAccess.Read))
			{
				using (DicomDirReader reader = new DicomDirReader(fs))
				{
					reader.Read(this);
				}
			}
		}

		/// <summary>
		/// Reads new instance of the DICOMDIR file, represented by the fileInfo.
		/// </summary>
		/// <param name="dirFileInfo">Path of the DICOMDIR to be read.</param>
		/// <returns>New instance of the DicomDir object.</returns>
		public static DicomDir Read(FileInfo dirFileInfo)
		{
			DicomDir dicomDir = new DicomDir(dirFileInfo);
			dicomDir.Read();
			return dicomDir;
		}

		/// <summary>
		/// Writes DICOMDIR file. This instance of the DicomDir class must have fileInfo, 
		/// specified in FileInfo property.
		/// </summary>
		public void Write()
		{
			if (this._fileInfo == null)
				throw new InvalidOperationException("Dicom directory file path not specified by property FileInfo.");
			// FileMode.Create truncates an existing DICOMDIR, so a failure while writing leaves a
			// partial file.
			using (FileStream fs = new FileStream(this._fileInfo.FullName, FileMode.Create, FileAccess.Write))
			{
				using (DicomDirWriter writer = new DicomDirWriter(fs))
				{
					writer.Write(this);
				}
			}
		}

		protected override DicomDirPatientRecord CreateSubRecord(DicomIOD dicomIOD)
		{
			IPatientModule pIOD = dicomIOD as IPatientModule;
			// The type test repeats the cast above so a missing patient module raises
			// InvalidDataException instead of a null reference.
			if (!(dicomIOD is IPatientModule))
				throw new InvalidDataException("Patient module absent in DICOM IOD");
			return new DicomDirPatientRecord(pIOD.Patient);
		}
		/// <summary>
		/// Removes subtree (deletes) from DICOMDIR. Also optionally removes files from corresponding directory of the DicomDir
		/// </summary>
		/// <param name="removeFiles">Flag indicates whether should remove corresponding files from directory or not.</param>
		/// <returns>A list of removed images.</returns>
		public DicomDirImageRecord[] RemoveRecord(DicomDirRecord dirRecord, bool removeFiles)
		{
			// Records leave the tree before any file is touched, so a failed delete still leaves
			// the record removed.
			DicomDirImageRecord[] removedImages = RemoveRecordFromSubTree(dirRecord);
			if (removedImages != null && removeFiles)
			{
				foreach (DicomDirImageRecord imageRec in removedImages)
				{
					// Paths are joined with a backslash, which Windows resolves; the result is
					// then bounded by IsInsideDirectory.
					FileInfo fileInfoForDelete = new FileInfo(
						this.DirectoryInfo.FullName + "\\" + imageRec.ReferencedFileID);
					try
					{
						// Delete errors are swallowed so one locked or missing file does not stop
						// the rest from being removed.
						if (IsInsideDirectory(fileInfoForDelete.FullName) && fileInfoForDelete.Exists)
							fileInfoForDelete.Delete();
					}
					catch
					{}
				}
			}
			return removedImages;
		}

		/// <summary>
		/// Returns true only when the full path lies under the DICOMDIR directory, comparing
		/// case-insensitively as Windows paths do.
		/// </summary>
		private bool IsInsideDirectory(string path)
		{
			string baseDir = Path.GetFullPath(this.DirectoryInfo.FullName);
			// A trailing separator is added so that a sibling such as "C:\\disc2" does not pass as
			// lying under "C:\\disc".
			if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
				baseDir += Path.DirectorySeparatorChar;
			return Path.GetFullPath(path).StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
		}
		/// <summary>
		/// Adds new file to DICOMDIR.
		/// </summary>
		/// <param name="file">File for adding.</param>
		public void AddFile(FileInfo file)
		{
			if (file == null)
				throw new ArgumentNullException(nameof(file));

			using (FileStream fs = new FileStream(file.FullName, FileMode.Open, FileAccess.Read))
			{
				using (DicomFileReader dfReader = new DicomFileReader(fs))
				{
					DicomDataSet dataset = dfReader.ReadDataSet();
					this.AddFile(file, dfReader.BaseReader.TransferSyntax, dataset);
				}
			}
		}
		/// <summary>
		/// Adds new file to DICOMDIR.
		/// </summary>
		/// <param name="file">Decription for adding file.</param>
		/// <param name="transferSyntax">Transfer syntax for the DICOM file.</param>
		/// <param name="dataset">Dicom dataset with the DICOM file.</param>
		public void AddFile(FileInfo file, string transferSyntax, DicomDataSet dataset)
		{
            if (dataset == null)
                throw new ArgumentNullException(nameof(dataset));

			DicomIOD iod = DicomIOD.FromDataSet(dataset);
			// A dataset that is not an image IOD becomes null here and is rejected by the null
			// check further down.
			this.AddFile(file, transferSyntax, iod as GenericImageIOD);
		}
		/// <summary>
		/// Adds new file to DICOMDIR.
		/// </summary>
		/// <param name="file">Decription for adding file.</param>
		/// <param name="transferSyntax">Transfer syntax for the DICOM file.</param>
		/// <param name="imageIOD">Dicom IOD for the file.</param>
		public void AddFile(FileInfo file, string transferSyntax, GenericImageIOD imageIOD)
		{
			if (file == null)
				throw new ArgumentNullException(nameof(file));

			if (this.FileInfo == null)
				throw new Exception("RootDirInfo is null. Can't calculate relative path for files.");

			// Paths are made relative to the DICOMDIR location, since stored file IDs must be
			// relative to the file-set root.
			PathTransformer pT = new PathTransformer(this.FileInfo.FullName);
			string relativeFilePath = pT.AbsoluteToRelative(
				file.FullName, true);

			this.AddFile(relativeFilePath, transferSyntax, imageIOD);
		}
		/// <summary>
		/// Adds new file to DICOMDIR.
		/// </summary>
		/// <param name="relativeFilePath">Relative from root directory file path.</param>
		/// <param name="transferSyntax">Transfer syntax for the DICOM file.</param>
		/// <param name="imageIOD">Dicom IOD for the file.</param>
		public void AddFile(string relativeFilePath, string transferSyntax, GenericImageIOD imageIOD)
		{
			if (relativeFilePath == null)
                throw new ArgumentNullException(nameof(relativeFilePath));
			if (imageIOD == null)
                throw new ArgumentNullException(nameof(imageIOD));

			DicomDirImageRecord imageRec = this.AddImageRecord(imageIOD);

			imageRec.ReferencedFileID = relativeFilePath;
			imageRec.TagReferencedTransferSyntaxUIDInFile = transferSyntax;
		}

		public string AddFile(string transferSyntax, GenericImageIOD imageIOD)
		{
            if (transferSyntax == null)
                throw new ArgumentNullException(nameof(transferSyntax));
            if (imageIOD == null)
                throw new ArgumentNullException(nameof(imageIOD));

            // An image already present keeps its existing path, so adding the same instance twice
            // never creates a second file ID.
            DicomDirImageRecord imageRec = FindImageByInstanceUID(imageIOD.SOPCommon.SOPInstanceUID);
            if (imageRec != null)
            {
                return imageRec.ReferencedFileID;
            }
			imageRec = this.AddImageRecord(imageIOD);

			// The path is built after the record is inserted, because it is derived from the
			// record's position in the tree.
			imageRec.TagReferencedFileID = this.GetV01ReferenceFileID(imageRec);
			imageRec.TagReferencedTransferSyntaxUIDInFile = transferSyntax;

			return imageRec.ReferencedFileID;
		}

		/// <summary>
		/// Builds a five-part path DATA01\\patient\\studyfolder\\modality\\Ixxxxxxx, e.g. patient
		/// "AB-12/3", study date 2024-03-05, existing study number 01 and highest image 41 give
		/// DATA01\\AB123\\24030501\\CT\\I0000042.
		/// </summary>
		private string[] GetV01ReferenceFileID(DicomDirImageRecord imageRec)
		{
			DicomDirRecord[] rSpace = GetImageRecordTreePath(imageRec);
			// The tree path is ordered image, series, study, patient, so a record not yet in the
			// tree makes these indices throw.
			DicomDirPatientRecord patient = (DicomDirPatientRecord)rSpace[3];
			DicomDirStudyRecord study = (DicomDirStudyRecord)rSpace[2];
			DicomDirSeriesRecord series = (DicomDirSeriesRecord)rSpace[1];
			DicomDirImageRecord image = (DicomDirImageRecord)rSpace[0];

			StringBuilder cleanPID = new StringBuilder(patient.TagPatientID);

			// Walking backwards keeps the indices of unchecked characters valid while characters
			// are removed.
			for (int i = cleanPID.Length - 1; i >= 0; i--)
				if (!Char.IsLetterOrDigit(cleanPID[i]))
					cleanPID.Remove(i, 1);

			// Truncated to eight characters to fit a single file ID component.
			if (cleanPID.Length > 8)
				cleanPID.Length = 8;

			string modality = series.TagModality;

			int studyNumber = -1;
			int imageNumber = -1;

			// Takes yyMMdd from the yyyyMMdd date string, e.g. 20240305 gives 240305; two digits
			// of the study counter are appended later.
			string studyFolder = DicomWriter.ToDateString(study.TagStudyDate).Substring(2, 6);

			study.ForEachRecordInSubTree(
				delegate(DicomDirRecord rec)
				{
					if (!(rec is DicomDirImageRecord))
						return null;
					DicomDirImageRecord recImage = (DicomDirImageRecord)rec;
					if (recImage.TagReferencedFileID == null)
						return null;
					// Only IDs in the DATA01 layout are scanned, since the index parsing below
					// assumes that five-part shape.
					if (recImage.TagReferencedFileID[0] != "DATA01")
						return null;
					if (recImage.TagReferencedFileID[2].Substring(0, 6) == studyFolder)
					{
						int num = Int32.Parse(recImage.TagReferencedFileID[2].Substring(6, 2));
						// Because studyNumber starts at -1, the first matching folder number is
						// taken and later ones are ignored.
						if (studyNumber == -1 && num > studyNumber)
							studyNumber = num;
						// Characters 1 to 7 are the digits after the leading "I"; a non-numeric
						// name makes Int32.Parse throw.
						num = Int32.Parse(recImage.TagReferencedFileID[4].Substring(1, 7));
						if (num > imageNumber)
							imageNumber = num;
					}
					return null;
				}
				);
			// The new image gets one past the highest number in this study; with none found it
			// starts at 0.
			imageNumber++;
			// A study with no folder yet takes one past the highest same-date folder among the
			// patient's other studies, so same-day studies get distinct folders.
			if (studyNumber < 0)
			{
				patient.ForEachSubRecord(delegate(DicomDirRecord rec1)
				{
					if (rec1 == study)
						return null;
					((DicomDirStudyRecord)rec1).ForEachRecordInSubTree(
						delegate(DicomDirRecord rec)
						{
							if (!(rec is DicomDirImageRecord))
								return null;
							DicomDirImageRecord recImage = (DicomDirImageRecord)rec;
							if (recImage.TagReferencedFileID == null)
								return null;
							if (recImage.TagReferencedFileID[0] != "DATA01")
								return null;
							if (recImage.TagReferencedFileID[2].Substring(0, 6) == studyFolder)
							{
								int num = Int32.Parse(recImage.TagReferencedFileID[2].Substring(6, 2));
								if (num > studyNumber)
									studyNumber = num;
							}
							return null;
						}
						);
					return null;
				});
				studyNumber++;
			}
			studyFolder += String.Format("{0:D2}", studyNumber);

			// The modulo keeps the number within seven digits, wrapping to 0 after 9999999.
			string instance = String.Format("I{0:D7}", imageNumber % 10000000);

			return new string[5]{
				"DATA01", cleanPID.ToString(), studyFolder, modality, instance};
		}

		internal static string ToDateString(DateTime d)
		{
			// Padding with spaces then replacing them with zeros gives fixed-width yyyyMMdd, e.g.
			// 2024-03-05 becomes 20240305.
			return string.Format("{0,4:D}{1,2:D}{2,2:D}", d.Year, d.Month, d.Day).Replace(' ', '0');
		}
		/// <summary>
		/// Validates the tree
		/// </summary>
		public override void Validate()
		{
			// Every record below the root is validated; the walk continues because the callback
			// always returns null.
			this.ForEachRecordInSubTree(
				delegate(DicomDirRecord rec)
				{
					rec.Validate();
					return null;
				}
				);
		}

		#endregion
	}
}
