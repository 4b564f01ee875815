/*
 * Builds a DICOMDIR record tree from the files of a folder. Each file is read up to its pixel data
 * and turned into one patient, study, series and image record. These are merged into a patient
 * list by PatientID, StudyInstanceUID, SeriesInstanceUID and referenced SOP instance UID in turn.
 * Files that fail to read, or that lack one of the first three identifiers, are skipped. The
 * gathered patients are appended to the DicomDir, and SortDicomDir orders every level. An optional
 * IProgress shows per-file status and can stop the scan, which still returns the partial, sorted
 * tree.
 */
using System;
using System.Collections.Generic;
using Welsario.Framework;
using System.IO;

namespace Welsario.Dicom.Lib.Utils
{
    /// <summary>
    /// Carries the four records read from one file until ParseFolder merges them.
    /// </summary>
    internal class PSSStub
    {
        public DicomDirPatientRecord patient = new DicomDirPatientRecord();
        public DicomDirStudyRecord study = new DicomDirStudyRecord();
        public DicomDirSeriesRecord series = new DicomDirSeriesRecord();
        public DicomDirImageRecord image = new DicomDirImageRecord();
    }

    public static class DicomDirBuilder
    {
        public static DicomDir ParseFolder(string folder, IProgress progress)
        {
            return ParseFolder(null, folder, progress, true);
        }

        public static DicomDir ParseFolder(string folder, IProgress progress, bool useRecursion)
        {
            return ParseFolder(null, folder, progress, useRecursion);
        }

        /// <summary>
        /// A null dicomDir is replaced by a new one. A given one keeps its records and gets the new
        /// patients after them, without matching against the ones it already holds.
        /// </summary>
        public static DicomDir ParseFolder(DicomDir dicomDir, string folder, IProgress progress, bool useRecursion)
        {
            if (dicomDir == null)
                dicomDir = new DicomDir();

            DirectoryInfo di = new DirectoryInfo(folder);

            // A path that does not exist is treated as a file path. For example, C:\d\x.dcm scans
            // every file in C:\d, not only x.dcm.
            if (!di.Exists)
                di = new DirectoryInfo(System.IO.Path.GetDirectoryName(folder));

            FileInfo[] fileInfoList = di.GetFiles("*", useRecursion ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);

            List<DicomDirPatientRecord> patientList = new List<DicomDirPatientRecord>();

            if (progress != null)
                progress.Maximum = fileInfoList.Length;

            foreach (FileInfo fileInfo in fileInfoList)
            {
                if (progress != null)
                    progress.StatusText = fileInfo.Name;

                PSSStub pss = GetPSSStub(di, fileInfo);

                if (pss != null)
                {
                    // At each level the record of the first file with a given identifier is
                    // reused. The later file's record at that level is dropped, and matching
                    // continues one level down. A second file with the same SOP instance UID adds
                    // nothing.
                    DicomDirPatientRecord p = patientList.Find(delegate(DicomDirPatientRecord r) { return r.TagPatientID == pss.patient.TagPatientID; });

                    if (p == null)
                    {
                        p = pss.patient;
                        patientList.Add(p);
                    }

                    DicomDirStudyRecord s = p.SubRecords.Find(delegate(DicomDirStudyRecord r) { return r.TagStudyInstanceUID == pss.study.TagStudyInstanceUID; });

                    if (s == null)
                    {
                        s = pss.study;
                        p.SubRecords.Add(s);
                    }

                    DicomDirSeriesRecord se = s.SubRecords.Find(delegate(DicomDirSeriesRecord r) { return r.TagSeriesInstanceUID == pss.series.TagSeriesInstanceUID; });

                    if (se == null)
                    {
                        se = pss.series;
                        s.SubRecords.Add(se);
                    }

                    DicomDirImageRecord im = se.SubRecords.Find(delegate(DicomDirImageRecord r) { return r.TagReferencedSOPInstanceUIDInFile == pss.image.TagReferencedSOPInstanceUIDInFile; });

                    if (im == null)
                    {
                        im = pss.image;
                        se.SubRecords.Add(im);
                    }
                }

                // Progress advances once per file, whether or not the file was skipped, so it
                // reaches the Maximum set above. Cancel is polled after each file.
                if (progress != null)
                {
                    progress.StatusText = "Готово";
                    progress.Increment(1);

                    if (progress.Cancel)
                    {
                        foreach (DicomDirPatientRecord p in patientList)
                            dicomDir.SubRecords.Add(p);

                        SortDicomDir(dicomDir);

                        return dicomDir;
                    }
                }
            }

            if (progress != null)
                progress.StatusText = "Готово";

            foreach (DicomDirPatientRecord p in patientList)
                dicomDir.SubRecords.Add(p);

            SortDicomDir(dicomDir);

            return dicomDir;
        }

