/*
 * Pairs an image frame with series information. DicomDataSet is read through the frame on each
 * access rather than stored.
 */
using Welsario.Dicom.Lib;
using Welsario.Imaging;

namespace Welsario.MultiVox.Base
{
    public class ImageOverlayInfo : IInfoEx
    {
        public SeriesInfoBase Information
        {
            get { return information; }
        }

        public Image Frame
        {
            get { return frame; }
        }

        public DicomDataSet DicomDataSet
        {
            get { return frame.DataSet; }
        }

        private SeriesInfoBase information;
        private Image frame;

        public ImageOverlayInfo(Image frame, SeriesInfoBase infoBase)
        {
            this.frame = frame;
            this.information = infoBase;          
        }

        #region Члены IInfoEx

        /// <summary>
        /// Shallow copy: the clone shares the same frame and series information objects as the
        /// original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone() as ImageOverlayInfo;
        }

        #endregion
    }
}
