/*
 * Serializable holder for two file paths, one for pixel data and one for a DICOM data set. The
 * constructors let either or both be left null, and the properties can set them later.
 */
namespace Welsario.MultiVox.Base
{
	using System;

    [Serializable]
    public class DataSourceFileNames
    {
        private string pixelData;
        private string dicomDataSet;

        public string PixelData
        {
            get
            {
                return pixelData;
            }
            set
            {
                pixelData = value;
            }
        }

        public string DicomDataSet
        {
            get
            {
                return dicomDataSet;
            }
            set
            {
                dicomDataSet = value;
            }
        }

        public DataSourceFileNames()
        {}

        /// <summary>
        /// Leaves DicomDataSet null until it is set through the property.
        /// </summary>
        public DataSourceFileNames(string pixelData)
        {
            this.pixelData = pixelData;
        }

        public DataSourceFileNames(string pixelData, string dicomDataSet)
        {
            this.pixelData = pixelData;
            this.dicomDataSet = dicomDataSet;
        }
    }

}
