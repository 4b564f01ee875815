using System.Data;
using System.IO;

namespace Welsario.Dicom.Lib.Utils
{
    /// <summary>
    /// Data set of the DICOM dictionary, filled from the XML resource that sits beside the class
    /// in its assembly (resource name: namespace of the class + ".DicomDictionary.xml").
    /// </summary>
    public class DicomDictionary : DataSet
    {
        public DicomDictionary()
        {
            DataSetName = "DicomDictionary";
        }

        /// <summary>
        /// Reads schema and data from the embedded XML resource; throws when the assembly has none.
        /// </summary>
        protected void ReadXmlFromResource()
        {
            var type = GetType();
            var name = type.Namespace + ".DicomDictionary.xml";
            using (Stream stream = type.Assembly.GetManifestResourceStream(name))
            {
                if (stream == null)
                    throw new FileNotFoundException("Resource not found", name);
                ReadXml(stream, XmlReadMode.ReadSchema);
            }
        }
    }
}