        /// <summary>
        /// Patients sort by PatientID and studies by StudyDescription using string CompareTo, and a
        /// pair where either value is null compares equal. Series sort by SeriesNumber and images
        /// by InstanceNumber. List.Sort is not stable, so records with equal keys may swap.
        /// </summary>
        public static void SortDicomDir(DicomDir dir)
        {
            if (dir == null || dir.SubRecords == null)
                return;

            dir.SubRecords.Sort(delegate(DicomDirPatientRecord w1, DicomDirPatientRecord w2) { return (w1.TagPatientID != null && w2.TagPatientID != null) ? w1.TagPatientID.CompareTo(w2.TagPatientID) : 0; });

            foreach (DicomDirPatientRecord p in dir.SubRecords)
            {
                if (p.SubRecords != null)
                {
                    p.SubRecords.Sort(delegate(DicomDirStudyRecord w1, DicomDirStudyRecord w2) { return (w1.TagStudyDescription != null && w2.TagStudyDescription != null) ? w1.TagStudyDescription.CompareTo(w2.TagStudyDescription) : 0; });

                    foreach (DicomDirStudyRecord s in p.SubRecords)
                    {
                        if (s.SubRecords != null)
                        {
                            s.SubRecords.Sort(delegate(DicomDirSeriesRecord w1, DicomDirSeriesRecord w2) { return w1.TagSeriesNumber.CompareTo(w2.TagSeriesNumber); });

                            foreach (DicomDirSeriesRecord se in s.SubRecords)
                            {
                                if (se.SubRecords != null)
                                {
                                    se.SubRecords.Sort(delegate(DicomDirImageRecord w1, DicomDirImageRecord w2) { return w1.TagInstanceNumber.CompareTo(w2.TagInstanceNumber); });
                                }
                            }
                        }
                    }
                }
            }
        }

        private static PSSStub GetPSSStub(DirectoryInfo dir, FileInfo f)
        {
            PSSStub pss;

            // Any exception while opening, reading or validating is caught below. The method then
            // returns null, and ParseFolder skips the file.
            try
            {
                using (FileStream stream = f.OpenRead())
                {
                    pss = new PSSStub();
                    using (DicomFileReader reader = new DicomFileReader(stream))
                    {

                        reader.CheckDataContent = false;
                        reader.BaseReader.StopOnPixelData = true;

                        DicomDataSet data = reader.ReadDataSet();

                        DicomElement numberOfFramesElement = data.FindItem((uint)DicomTags.NumberOfFrames);

                        // Because reading stopped before pixel data, the pixel module gets an
                        // empty frame list whose capacity is NumberOfFrames, or 1 when that
                        // element is absent. If Validate throws, the file is skipped.
                        new ImagePixelModule(data) { PixelData = new List<DicomDataSet.PixelDataContainer>(numberOfFramesElement == null ? 1 : (int)numberOfFramesElement.Data) }.Validate();

                        pss.patient.SetFromFileDataSet(data);
                        pss.study.SetFromFileDataSet(data);
                        pss.series.SetFromFileDataSet(data);
                        pss.image.SetFromFileDataSet(data);

                        // Only the three upper identifiers are required, and an image record is
                        // kept even without its own UID.
                        if (pss.patient.TagPatientID == null)
                            return null;
                        if (pss.study.TagStudyInstanceUID == null)
                            return null;
                        if (pss.series.TagSeriesInstanceUID == null)
                            return null;

                        pss.image.TagReferencedFileID = MakeFilePath(dir, f);
                        pss.image.TagReferencedTransferSyntaxUIDInFile = reader.BaseReader.TransferSyntax;

                        return pss;
                    }
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Cutting off the root prefix leaves a leading separator, and RemoveEmptyEntries drops the
        /// empty entry it produces.
        /// </summary>
        private static string[] MakeFilePath(DirectoryInfo dir, FileInfo f)
        {
            // Gives the path relative to the scanned root, split on backslashes. For example, root
            // C:\d and file C:\d\a\b.dcm give {"a","b.dcm"}; "/" separates parts as well.
            return f.FullName.Substring(dir.FullName.Length).Split(new char[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
