/*
 * Keeps DICOM tag filter parameters as XML in an injected stream storage, one file for each pair
 * of machine name and user name. Load falls back to a default list of preferred tags when opening
 * or deserializing fails. Save overwrites the same path.
 */
using System;
using System.Linq;
using Welsario.Dicom.Windows;
using Welsario.Framework;
using Welsario.MultiVox.Base.StreamStorage;

namespace Welsario.MultiVox.Base.DicomFilterParameters
{
    public class Storage : IDicomFilterParametersStorage
    {
        readonly IStreamStorage streamStorage;

        string Path
        {
            // Read again from Environment on every access, so a different machine or login reads
            // and writes a different file.
            get { return string.Format(@"DicomFilterParameters\{0}-{1}.xml", Environment.MachineName, Environment.UserName); }
        }
        readonly System.Xml.Serialization.XmlSerializer xmlSerializer = XmlSerializerCache.GetSerializer(typeof(DicomTagFilterParameters));
        public Storage(IStreamStorage streamStorage)
        {
            this.streamStorage = streamStorage;
        }

        public DicomTagFilterParameters Load()
        {
            // Created first so that the catch block has an object to fill when the file is missing
            // or cannot be read.
            DicomTagFilterParameters dicomTagFilterParameters=new DicomTagFilterParameters();
            try
            {
                using (var stream = streamStorage.OpenRead(Path))
                {
                    dicomTagFilterParameters = (DicomTagFilterParameters)xmlSerializer.Deserialize(stream);
                }
            }
            catch
            {
                // Each default value becomes a TagID whose Path holds only that one value. Other
                // parameter fields keep their constructor defaults.
                dicomTagFilterParameters.PreferredTags = new uint[] { 0x00100010, 0x00100020, 0x00100030, 0x00080020, 0x00080030, 0x00080090, 0x00080018, 0x00080060, 0x00200011, 0x00200013, 0x00200060 }.Select(w => new TagID() { Path = new[] { w } }).ToArray();
            }

       
            return dicomTagFilterParameters;
        }

        public void Save(DicomTagFilterParameters parameters)
        {
            using (var stream = streamStorage.OpenWrite(Path))
            {
                xmlSerializer.Serialize(stream, parameters);
            }
        }
    }
}
