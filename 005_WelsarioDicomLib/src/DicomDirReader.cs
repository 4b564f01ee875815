/*
 * Reads a DICOMDIR into a DicomDir tree. After the file meta information it reads the top-level
 * attributes into both the DicomDir and a DirDescriptor, then follows the root record offset from
 * the descriptor. GetRecords walks one sibling chain by seeking to each absolute offset and
 * reading a single item, and recurses into lower-level offsets. One set of visited offsets is
 * shared by the whole walk. Only patient records found at the root are attached to the DicomDir.
 */
using System.IO;
using System.Collections.Generic;

namespace Welsario.Dicom.Lib
{
    public class DicomDirReader: DicomFileReader
    {
        public DicomDirReader(System.IO.Stream stream)
            : base(stream)
        { }

         public DicomDir Read(DicomDir dir)
        {
            ReadMetaInfo();

            // Asks the reader to stop once it meets the Directory Record Sequence tag. The records
            // are then reached by seeking to their stored offsets rather than by parsing the
            // sequence in order.
            _reader.OnDataTagDelegate = (reader, tag) => { return tag == (uint)DicomLib.Tags.DirectoryRecordSequence ? DicomReader.OnDataTagResult.Stop : DicomReader.OnDataTagResult.Continue; };
            DicomDataSet attrList = _reader.ReadDataSet();

            DicomElementAttribute.SetFromDicomElements(attrList, dir);
            
            //==================
            DirDescriptor desc =  new DirDescriptor();
            DicomElementAttribute.SetFromDicomElements(attrList, desc);

            // A root offset of 0 means there are no records, and the dir comes back with only the
            // SubRecords it already had.
            if (desc.TagOffsetOfFirstDirectoryRecordRootDirectoryEntity > 0)
            {
                var records = GetRecords(desc.TagOffsetOfFirstDirectoryRecordRootDirectoryEntity);
                foreach (DicomDirRecord record in records)
                {
                    if (record is DicomDirPatientRecord)
                        dir.SubRecords.Add((record as DicomDirPatientRecord));
                }
            }

            return dir;
        }


        //===================================
        public DicomDir Read()
        {
            // The DicomDir gets its FileInfo from the stream's file name, so this overload throws
            // InvalidCastException when the underlying stream is not a FileStream.
            return Read(new DicomDir(new FileInfo(((FileStream)_reader.BaseStream).Name)));
        }

        //================================
        private IEnumerable<DicomDirRecord> GetRecords(uint offset)
        {
            return GetRecords(offset, new HashSet<uint>());
        }

        private IEnumerable<DicomDirRecord> GetRecords(uint offset, HashSet<uint> visitedOffsets)
        {
            List<DicomDirRecord> recs = new List<DicomDirRecord>();

            uint os = offset;
            while (true)
            {
                // HashSet.Add returns false for an offset already seen anywhere in this walk,
                // including other branches, so a next or child pointer that loops back throws
                // instead of recursing forever.
                if (!visitedOffsets.Add(os))
                    throw new InvalidDataException("Directory record at offset " + os + " is referenced more than once.");

                _reader.BaseStream.Seek(os, SeekOrigin.Begin);
                DicomElement element = new DicomElement(null);
                _reader.ReadItem(element, null);
                DicomDirRecordDescriptor desc = DicomDirRecordDescriptor.FromDataSet((DicomDataSet)element.Data);
                if (desc.TagRecordInUseFlag != 0)
                {
                    DicomDirRecord record = desc.CreateRecord();
                    // CreateRecord returns null for every type except patient, study, series and
                    // image, so such a record and its whole lower-level subtree are skipped, while
                    // its next offset is still followed.
                    if (record != null)
                    {
                        record.SetFromDataSet((DicomDataSet)element.Data);

                        if (desc.TagOffsetOfReferencedLowerLevelDirectoryEntity != 0)
                        {
                            IEnumerable<DicomDirRecord> subRecords = GetRecords(desc.TagOffsetOfReferencedLowerLevelDirectoryEntity, visitedOffsets);
                            foreach (DicomDirRecord subRec in subRecords)
                            {
                                record.DicomDirRecords.Add(subRec);
                            }
                        }

                        recs.Add(record);
                    }
                }

                // A next offset of 0 ends the chain. For example, offsets 400 → 900 → 0 take two
                // passes of the loop.
                if (desc.TagOffsetOfNextDirectoryRecord == 0) break;
                os = desc.TagOffsetOfNextDirectoryRecord;
            }

            return recs;

        }
        
    }
}
