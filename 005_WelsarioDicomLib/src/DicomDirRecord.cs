/*
 * Builds the in-memory DICOMDIR tree. Each record has a type fixed at construction and exposes its
 * children as a non-generic IList. The base class returns null there, which marks a leaf, while
 * DicomDirRecord<T> backs it with a typed list. The subtree walks, collection and removal are all
 * written against that IList, so they work at any level. AddImageRecord passes an IOD down the
 * generic levels, finding or creating the matching child at each one.
 */
using System;
using System.Collections.Generic;

namespace Welsario.Dicom.Lib
{
    public abstract class DicomDirRecord
    {
        /// <summary>
        /// The integer values here index _directoryRecordTypeValues in DicomDirRecordDescriptor:
        /// Patient 0 ↔ "PATIENT", Image 3 ↔ "IMAGE", Palette 21 ↔ "PALETTE", Private 22 ↔
        /// "PRIVATE". Unknown (-1) maps to null. Both lists must keep the same order.
        /// </summary>
        public enum TypeEnum
        {
            Unknown = -1,

            Patient,
            Study,
            Series,
            Image,


            RTDose,     // RT Dose IOD
            RTStructureSet, // RT Structure Set IOD
            RTPlan, // RT Plan IOD  
            RTTreatRecord,      // RT Treatment Record IOD

            Presentation,       // Presentation State IODs
            Waveform,   // Waveform IOD

            SRDocument, // Enhanced SR IOD
			KeyObjectDoc,
			Spectroscopy,
			RawData,	// [Raw Data Storage IOD]
			Registration,  // Spatial Registration IOD
			Fiducial,  // Spatial Fiducials IOD
			HangingProtocol,
			EncapDoc,   // Encapsulated Document IOD
			HL7StructDoc, // [Hl7 Structured Document IOD]
            ValueMap,       // Real World Value Mapping IOD
            Stereometric, // [Stereometric Relationship IOD]
			Palette, // Color Palette IOD
			Private
        } 

        internal abstract void	SetFromDataSet(DicomDataSet dataset);
		internal virtual DicomDirImageRecord AddImageRecord(DicomIOD iod) { return null; }

		TypeEnum _recordType = TypeEnum.Unknown;

        public TypeEnum RecordType { get { return _recordType; } }

		/// <summary>
		/// null means this record cannot have children, and every walk below checks for it first.
		/// </summary>
		public virtual System.Collections.IList DicomDirRecords { get { return null; } }

        public DicomDirRecord(TypeEnum recordType) { _recordType = recordType; }

        public delegate object ForEachSubRecordDelegate(DicomDirRecord record);


        public virtual void SetFromFileDataSet(DicomDataSet dataset)
        {
            DicomElementAttribute.SetFromDicomElements(dataset, this);
        }

        public virtual DicomDataSet ToDataSet()
        {
            DicomDataSet dataset = new DicomDataSet();
            DicomElementAttribute.UpdateDataSet(dataset, this, true, false);
            return dataset;
        }

        public object ForEachRecordInSubTree(ForEachSubRecordDelegate recDelegate)
        {
            return ForEachRecordInSubTree(recDelegate,null);
        }

        /// <summary>
        /// Walks depth-first in pre-order, and the first non-null delegate result stops the whole
        /// walk and is returned. successPath is filled while unwinding, so it lists the matching
        /// record first and this node's direct child last, without this node. Example: this →
        /// patient → study (match) gives [study, patient].
        /// </summary>
        public object ForEachRecordInSubTree(ForEachSubRecordDelegate recDelegate,List<DicomDirRecord> successPath)
        {
            if (recDelegate == null)  throw new ArgumentNullException("recDelegate");
            if (DicomDirRecords == null) return null;
            foreach (DicomDirRecord record in DicomDirRecords)
            {
                object common = recDelegate(record);
                if (common == null)
                {
                    // A child's descendants are visited only when the delegate returned null for
                    // that child.
                    common = record.ForEachRecordInSubTree(recDelegate,successPath); 
                }

                if (common != null)
                {
                    if (successPath != null) successPath.Add(record);
                    return common;
                }
            }

