/*
 * Builds an in-memory ImageSeries from local-cache loading callbacks. A loading runs
 * StartSeriesLoading or StartSeriesAppend, then one or more ABBFramesReady batches. It ends with
 * FinishSeriesLoading or CloseReport, which set the completion flags and raise
 * SeriesLoadingComplete. ImageActivator turns each parsed frame header into an Image, sharing the
 * binaryBoxes and dataSets collections across frames. DICOM data sets are read once per path and
 * supply the modality LUT and, when the header has no usable scale, the pixel scale.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Welsario.Imaging;
using Welsario.Imaging.Store;
using Welsario.Dicom.Lib;
using Welsario.Dicom.Imaging;
using Welsario.MultiVox.Base;
using System.IO;
using Welsario.EntLib;
using Welsario.EntLib.Logging;
using Welsario.Framework;
using Welsario.Imaging.Windows;

namespace Welsario.MultiVox.BaseControllers.SyncSeriesLoader
{
    /// <summary>
    /// MarshalByRefObject lets callers in another application domain reach this instance through a
    /// proxy instead of a copy.
    /// </summary>
    public class SyncLocalCacheReport : MarshalByRefObject, ILocalCacheReport
    {
		/// <summary>
		/// Set by either start call and cleared only by FinishSeriesLoading; frames arriving while
		/// it is false throw.
		/// </summary>
		private bool __started = false;

        public event EventHandler SeriesLoadingComplete;

        private ImageSeries series = null;
        public ImageSeries Series
        {
            get
            {
                return series;
            }
        }

        private Guid seriesGuid;

        private bool loadingComplete = false;
        private bool loadingFailed = false;

        public bool LoadingFailed
        {
            get
            {
                return loadingFailed;
            }
        }

        public bool LoadingComplete
        {
            get
            {
                return loadingComplete;
            }
        }

        private ImageActivator imageActivator;

        public SyncLocalCacheReport(IRis ris)
        {
            this.ris = ris;
            imageActivator = new ImageActivator(StreamFactoryInstance.ReadonlyStreamFactory);
        }

        IRis ris;

        public IRis Ris
        {
            get
            {
                return ris;
            }
        }

        string seriesInfoXML;

        /// <summary>
        /// Keyed by data-set file path. A failed read stores null, so that path is not read again
        /// until the cache is cleared.
        /// </summary>
        Dictionary<string, DicomDataSet> dataSetCache = new Dictionary<string, DicomDataSet>();

        /// <summary>
        /// Both are passed to every CreateImage call; binaryBoxes is cleared on each start,
        /// dataSets only by FinishSeriesLoading.
        /// </summary>
        Dictionary<Guid, BinaryBox> binaryBoxes = new Dictionary<Guid, BinaryBox>();
        List<DicomDataSet> dataSets = new List<DicomDataSet>();

        private void _FrameReady(DataSourceFileNames fileNames, string frameStorageHeader)
        {
            if (!__started)
            {
                throw new Exception("Series writing not started");
            }

            XmlDocument frameStorageHeaderDoc = new XmlDocument();
            frameStorageHeaderDoc.LoadXml(frameStorageHeader);

            XmlElement frameStorageHeaderEl = frameStorageHeaderDoc.DocumentElement;

            Image image = 
                imageActivator.CreateImage(frameStorageHeaderEl, fileNames.PixelData, binaryBoxes, dataSets);

            DicomDataSet dicomDataSet = null;

            if (fileNames.DicomDataSet != null)
            {
                if (dataSetCache.ContainsKey(fileNames.DicomDataSet))
                {
                    dicomDataSet = dataSetCache[fileNames.DicomDataSet];
                }
                else
                {
                    // Files whose extension starts with .dds are read with DicomReader; every
                    // other extension goes through DicomFileReader.
                    bool use_file_reader = true;

                    if (Path.GetExtension(fileNames.DicomDataSet).ToLower().StartsWith(".dds"))
                    {
                        use_file_reader = false;
                    }
                    
                    
                    using (Stream str = File.OpenRead(fileNames.DicomDataSet))
                    {
                        
                        // Only parse errors are caught: they are logged and leave the data set
                        // null, so the frame is still added without LUT, scale or data set. A file
                        // that cannot be opened throws out of _FrameReady.
                        try
                        {
                            if (use_file_reader)
                            {
                                dicomDataSet =
                                    (new DicomFileReader(str)).ReadDataSet();
                            }
                            else
                            {
                                dicomDataSet =
                                    (new DicomReader(str)).ReadDataSet();
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.Write(ex);
                        }
                    }

                    dataSetCache[fileNames.DicomDataSet] = dicomDataSet;
                }
            }

            if (dicomDataSet != null)
            {
                ModalityLut ml = DicomImageReader.CreateModalityLUT(dicomDataSet);

                if (ml != null)
                    image.Lut.ModalityLut = ml;
                
                string scaleX = frameStorageHeaderEl.GetAttribute("ScaleX");
                string scaleY = frameStorageHeaderEl.GetAttribute("ScaleY");

                // A header scale that is missing or exactly "1" on either axis counts as unknown.
                // For example, ScaleX "0.5" with ScaleY "1" still takes both values from the data
                // set when it provides one.
                if (scaleX == String.Empty || scaleY == String.Empty
                    || scaleX == "1" || scaleY == "1")
                {
                    System.Drawing.SizeF? sizeFromDs = FrameDbInfoHelper.ScaleFromDataSet(dicomDataSet);

                    if (sizeFromDs != null)
                    {
                        image.Scale = sizeFromDs.Value;
                    }
                }

                image.DataSet = dicomDataSet;
            }

            // The first frame creates the series and fills its XML info, GUID and RIS information.
            // After StartSeriesAppend with an existing series, frames are added to it instead.
            if (series == null)
            {
                series = new ImageSeries(image);

                if (seriesInfoXML != null)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(seriesInfoXML);
                    series.SeriesDbInfo = doc.DocumentElement;
                }

                series.Complete = false;
                series.Guid = seriesGuid;
                series.InfoEx = ris.GetInformation(seriesGuid);

				image.InfoEx = new ImageOverlayInfo(image, series.InfoEx);
            }
            else
            {
                series.Add(image);

                image.InfoEx = new ImageOverlayInfo(image, series.InfoEx);
            }
        }

        #region ILocalCacheReport Members

        public void ABBFramesReady(DataSourceFileNames[] fileNames, string[] frameStorageHeader)
        {
            // Frames and headers are paired by index; a header array shorter than fileNames throws
            // IndexOutOfRangeException.
            for (int i = 0; i < fileNames.Length; i++)
            {
                _FrameReady(fileNames[i], frameStorageHeader[i]);
            }
        }

        public void CloseReport()
        {
			// Marks the loading as failed and complete but leaves __started set. A later
			// StartSeriesLoading on this instance therefore throws, while StartSeriesAppend does
			// not check.
			if (__started)
			{
				loadingFailed = true;
				loadingComplete = true;

				if (SeriesLoadingComplete != null)
				{
					SeriesLoadingComplete(this, EventArgs.Empty);
				}
			}
        }

        /// <summary>
        /// Cache-storage, temporary-frame and text notifications have no effect on this report.
        /// </summary>
        public void FileStoredInLocalCache(string source_file, string cache_file)
        {
        }

        public void FinishSeriesLoading()
        {
            if (!__started)
            {
                throw new Exception("Series writing not started");
            }

            // The series stays readable through Series afterwards. The per-loading caches are
            // cleared only after the event handlers have run.
            __started = false;

            if (series != null)
            {
                series.Complete = true;
            }
            loadingComplete = true;

			if (SeriesLoadingComplete != null)
			{
				SeriesLoadingComplete(this, EventArgs.Empty);
			}

            dataSetCache.Clear();
            dataSets.Clear();
        }

        public void StartSeriesLoading(Guid seriesGuid, string seriesInfoXML, int? imagesCount)
        {
            if (__started)
            {
                throw new Exception("Series loading already started");
            }

            __started = true;

            series = null;
            loadingComplete = false;
            loadingFailed = false;

            dataSetCache.Clear();

            this.seriesInfoXML = seriesInfoXML;
            this.seriesGuid = seriesGuid;

            binaryBoxes.Clear();
        }

        public void StartSeriesAppend(Guid seriesGuid, string seriesInfoXML)
        {
            // Unlike StartSeriesLoading, this neither checks __started nor resets the series or
            // flags, so new frames extend the current series.
            __started = true;

            dataSetCache.Clear();

            this.seriesInfoXML = seriesInfoXML;
            this.seriesGuid = seriesGuid;

            binaryBoxes.Clear();
        }

        public void TempFrameReady(System.Drawing.Size size, Welsario.Imaging.PixelFormat format, string tempBinaryBox, Guid imageGuid, System.Drawing.SizeF scale)
        {
        }

        public void TextReport(string message)
        {
        }

        #endregion
    }
}
