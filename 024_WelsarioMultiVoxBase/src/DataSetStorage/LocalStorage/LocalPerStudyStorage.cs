/*
 * Stores DICOM data sets as files on the local machine and reads them back by patient, study and
 * SOP class. Store requires patient ID, study, SOP class and instance UIDs, reduces each to
 * letters, digits, dots and spaces, and writes patient\study\class\instance.dcm under
 * CommonApplicationData\MultiVoxLocalData. GetItems starts at the deepest folder the request
 * allows, parses every .dcm file below it, and keeps the items that FilterByRequest accepts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Welsario.Dicom.Lib;

namespace Welsario.MultiVox.Base.DataSetStorage.LocalStorage
{
    internal class LocalPerStudyStorage: IDataSetStorage
    {
        public void Store(DicomDataSet dataSet)
        {
            var studyModule = new StudyModule(dataSet);

            if (string.IsNullOrEmpty(studyModule.StudyInstanceUID))
            {
                throw new ArgumentException("DataSet doesn't contains Study instance UID");
            }

            var sopModule = new SOPCommonModule(dataSet);

            if (string.IsNullOrEmpty(sopModule.SOPInstanceUID))
            {
                throw new ArgumentException("DataSet doesn't contains SOPInstanceUID");
            }
            if (string.IsNullOrEmpty(sopModule.SOPClassUID))
            {
                throw new ArgumentException("DataSet doesn't contains SOPClassUID");
            }

            var patientModule = new PatientModule(dataSet);

            if (string.IsNullOrEmpty(patientModule.ID))
            {
                throw new ArgumentException("DataSet doesn't contains PatientID");
            }

            // Rejects identifiers that are non-empty after filtering but consist only of dots and
            // spaces. For example, ". ." stays ". ." after filtering and trims to "", so it is
            // rejected because it cannot serve as a folder name.
            if (new[] { patientModule.ID, studyModule.StudyInstanceUID, sopModule.SOPClassUID, sopModule.SOPInstanceUID }.Select(FilterNotLetters).Any(p => p.Length > 0 && p.Trim('.', ' ').Length == 0))
            {
                throw new ArgumentException("DataSet identifiers can't be used as folder names");
            }

            var path = Path.Combine(GetStoragePath(), string.Format("{0}\\{1}\\{2}\\{3}.dcm", FilterNotLetters(patientModule.ID), FilterNotLetters(studyModule.StudyInstanceUID), FilterNotLetters(sopModule.SOPClassUID), FilterNotLetters(sopModule.SOPInstanceUID)));

            // CreateDirectory builds every missing level and does nothing for folders that already
            // exist.
            Directory.CreateDirectory(Path.GetDirectoryName(path));

            // FileMode.Create replaces an existing file, so storing the same instance again
            // overwrites it.
            using(var stream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                using(var encoder = new DicomWriter(stream))
                {
                    encoder.EncodingContext.CharacterSet = DicomLib.CharacterSets.ISO_IR_192;
                    encoder.Write(dataSet);
                }
            }
        }

        private string FilterNotLetters(string sourceString)
        {
            // char.IsLetterOrDigit also keeps non-Latin letters and digits. For example, "AB/12:3"
            // becomes "AB123". Callers check identifiers for null or empty before calling this.
            var supported = new char[] { '.', ' ' };

            return new string(sourceString.Where(c => char.IsLetterOrDigit(c) || supported.Contains(c)).ToArray());
        }

        private string GetStoragePath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "MultiVoxLocalData");
        }

        public StorageItem[] GetItems(DataSetRequest request)
        {
            // Because an empty PatientID is rejected here, the following null check always passes
            // and the search never starts above a patient folder.
            if(string.IsNullOrEmpty(request.PatientID))
            {
                throw new ArgumentException("PatientID can't be empty");
            }

            var basePath = GetStoragePath();

            if(request.PatientID != null)
            {
                basePath = Path.Combine(basePath, FilterNotLetters(request.PatientID));
            }
            // The class folder is added only together with a study, matching the stored nesting. A
            // class without a study searches all of the patient's studies and relies on
            // FilterByRequest.
            if(request.StudyInstanceUID != null)
            {
                basePath = Path.Combine(basePath, FilterNotLetters(request.StudyInstanceUID));

                if(request.SOPClassUID != null)
                {
                    basePath = Path.Combine(basePath, FilterNotLetters(request.SOPClassUID));
                }
            }

            if(!new DirectoryInfo(basePath).Exists)
            {
                return new StorageItem[0];
            }

            var list = new List<StorageItem>();

            foreach (var file in Directory.GetFiles(basePath, "*.dcm", SearchOption.AllDirectories))
            {
                // Files that cannot be opened or parsed are skipped, so one bad file does not stop
                // the listing.
                try
                {
                    using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        using (var decoder = new DicomReader(stream))
                        {
                            var item = new StorageItem(decoder.ReadDataSet());

                            // Folder names are filtered forms, so "P-01" and "P01" share a folder;
                            // comparing the parsed values keeps only exact matches.
                            if (!FilterByRequest(item, request))
                            {
                                continue;
                            }

                            list.Add(item);
                        }
                    }
                }
                catch { /* Файл не похож на DICOM */ }
            }

            return list.ToArray();
        }

        /// <summary>
        /// A null or empty request field matches anything. Each filled field must equal the item's
        /// value exactly, using case-sensitive string equality.
        /// </summary>
        public static bool FilterByRequest(StorageItem item, DataSetRequest request)
        {
            if (!string.IsNullOrEmpty(request.PatientID))
            {
                if(item.PatientID != request.PatientID)
                {
                    return false;
                }
            }

            if (!string.IsNullOrEmpty(request.StudyInstanceUID))
            {
                if(item.StudyInstanceUID != request.StudyInstanceUID)
                {
                    return false;
                }
            }

            if (!string.IsNullOrEmpty(request.SOPClassUID))
            {
                if(item.SOPClassUID != request.SOPClassUID)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
