/*
 * Holds the per-record DICOMDIR attributes that link records together: the next-sibling offset,
 * the in-use flag, the lower-level offset and the record type string, each mapped to its tag by
 * DicomElementAttribute. The reader builds one from each item's data set and asks it for the
 * matching record object. The writer creates one per record, fills its offsets and merges it into
 * the record's data set. The type string and TypeEnum convert through a static list indexed by the
 * enum value.
 */
using System;
using System.Collections.Generic;

namespace Welsario.Dicom.Lib
{
        public class DicomDirRecordDescriptor
        {
            /// <summary>
            /// Position in this list must equal the TypeEnum value, because the getter indexes it
            /// by (int) and the setter casts IndexOf back to the enum.
            /// </summary>
            protected static List<string> _directoryRecordTypeValues = new List<string>
                                                                       {"PATIENT", 
                                                                        "STUDY",
                                                                        "SERIES",
                                                                        "IMAGE",
                                                                        "RT DOSE", // RT Dose IOD
                                                                        "RT STRUCTURE SET", // RT Structure Set IOD
                                                                        "RT PLAN", // RT Plan IOD  
                                                                        "RT TREAT RECORD",// RT Treatment Record IOD
                                                                        "PRESENTATION", // Presentation State IODs
                                                                        "WAVEFORM", // Waveform IOD
                                                                        "SR DOCUMENT", // Enhanced SR IOD
                                                                        "KEY OBJECT DOC",
                                                                        "SPECTROSCOPY",
                                                                        "RAW DATA",
                                                                        "REGISTRATION", // Spatial Registration IOD
                                                                        "FIDUCIAL", // Spatial Fiducials IOD
                                                                        "HANGING PROTOCOL",
                                                                        "ENCAP DOC",// Encapsulated Document IOD
                                                                        "HL7 STRUC DOC",// [Hl7 Structured Document IOD]
                                                                        "VALUE MAP", // Real World Value Mapping IOD
                                                                        "STEREOMETRIC", // [Stereometric Relationship IOD]
                                                                        "PALETTE",  // [Color Palette IOD]
                                                                        "PRIVATE"};

            DicomDirRecord.TypeEnum _directoryRecordType;

            public DicomDirRecordDescriptor(DicomDirRecord.TypeEnum directoryRecordType)
	        { 
                _directoryRecordType = directoryRecordType;
                // New descriptors start with the in-use flag at 0xFFFF, so records the writer
                // creates descriptors for are written as in use.
                TagRecordInUseFlag = 0xFFFF;                
	        }

            public DicomDirRecord.TypeEnum DirectoryRecordType { get { return _directoryRecordType;} }



			[DicomElementAttribute(0x00041400, DicomLib.VR.UL, Mandatory = DicomLib.ReqType.Type1)]
            public uint TagOffsetOfNextDirectoryRecord;

			[DicomElementAttribute(0x00041410, DicomLib.VR.US, Mandatory = DicomLib.ReqType.Type1)]
            public int TagRecordInUseFlag;


			[DicomElementAttribute(0x00041420, DicomLib.VR.UL, Mandatory = DicomLib.ReqType.Type1)]
            public uint TagOffsetOfReferencedLowerLevelDirectoryEntity;


			[DicomElementAttribute(0x00041430, DicomLib.VR.CS, Mandatory = DicomLib.ReqType.Type1)]
            public string TagDirectoryRecordType
            {
                get
                {
                    // Unknown (-1) yields null. For example, Series (2) yields "SERIES".
                    int i = (int)_directoryRecordType;
                    return i > -1 ? _directoryRecordTypeValues[i] : null;
                }
                set
                {
                    // A string not in the list, or null, gives IndexOf -1, which casts to Unknown.
                    // For example, "OVERLAY" → Unknown, and CreateRecord then returns null.
                    int i = _directoryRecordTypeValues.IndexOf(value);
                    _directoryRecordType = (DicomDirRecord.TypeEnum)i;
                }
            }

            //=============================


            public static DicomDirRecordDescriptor FromDataSet(DicomDataSet dataset)
            {
                // The descriptor starts as Unknown; its fields are then filled from the data set
                // by tag.
                DicomDirRecordDescriptor desciptor = new DicomDirRecordDescriptor(DicomDirRecord.TypeEnum.Unknown);
                DicomElementAttribute.SetFromDicomElements(dataset, desciptor, true);
                return desciptor;
            }


            //===============================
            internal static List<List<DicomDataSet>> SplitDataSetList(List<DicomDataSet> list, DicomDirRecord.TypeEnum recordType)
            {
                // Each group starts at a data set whose record type equals the given type and runs
                // until the next one. Data sets before the first match are dropped. Example:
                // [PATIENT a, STUDY b, PATIENT c, STUDY d] split by Patient gives [[a,b],[c,d]],
                // and split by Study gives [[b,c],[d]].
                List<List<DicomDataSet>> retList = new List<List<DicomDataSet>>();

                // Unknown has no type string (index -1), so an empty list is returned.
                if (recordType == DicomDirRecord.TypeEnum.Unknown) return retList;

                string type = DicomDirRecordDescriptor._directoryRecordTypeValues[(int)recordType];

                List<DicomDataSet> subList = null;
                foreach (DicomDataSet dataset in list)
                {
                    // Compared with string ==, an exact match, so "Patient" would not start a
                    // group.
                    if ((string)dataset.GetData(0x00041430) == type)
                    {
                        if (subList != null)
                            retList.Add(subList);
                        subList = new List<DicomDataSet>();
                        if (subList != null)
                            subList.Add(dataset);
                    }
                    else
                        if (subList != null)
                            subList.Add(dataset);
                }
                // The group still open when the loop ends is added here. With no matching data
                // set, nothing was opened and the result is empty.
                if (subList != null)
                    retList.Add(subList);

                return retList;
            }


            //=========================
            internal DicomDirRecord CreateRecord()
            {
                DicomDirRecord record;
                // Only these four types get record objects, and any other type returns null.
                // GetRecords treats null as "skip this record and its children".
                switch (DirectoryRecordType)
                {
                    case DicomDirRecord.TypeEnum.Patient: 
                            record = new DicomDirPatientRecord(); 
                        break;

                    case DicomDirRecord.TypeEnum.Study: 
                        record = new DicomDirStudyRecord(); 
                        break;

                    case DicomDirRecord.TypeEnum.Series: 
                                record = new DicomDirSeriesRecord(); 
                        break;
                    
                    case DicomDirRecord.TypeEnum.Image:
                                record = new DicomDirImageRecord(); 
                        break;

                    default:
                        return null;
                        
                }

                
                return record;
            }
        };
}
