/*
 * Persisted export settings that hold named export profiles, each with a transfer syntax, a
 * compression quality, and multiframe and conversion flags.
 */
using System;
using Welsario.Framework;

namespace Welsario.MultiVox.Base
{
    [SerializableSettings(SerializableSettingsLocation.AppFolder)]
    public class DicomCDExportSettings : SerializableSettings<DicomCDExportSettings>
    {
        public void Reset()
        {
            // Clearing first means Add cannot hit a duplicate key, so exactly one default profile
            // named "----" remains.
            Profiles.Clear();
            Profiles.Add("----",
                new ExportProfile()
                {
                    TransferSyntax = DicomExport.MVXTransferSyntax.JpegLossy,
                    CompressionQ = 95,
                    SCMultiframe = false,
                    ForceConversion = false
                });
        }                

        public SerializableDictionary<string, ExportProfile> Profiles = new SerializableDictionary<string, ExportProfile>();

        [Serializable]
        public class ExportProfile
        {

            public DicomExport.MVXTransferSyntax TransferSyntax = DicomExport.MVXTransferSyntax.JpegLossy;
            public int CompressionQ = 95;
            public bool SCMultiframe = false;
            public bool ForceConversion = false;

        }

        public DicomCDExportSettings()
        {
            // The Profiles field initializer runs before this body, so Reset finds a non-null
            // dictionary.
            Reset();            
        }
    }
}
