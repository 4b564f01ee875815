/*
 * Gives fixed answers to a DICOM export routine that writes film pages out. Every image is forced
 * to secondary capture, no transfer syntax is preferred or converted, no encoder parameters are
 * supplied, and each image starts from a new, empty data set. The only state is the progress
 * object passed to the constructor, which is handed back unchanged.
 */
using System;
using Welsario.Dicom.Imaging;
using Welsario.Dicom.Lib;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.Codecs.Imaging;

namespace Welsario.MultiVox.FilmMaker.PrintController
{
    public class FilmToDCMContext : IDicomExportContext
    {
        private IProgress progress;

        public FilmToDCMContext(IProgress progress)
        {
            this.progress = progress;
        }

        #region IDicomExportContext Members

        public bool ForceToSecondaryCapture
        {
            // Always true, so exported film images are written as secondary capture.
            get { return true; }
        }

        /// <summary>
        /// Fills no module, so every module takes the defaults and the empty data set.
        /// </summary>
        public bool FillDicomModule(GenericImageIOD imageIOD, DicomModule dicomModule, ImageSeries imageSeries, Image image)
        {
            return false;
        }

        public bool ForceTransferSyntaxConversion
        {
            get { return false; }
        }

        public DicomDataSet GetDicomDataSet(Image image)
        {
            // A new instance on each call, so no tags carry over from one image to the next.
            return new DicomDataSet();
        }

        public IProgress IProgress
        {
            get { return progress; }
        }

        public string PreferedTransferSyntax
        {
            get { return null; }
        }

        #endregion

        #region ISaveContext Members


        public ImageEncoderParameters EncoderParameters
        {
            get { return null; }
        }

        public bool TrySecondaryCaptureOnError
        {
            get { return false; }
        }

        public bool UseMultiFrameSecondaryCapture
        {
            get { return false; }
        }

        #endregion
    }
}
