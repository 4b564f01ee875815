/*
 * Holds two process-wide export streams, one for CD export and one for DICOM send, which other
 * code assigns and reads through static properties.
 */
using Welsario.Dicom.Lib;

namespace Welsario.MultiVox.Base
{
    public static class DicomExportInstance
    {
        /// <summary>
        /// Stays null until a caller assigns CDExportStream.
        /// </summary>
        private static ICleanableExportStream m_CDExportStream;

        public static ICleanableExportStream CDExportStream
        {
            get
            {
                return m_CDExportStream;
            }
            set
            {
                m_CDExportStream = value;
            }
        }

        private static IDicomExportStream m_DICOMSendStream;

        public static IDicomExportStream DICOMSendStream
        {
            get
            {
                return m_DICOMSendStream;
            }
            set
            {
                m_DICOMSendStream = value;
            }
        }
    }
}
