/*
 * Writes a DicomDir as a DICOMDIR file in Explicit VR Little Endian. A record's offsets point at
 * siblings and children written after it, so the whole file is written twice. Both passes use the
 * same UID and the same descriptor objects. The first pass goes to a MemoryStream and records each
 * needed stream Position into the descriptors. The second pass writes the same layout to the
 * target, now carrying those offsets. The offset fields are fixed four-byte UL values, so changing
 * them from 0 to real offsets does not move any later byte.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace Welsario.Dicom.Lib
{
    //=========================================================================
    public class DicomDirWriter: IDisposable
    {
        
        //==========================================================
        Stream _stream;
        public DicomDirWriter(Stream stream)
        {
            _stream = stream;
        }

        //=====================================
        void IDisposable.Dispose()
        {
        }

        //=====================================
        public void Write(DicomDir dir)
        {

            // Validation runs before either pass, so an invalid directory writes nothing.
            dir.Validate();


            DirDescriptor dirDesc = new DirDescriptor();
            Dictionary<DicomDirRecord, DicomDirRecordDescriptor> dictDesc = new Dictionary<DicomDirRecord, DicomDirRecordDescriptor>();

            // One UID is generated per Write and used by both passes, so the meta information is
            // identical and the record positions found in the first pass hold in the second.
            string uid = DicomLib.NewUID("1.2.643.18619941.3");
            
            //---Pass Write To MemoryStream--- To compute DirDescriptor Fields----------
            using (MemoryStream stream = new MemoryStream())
            using (DicomFileWriter writer = new DicomFileWriter(stream,DicomLib.TransferSyntax.ExplicitVRLittleEndian))
            {
                // The bytes of this pass are discarded. It exists only to fill dirDesc and the
                // descriptors in dictDesc with offsets.
                WriteDir(writer, dir, uid, dirDesc, dictDesc);
            }

            //-----Write DICOMDIR File-------
            using (DicomFileWriter writer = new DicomFileWriter(_stream,DicomLib.TransferSyntax.ExplicitVRLittleEndian))
            {
                // Each descriptor is written here with its first-pass values and then set again to
                // the same positions.
                WriteDir(writer, dir, uid, dirDesc, dictDesc);
            }
        }

        //==================================
        private void WriteDir(DicomFileWriter writer, 
                                                        DicomDir dir, 
                                                        string dirFileInstanceUID, 
                                                        DirDescriptor dirRescriptor, 
                                                        Dictionary<DicomDirRecord, DicomDirRecordDescriptor> descriptorsDict)
        {
            //------FileMeta Info---------------------------------------
            writer.Write(new DicomDataSet(), DicomLib.SOPClassUID.MediaStorageDirectoryStorage, dirFileInstanceUID);


            //------ExplicitVRLittleEndian---------------------------------------
            if (writer.BaseWriter.TransferSyntax != DicomLib.TransferSyntax.ExplicitVRLittleEndian)
                throw new NotSupportedException("Support only Explicit Little Endian transfer syntax here.");
            //--------------------------
            DicomDataSet recDataset = dir.ToDataSet();
            // The root descriptor is merged before the records are written. In the first pass it
            // therefore holds zeros, and in the second it holds the offsets found in the first.
            DicomElementAttribute.UpdateDataSet(recDataset, dirRescriptor, true, false);

            //Write Record as is
            writer.BaseWriter.Write(recDataset);


            //Write records tag -----------------------------------------
            writer.BaseWriter.WriteTag((uint)DicomLib.Tags.DirectoryRecordSequence);
            // Explicit VR long form for SQ: the tag, the "SQ" code, two reserved zero bytes, then
            // a four-byte undefined length.
            writer.BaseWriter.WriteCodeString("SQ", 2);
            writer.BaseWriter.BaseStream.Write(new byte[2] { 0, 0 }, 0, 2);
            writer.BaseWriter.WriteLen4(DicomDataSet.UndefinedLength);

            //Write records------------------------------------------
            //Write Elements
            if (dir.DicomDirRecords != null && dir.DicomDirRecords.Count > 0)
            {
                // The first root offset is the position where its Item tag starts, which is where
                // the reader seeks before calling ReadItem.
                dirRescriptor.TagOffsetOfFirstDirectoryRecordRootDirectoryEntity = (uint)writer.BaseWriter.BaseStream.Position;
                dirRescriptor.TagOffsetOfLastDirectoryRecordRootDirectoryEntity = WriteDirRecords(writer.BaseWriter, dir.DicomDirRecords, descriptorsDict);
            }
            else
            {
                dirRescriptor.TagOffsetOfFirstDirectoryRecordRootDirectoryEntity = 0;
                dirRescriptor.TagOffsetOfLastDirectoryRecordRootDirectoryEntity = 0;
            }
                    

            //-----------------------------------------
            writer.BaseWriter.WriteDelim((uint)DicomLib.Tags.SequenceDelimitationItem, 0);

        }




        /// <summary>
        /// Returns the offset of the last record in recs, or 0 when recs is empty. Each record is
        /// written as an undefined-length item followed immediately by its children, depth-first.
        /// So a record's lower-level offset is the position right after its own item, and its next
        /// offset is the position after its whole subtree.
        /// </summary>
        private uint WriteDirRecords(DicomWriter writer, System.Collections.IList recs, Dictionary<DicomDirRecord, DicomDirRecordDescriptor> descriptorsDict)
        {
            uint offsetOfLast = 0;
            for (int i = 0; i < recs.Count; i++)
            {
                DicomDirRecord record = recs[i] as DicomDirRecord;

                if (i == recs.Count - 1)
                {
                    offsetOfLast = (uint)writer.BaseStream.Position;
                }

                DicomDirRecordDescriptor desc;
                // The first pass creates the descriptor, and the second reuses it, so offsets
                // computed earlier are what get written now.
                if (descriptorsDict.ContainsKey(record))
                {
                    desc = descriptorsDict[record];
                }
                else
                {
                    desc = new DicomDirRecordDescriptor(record.RecordType);
                    descriptorsDict.Add(record, desc);
                }


                writer.WriteDelim((uint)DicomLib.Tags.Item, DicomDataSet.UndefinedLength);
                DicomDataSet recDataset = record.ToDataSet();
                // The descriptor values merged here are those set before this point, so the offset
                // assignments below only reach the file in the next pass.
                DicomElementAttribute.UpdateDataSet(recDataset, desc, true, false);
                writer.Write(recDataset);
                writer.WriteDelim((uint)DicomLib.Tags.ItemDelimitationItem, 0);

                if (record.DicomDirRecords != null && record.DicomDirRecords.Count > 0)
                {
                    // The child offset is known only after this record's item has been written,
                    // because the children start right there.
                    desc.TagOffsetOfReferencedLowerLevelDirectoryEntity = (uint)writer.BaseStream.Position;
                    WriteDirRecords(writer, record.DicomDirRecords, descriptorsDict);
                }
                else
                {
                    desc.TagOffsetOfReferencedLowerLevelDirectoryEntity = 0;
                }

                if (i != recs.Count - 1)
                {
                    // Taken after the children were written. Example: patient P at 100 with one
                    // study item, then patient Q, gives P's next offset as the position where Q's
                    // Item tag begins.
                    desc.TagOffsetOfNextDirectoryRecord = (uint)writer.BaseStream.Position;
                }
                else
                {
                    desc.TagOffsetOfNextDirectoryRecord = 0;
                }

            }

            return offsetOfLast;
        }
    }
}