            return null;
        }


        //================================
        public T[] GetRecordsFromSubTree<T>() where T: DicomDirRecord
        {
            // The delegate always returns null, so the walk never stops early and collects every
            // matching descendant in pre-order; this record itself is not included.
            var list = new List<T>();
            ForEachRecordInSubTree( (dirRec) =>
            {
                    if (dirRec is T) list.Add(dirRec as T);
                    return null;
            });
            
            return list.ToArray();
        }

        /// <summary>
        /// Returns null when rec is not found. Otherwise it returns the image records under rec,
        /// which is an array even when it is empty. A direct child is matched by IList.IndexOf,
        /// which uses Equals. Otherwise the search recurses.
        /// </summary>
        public DicomDirImageRecord[] RemoveRecordFromSubTree(DicomDirRecord rec)
        {
            if (DicomDirRecords == null) return null;

            if (DicomDirRecords.IndexOf(rec) >= 0)
            {
                DicomDirRecords.Remove(rec);
                return rec.GetRecordsFromSubTree<DicomDirImageRecord>();
            }
            
            for (int i = 0; i < DicomDirRecords.Count; i++)
            {
                DicomDirRecord subRec = DicomDirRecords[i] as DicomDirRecord;
                DicomDirImageRecord[] recs = subRec.RemoveRecordFromSubTree(rec);
                // A result is passed up whenever the child reports a removal; the child is removed
                // too when it became empty.
                if (recs != null)
                {
                    // Runs at every level on the way back up, so emptiness cascades. Removing a
                    // study's only series empties the study, so the study is dropped from its
                    // patient. If that patient is now empty, the level above drops it too.
                    if (subRec.DicomDirRecords.Count == 0) DicomDirRecords.Remove(subRec);
                    return recs;
                }
            }

            return null;
        }
     

        public virtual void Validate()
        {
        }
    }


    //===========================================================
    public abstract class DicomDirRecord<T> : DicomDirRecord 
        where T: DicomDirRecord
    {
        public abstract T FindSubRecord(DicomIOD iod);
        protected abstract T CreateSubRecord(DicomIOD dicomIOD);
   


        /// <summary>
        /// This one list instance backs both SubRecords and DicomDirRecords, so a removal through
        /// the IList view shows in SubRecords.
        /// </summary>
        List<T> _subRecords = new List<T>();
        public List<T> SubRecords { get { return _subRecords; } }
        
        public override System.Collections.IList DicomDirRecords { get { return _subRecords; } }


        protected DicomDirRecord(TypeEnum recordType):base(recordType)
        {
        }

        /// <summary>
        /// Reuses the child that FindSubRecord matches, or creates one. A new child is appended
        /// only after its own AddImageRecord returned, so a throw there leaves this list unchanged.
        /// </summary>
        internal override DicomDirImageRecord AddImageRecord(DicomIOD iod)
        {
            DicomDirImageRecord imageRecord;
            var subRec = FindSubRecord(iod);
            if (subRec != null)
            {
                imageRecord = subRec.AddImageRecord(iod);
            }
            else
            {
                subRec = CreateSubRecord(iod);
                imageRecord = subRec.AddImageRecord(iod);
                SubRecords.Add(subRec);

            }
            return imageRecord;
        }

        //============================================
        public object ForEachSubRecord(DicomDirRecord.ForEachSubRecordDelegate recDelegate)
        {
            // Visits direct children only, unlike ForEachRecordInSubTree, and returns the first
            // non-null delegate result.
            if (recDelegate == null) throw new ArgumentNullException("recDelegate");

            foreach (T record in SubRecords)
            {
                object common = recDelegate(record);
                if (common != null) return common;
            }

            return null;
        }


    }
}
