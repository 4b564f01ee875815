/*
 * Stores DICOM data sets as bulk data records in the RIS service and loads them back per exam or
 * per patient. Store encodes the data set in memory with the ISO_IR_192 character set and sends
 * the bytes under the given series Guid, using the SOP instance UID as the record id. Both readers
 * decode each returned record into a StorageItem.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Welsario.Dicom.Lib;

namespace Welsario.MultiVox.Base.DataSetStorage
{
    class RisServiceStorage
    {
        public void Store(DicomDataSet dataSet, Guid seriesID)
        {
            using(var stream = new MemoryStream())
            {
                using(var decoder = new DicomWriter(stream))
                {
                    decoder.EncodingContext.CharacterSet = DicomLib.CharacterSets.ISO_IR_192;
                    decoder.Write(dataSet);
                }

                var data = new BulkData();
                // ToArray runs after the writer's using block has closed, so the buffer holds
                // everything the writer produced.
                data.Data = stream.ToArray();
                data.InstanceId = new SOPCommonModule(dataSet).SOPInstanceUID;

                RisInstance.ExtendedRis.StoreBulkData(seriesID, data);
            }
        }

        public StorageItem[] GetItemsByExam(Guid examID)
        {
            var list = new List<StorageItem>();

            foreach(var data in RisInstance.ExtendedRis.GetExamBulkDatas(examID))
            {
                // Records that fail to decode are dropped silently, so the result may be shorter
                // than the list the service returned.
                try
                {
                    list.Add(LoadStorageItem(data));
                }
                catch { /* skip */ }
            }

            return list.ToArray();
        }

        public StorageItem[] GetItemsByPatient(Guid patientID)
        {
            var list = new List<StorageItem>();

            foreach (var data in RisInstance.ExtendedRis.GetPatientBulkDatas(patientID))
            {
                try
                {
                    list.Add(LoadStorageItem(data));
                }
                catch { /* skip */ }
            }

            return list.ToArray();
        }

        /// <summary>
        /// Each record is decoded from its own in-memory byte array; a decoding error propagates to
        /// the caller's catch.
        /// </summary>
        private static StorageItem LoadStorageItem(BulkData bd)
        {
            using(var stream = new MemoryStream(bd.Data))
            {
                using(var decoder = new DicomReader(stream))
                {
                    return new StorageItem(decoder.ReadDataSet());
                }
            }
        }
    }
}
