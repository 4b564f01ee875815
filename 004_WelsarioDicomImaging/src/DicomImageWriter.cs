/*
 * Turns image series into DICOM IODs and passes each one to a sink: files in a directory, files
 * recorded in a DICOMDIR, a C-STORE session with a storage server, or a caller delegate. Each
 * public entry point fills a WriterContext whose WriteSeriesIODs delegate picks the sink, then
 * calls the private WriteImageSeries once per series. That method tries the source SOP class first
 * and may fall back to Secondary Capture. The builders are iterators, so each IOD is built only
 * when the sink asks for it. Sending runs on a pool thread that shares two locked queues and an
 * end event with the caller.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

using Welsario.Codecs.Imaging;
using Welsario.Dicom.Lib;
using Welsario.Dicom.Services;
using Welsario.Imaging;

using WelsarioEntLogging = Welsario.EntLib.Logging;

namespace Welsario.Dicom.Imaging
{
    using Welsario.Framework;

    /// <summary>
    /// All members are static; the state of one call lives in its own WriterContext instance, so
    /// separate calls share no data.
    /// </summary>
    public class DicomImageWriter
    {
        /// <summary>
        /// Carries the chosen sink and its settings through one public call; the builders, the
        /// sinks and the sending worker all read and write the same instance.
        /// </summary>
        private class WriterContext
        {
            #region Публичные объекты и методы

            /// <summary>
            /// WriteImageSeries treats None and BuildingIOD as the stages in which the Secondary
            /// Capture retry is still allowed; Writing, Sending and Processing are set by the sinks
            /// and block it.
            /// </summary>
            public enum ProcessingStageEnum
            {
                None,
                BuildingIOD,
                Writing,
                Sending,
                Processing,
            }

            #endregion

            #region Закрытые объекты и методы

            /// <summary>
            /// Set by each public entry point to WriteSeriesIODsToFile, SendSeriesIODs or
            /// ProcessSeriesIODs; every builder path ends by passing its IOD sequence to it.
            /// </summary>
            internal DicomImageWriter.WriterContext.WriteSeriesIODsDelegate WriteSeriesIODs;
            internal IDicomExportContext DicomExportContext;
            /// <summary>
            /// Non-null only for WriteDicomDir; WriteIODToFile then takes file IDs from existing
            /// records or adds new records.
            /// </summary>
            internal DicomDir DicomDir;
            internal DirectoryInfo DirInfo;
            /// <summary>
            /// Replaced by a fresh list before each series in the file-writing entry points and
            /// filled by WriteSeriesIODsToFile; it stays null for sending and processing.
            /// </summary>
            internal List<FileInfo> WritedSeriesFiles;
            internal StoreClient.Config SendConfig;
            internal StoreClient.OnResponseDelegate OnSendResponse;
            internal ProcessIODDelegate ProcessingDelegate;
            /// <summary>
            /// Passed unchanged to every ProcessingDelegate call, including the closing call with
            /// null IOD and data set.
            /// </summary>
            internal object ProcessingContext;

            public ProcessingStageEnum ProcessingStage;

            /// <summary>
            /// The exception list exists from construction because SendSeriesIODs and the sending
            /// worker use it without null checks.
            /// </summary>
            internal WriterContext()
            {
                Exceptions = new List<Exception>();
            }

            /// <summary>
            /// Called before a Secondary Capture retry, so the series' file list holds only the
            /// names the retry writes.
            /// </summary>
            internal void Reset()
            {
                if (WritedSeriesFiles != null)
                    WritedSeriesFiles.Clear();
            }

            /// <summary>
            /// Filled by the sending worker when its store session throws; SendSeriesIODs rethrows
            /// the last entry on the calling thread.
            /// </summary>
            internal List<Exception> Exceptions
            {
                get;
                private set;
            }

            /// <summary>
            /// Stays null when the source SOP class is not an image class or when
            /// ForceToSecondaryCapture skips the check; GetRepeatableSOPInstanceUID appends the
            /// frame index only when this is true.
            /// </summary>
            internal bool? FromMultiframeSource { get; set; }

            internal delegate void WriteSeriesIODsDelegate(IEnumerable<Tuple<GenericImageIOD, DicomDataSet>> imageIODs, WriterContext writerContext, IProgress progress);

            /// <summary>
            /// Pairs a transfer syntax UID with the IOD it applies to.
            /// </summary>
            internal struct DicomFileInfo
            {
                internal DicomFileInfo(string transferSyntax, GenericImageIOD imageIOD)
                {
                    this.TransferSyntax = transferSyntax;
                    this.ImageIOD = imageIOD;
                }

                internal string TransferSyntax;
                internal GenericImageIOD ImageIOD;
            }

            /// <summary>
            /// Diagnostic switch, off by default. When enabled, SendSeriesIODs waits after each
            /// instance until the send queue is empty and then up to 60 seconds for a response, so
            /// instances go out one at a time.
            /// </summary>
            internal BooleanSwitch SynchronizedSendResponseSwitch = new BooleanSwitch("DicomImageWriter.WriterContext.SynchronizedSendResponseSwitch", "DicomImageWriter.WriterContext.SynchronizedSendResponseSwitch", "false");

            #endregion
        }

        #region Открытые объекты и методы

        /// <summary>
        /// Обработка серий: Создание и передача IOD описывающих серии изображений по сходному с SendImageSeries алгоритму без выполнения
        /// собственно сетевого ввода/вывода.
        /// Этот особый метод создан для получения доступа к построенным IOD.
        /// </summary>
        /// <param name="series">Массив серии изображений для обработки.</param>
        /// <param name="processingDelegate">Делегат обработки созданного IOD.</param>
        /// <param name="processingContext">Контекст процесса обработки. Может быть любым объектом, значение этого контекста передается в каждый
        /// вызов делегата.</param>
        /// <param name="dicomExportContext">Контекст экспорта, обеспечивает заполнение Атрибутов IOD и его модулей.</param>
        public static void ProcessImageSeries(
            ImageSeries[] series,
            ProcessIODDelegate processingDelegate,
            object processingContext,
            IDicomExportContext dicomExportContext)
        {
            if (processingDelegate == null)
                throw new ArgumentNullException("processingDelegate");
            if (dicomExportContext == null)
                throw new ArgumentNullException("dicomExportContext");
            if (series == null)
                throw new ArgumentNullException("series");
            if (series.Length == 0)
                throw new ArgumentException("No one series supplied for sending.", "series");

            // The processing sink needs no directory, DICOMDIR or store settings; only the
            // delegate and its context are set.
            WriterContext writerContext = new WriterContext();
            writerContext.WriteSeriesIODs = ProcessSeriesIODs;
            writerContext.ProcessingDelegate = processingDelegate;
            writerContext.ProcessingContext = processingContext;
            writerContext.DicomExportContext = dicomExportContext;
            // The parent progress gets a range of one unit per series, for example 0 to 3 for
            // three series.
            PartialProgress imagesProgress = new PartialProgress(0f, series.Length, dicomExportContext.IProgress);
            imagesProgress.TraceParentValue = true;
            foreach (ImageSeries imageSeries in series)
            {
                // Each series gets a slice one unit wide starting at the current value of
                // imagesProgress.
                WriteImageSeries(imageSeries, writerContext, new PartialProgress(imagesProgress, imagesProgress.Value, imagesProgress.Value + 1));
                // Cancellation is only checked here, between series; the remaining series are
                // skipped.
                if (dicomExportContext.IProgress.Cancel)
                    break;
            }

            // Work already done is kept; the caller learns of the cancel only through this
            // exception.
            if (dicomExportContext.IProgress.Cancel)
                throw new CancelException();
        }

        /// <summary>
        /// Передача серий изображений на сервер хранения. Запись образов выполняется без записи на диск.
        /// </summary>
        /// <param name="series">Массив серии изображений для записи.</param>
        /// <param name="config">Параметры соединения с сервером хранения.</param>
        /// <param name="dicomExportContext">Контекст экспорта, обеспечивает заполнение Атрибутов IOD и его модулей.</param>
        public static void SendImageSeries(
            ImageSeries[] series,
            StoreClient.Config config,
            IDicomExportContext dicomExportContext)
        {
            // With no response handler, CheckResults stops sending at the first response that has
            // a failure status.
            SendImageSeries(series, config, dicomExportContext, null);
        }

        /// <summary>
        /// Передача серий изображений на сервер хранения. Запись образов выполняется без записи на диск.
        /// </summary>
        /// <param name="series">Массив серии изображений для записи.</param>
        /// <param name="config">Параметры соединения с сервером хранения.</param>
        /// <param name="dicomExportContext">Контекст экспорта, обеспечивает заполнение Атрибутов IOD и его модулей.</param>
        /// <param name="onSendResponse">Делегат приема ответа сервера на операцию передачи образа.</param>
        public static void SendImageSeries(
            ImageSeries[] series,
            StoreClient.Config config,
            IDicomExportContext dicomExportContext,
            StoreClient.OnResponseDelegate onSendResponse)
        {
            if (config == null)
                throw new ArgumentNullException("config");
            if (dicomExportContext == null)
                throw new ArgumentNullException("dicomExportContext");
            if (series == null)
                throw new ArgumentNullException("series");
            if (series.Length == 0)
                throw new ArgumentException("No one series supplied for sending.", "series");

            WriterContext writerContext = new WriterContext();
            // SendSeriesIODs and the sending worker read SendConfig and OnSendResponse from this
            // context.
            writerContext.WriteSeriesIODs = SendSeriesIODs;
            writerContext.SendConfig = config;
            writerContext.OnSendResponse = onSendResponse;
            writerContext.DicomExportContext = dicomExportContext;
            PartialProgress imagesProgress = new PartialProgress(0f, series.Length, dicomExportContext.IProgress);
            imagesProgress.TraceParentValue = true;
            foreach (ImageSeries imageSeries in series)
            {
                WriteImageSeries(imageSeries, writerContext, new PartialProgress(imagesProgress, imagesProgress.Value, imagesProgress.Value + 1));
                if (dicomExportContext.IProgress.Cancel)
                    break;
            }

            if (dicomExportContext.IProgress.Cancel)
                throw new CancelException();
        }

        /// <summary>
        /// Writes each series into dir as DICOM files named after their SOP Instance UIDs and
        /// returns one array of written files per series, in input order.
        /// </summary>
        public static FileInfo[][] WriteImageSeries(
            ImageSeries[] series,
            DirectoryInfo dir,
            IDicomExportContext dicomExportContext)
        {
            if (dir == null)
                throw new ArgumentNullException("dir");
            // The target directory must already exist; this method never creates it.
            if (!dir.Exists)
                throw new DirectoryNotFoundException(dir.FullName);

            WriterContext writerContext = new WriterContext();
            writerContext.DirInfo = dir;
            writerContext.WriteSeriesIODs = WriteSeriesIODsToFile;
            writerContext.DicomExportContext = dicomExportContext;
            PartialProgress imagesProgress = new PartialProgress(0f, series.Length, dicomExportContext.IProgress);
            imagesProgress.TraceParentValue = true;
            List<FileInfo[]> totalWritedFiles = new List<FileInfo[]>();
            foreach (ImageSeries imageSeries in series)
            {
                // A fresh list per series keeps each inner array limited to that series' files.
                writerContext.WritedSeriesFiles = new List<FileInfo>();
                WriteImageSeries(imageSeries, writerContext, new PartialProgress(imagesProgress, imagesProgress.Value, imagesProgress.Value + 1));
                totalWritedFiles.Add(writerContext.WritedSeriesFiles.ToArray());
                if (dicomExportContext.IProgress.Cancel)
                    break;
            }

            if (dicomExportContext.IProgress.Cancel)
                throw new CancelException();

            // Reached only without cancellation, so there is one inner array for every input
            // series.
            return totalWritedFiles.ToArray();
        }

        /// <summary>
        /// Writes the series as files beside the DICOMDIR file, registers them in dicomDir, saves
        /// it and returns the same object.
        /// </summary>
        public static DicomDir WriteDicomDir(
            ImageSeries[] series,
            DicomDir dicomDir,
            IDicomExportContext dicomExportContext)
        {
            if (dicomDir == null)
                throw new ArgumentNullException("dicomDir");
            if (dicomDir.FileInfo == null)
                throw new InvalidDataException("RootDirInfo is null in supplied DicomDir object");
            // The DICOMDIR file itself may be new, but the folder that holds it must exist.
            if (!new DirectoryInfo(Path.GetDirectoryName(dicomDir.FileInfo.FullName)).Exists)
                throw new DirectoryNotFoundException(dicomDir.FileInfo.FullName);

            WriterContext writerContext = new WriterContext();
            writerContext.DicomDir = dicomDir;
            // File IDs from the DICOMDIR are resolved relative to the folder holding the DICOMDIR
            // file.
            writerContext.DirInfo = dicomDir.FileInfo.Directory;
            writerContext.WriteSeriesIODs = WriteSeriesIODsToFile;
            writerContext.DicomExportContext = dicomExportContext;
            PartialProgress imagesProgress = new PartialProgress(0f, series.Length, dicomExportContext.IProgress);
            imagesProgress.TraceParentValue = true;
            List<FileInfo[]> totalWritedFiles = new List<FileInfo[]>();
            foreach (ImageSeries imageSeries in series)
            {
                writerContext.WritedSeriesFiles = new List<FileInfo>();
                WriteImageSeries(imageSeries, writerContext, new PartialProgress(imagesProgress, imagesProgress.Value, imagesProgress.Value + 1));
                totalWritedFiles.Add(writerContext.WritedSeriesFiles.ToArray());
                if (dicomExportContext.IProgress.Cancel)
                    break;
            }

            // The DICOMDIR is saved before the cancel check, so records for files written before a
            // cancel are kept on disk.
            dicomDir.Write();

            if (dicomExportContext.IProgress.Cancel)
                throw new CancelException();

            return dicomDir;
        }
        #endregion

        #region Закрытые объекты и методы

        /// <summary>
        /// Prefix of every UID this writer generates or rewrites; a UID that already starts with it
        /// is kept as it is.
        /// </summary>
        private const string RootUID = "1.2.643.18619941";
        /// <summary>
        /// DICOM tag (0018,1164), read as a fallback pixel spacing for Secondary Capture images.
        /// </summary>
        private const uint ImagerPixelSpacingTag = 0x00181164;
        /// <summary>
        /// Matched in EncodeFrame together with the SV1 variant below; for the SV1 UID the lossless
        /// encoder gets selection value 1.
        /// </summary>
        private const string JpegLosslessTransferSyntax = "1.2.840.10008.1.2.4.57";
        private const string JpegLosslessSV1TransferSyntax = "1.2.840.10008.1.2.4.70";

        /// <summary>
        /// Writes one series through the context's sink, choosing between the source SOP class and
        /// a Secondary Capture fallback.
        /// </summary>
        private static void WriteImageSeries(
            ImageSeries series,
            WriterContext writerContext,
            IProgress progress)
        {
            IDicomExportContext imagesContext = writerContext.DicomExportContext;

            writerContext.ProcessingStage = WriterContext.ProcessingStageEnum.None;

            // With ForceToSecondaryCapture set, the source SOP class is never tried.
            if (!imagesContext.ForceToSecondaryCapture)
            {
                try
                {
                    // The first image's data set alone decides the SOP class, and with it the
                    // image or non-image path and the multi-frame or single-frame builder.
                    Image image = series[0];
                    DicomDataSet dataset = imagesContext.GetDicomDataSet(image);
                    SOPCommonModule commonModule = new SOPCommonModule(dataset);
                    string sopClass = commonModule.SOPClassUID;
                    // A missing SOP Class UID reaches the generic handler below while the stage is
                    // still None, so it can lead to the Secondary Capture retry.
                    if (sopClass == null)
                        throw new Exception("Undefined SOP Class.");

                    // A class not listed as an image class still counts as an image when its data
                    // set holds a valid Image Pixel module.
                    bool isImageObject = DicomIOD.IsImageClass(sopClass);
                    if (!isImageObject)
                    {
                        isImageObject = new ImagePixelModule(dataset).Valid();
                    }

                    if (isImageObject)
                        writerContext.FromMultiframeSource = DicomIOD.IsMultiFrameImageClass(sopClass);

                    // Both calls choose the multi-frame or single-frame builder from the SOP class
                    // in the same way.
                    if (isImageObject)
                        WriteOriginalImageIOD(series, sopClass, writerContext, progress);
                    else
                        WriteOriginalNoneImageIOD(series, sopClass, writerContext, progress);

                    // Success skips the fallback below.
                    return;
                }
                catch (DimseSessionRequredServiceAbsentException dimseExcep)
                {
                    // This exception is logged and rethrown unless TrySecondaryCaptureOnError is
                    // set, whatever the stage.
                    WelsarioEntLogging.Log.WriteError(dimseExcep);
                    if (!imagesContext.TrySecondaryCaptureOnError)
                        throw dimseExcep;
                }
                catch (Exception exception)
                {
                    WelsarioEntLogging.Log.WriteError(exception);
                    // Other failures fall back only when fallback is enabled and the stage at the
                    // time was None or BuildingIOD; once a sink has set Writing, Sending or
                    // Processing the exception is rethrown.
                    if (!imagesContext.TrySecondaryCaptureOnError ||
                        ((writerContext.ProcessingStage != DicomImageWriter.WriterContext.ProcessingStageEnum.BuildingIOD)
                        && (writerContext.ProcessingStage != DicomImageWriter.WriterContext.ProcessingStageEnum.None)))
                    {
                        throw exception;
                    }
                }
            }

            WelsarioEntLogging.Log.Write("Make secondary capture IOD.");
            // The retry starts with an empty file list and progress wound back to the start of
            // this series' slice.
            writerContext.Reset();
            progress.Value = progress.Minimum;
            WriteSCImageIOD(series, writerContext, progress);
        }

        /// <summary>
        /// Builds the IODs lazily and passes them to the sink; building code runs inside the sink's
        /// enumeration, so build errors surface from WriteSeriesIODs.
        /// </summary>
        private static void WriteOriginalImageIOD(
            ImageSeries series,
            string sopClass,
            WriterContext writerContext,
            IProgress progress)
        {
            IEnumerable<Tuple<GenericImageIOD, DicomDataSet>> imageIODs = null;
            writerContext.ProcessingStage = DicomImageWriter.WriterContext.ProcessingStageEnum.BuildingIOD;

            if (DicomIOD.IsMultiFrameImageClass(sopClass))
                imageIODs = MakeOriginalMultiFrameImageIOD(series, writerContext);
            else
                imageIODs = MakeOriginalSingleFrameSeriesIODs(series, writerContext);

            // The sink steps this progress by one per instance, over a range of series.Count.
            PartialProgress seriesProgress = new PartialProgress(0, series.Count, progress, 0f, 100f);
            writerContext.WriteSeriesIODs(imageIODs, writerContext, seriesProgress);
        }

        /// <summary>
        /// Builds one multi-frame IOD for the whole series: modules come from the first image and
        /// its data set, and every image of the series adds one pixel data container as a frame.
        /// </summary>
        private static IEnumerable<Tuple<GenericImageIOD, DicomDataSet>> MakeOriginalMultiFrameImageIOD(
            ImageSeries series,
            WriterContext writerContext)
        {
            IDicomExportContext imagesContext = writerContext.DicomExportContext;
            writerContext.ProcessingStage = DicomImageWriter.WriterContext.ProcessingStageEnum.BuildingIOD;
            Image image = series[0];
            DicomDataSet dataset = imagesContext.GetDicomDataSet(image);
            GenericImageIOD imageIOD = PreBuildOriginalImageIOD(image, dataset, imagesContext);
            List<DicomDataSet.PixelDataContainer> pixelDataContainers = new List<DicomDataSet.PixelDataContainer>();
            foreach (Image img in series)
            {
                // Containers are added in series order, so frame n of the IOD is image n of the
                // series.
                pixelDataContainers.Add(GetPixelDataContainer(img, imageIOD.ImagePixel, imagesContext));
            }

            imageIOD.ImagePixel.PixelData = pixelDataContainers.ToArray();
            // A null module argument is passed once all frames are attached, after the per-module
            // filling done in PreBuildOriginalImageIOD.
            imagesContext.FillDicomModule(imageIOD, null, series, image);
            imageIOD.Validate(true);
            // The source data set travels with the IOD so the sink updates it instead of building
            // a new one from the IOD.
            yield return new Tuple<GenericImageIOD, DicomDataSet>(imageIOD, dataset);
        }

        /// <summary>
        /// Yields one IOD per image, each built from that image's own data set and SOP class.
        /// </summary>
        private static IEnumerable<Tuple<GenericImageIOD, DicomDataSet>> MakeOriginalSingleFrameSeriesIODs(
            ImageSeries series,
            WriterContext writerContext)
        {
            IDicomExportContext imagesContext = writerContext.DicomExportContext;

            for (int index = 0; index < series.Count; index++)
            {
                // Set again on every pass because the sink changes the stage between items; a
                // build failure on a later image is thus reported as BuildingIOD.
                writerContext.ProcessingStage = DicomImageWriter.WriterContext.ProcessingStageEnum.BuildingIOD;
                Image image = series[index];
                DicomDataSet dataset = imagesContext.GetDicomDataSet(image);
                GenericImageIOD imageIOD = PreBuildOriginalImageIOD(image, dataset, imagesContext);
                imageIOD.ImagePixel.PixelData = new DicomDataSet.PixelDataContainer[] { GetPixelDataContainer(image, imageIOD.ImagePixel, imagesContext) };
                imagesContext.FillDicomModule(imageIOD, null, series, image);
                imageIOD.Validate(true);
                yield return new Tuple<GenericImageIOD, DicomDataSet>(imageIOD, dataset);
            }
        }

        /// <summary>
        /// Chooses between the same multi-frame and single-frame builders as WriteOriginalImageIOD.
        /// </summary>
        private static void WriteOriginalNoneImageIOD(
            ImageSeries series,
            string sopClass,
            WriterContext writerContext,
            IProgress progress)
        {
            IEnumerable<Tuple<GenericImageIOD, DicomDataSet>> imageIODs = null;
            writerContext.ProcessingStage = DicomImageWriter.WriterContext.ProcessingStageEnum.BuildingIOD;

            if (DicomIOD.IsMultiFrameImageClass(sopClass))
                imageIODs = MakeOriginalMultiFrameImageIOD(series, writerContext);
            else
                imageIODs = MakeOriginalSingleFrameSeriesIODs(series, writerContext);

            PartialProgress seriesProgress = new PartialProgress(0, series.Count, progress, 0f, 100f);
            writerContext.WriteSeriesIODs(imageIODs, writerContext, seriesProgress);
        }

        /// <summary>
        /// Yields one IOD per image from its own data set, with one pixel container each.
        /// </summary>
        private static IEnumerable<Tuple<GenericImageIOD, DicomDataSet>> MakeOriginalNoneImageIODs(
            ImageSeries series,
            WriterContext writerContext)
        {
            IDicomExportContext imagesContext = writerContext.DicomExportContext;

            for (int index = 0; index < series.Count; index++)
            {
                writerContext.ProcessingStage = DicomImageWriter.WriterContext.ProcessingStageEnum.BuildingIOD;
                Image image = series[index];
                DicomDataSet dataset = imagesContext.GetDicomDataSet(image);
                GenericImageIOD imageIOD = PreBuildOriginalImageIOD(image, dataset, imagesContext);
                imageIOD.ImagePixel.PixelData = new DicomDataSet.PixelDataContainer[] { GetPixelDataContainer(image, imageIOD.ImagePixel, imagesContext) };
                imagesContext.FillDicomModule(imageIOD, null, series, image);
                imageIOD.Validate(true);
                yield return new Tuple<GenericImageIOD, DicomDataSet>(imageIOD, dataset);
            }
        }

        /// <summary>
        /// Writes the series as Secondary Capture: one multi-frame IOD when
        /// UseMultiFrameSecondaryCapture is set, the series has more than one image and all images
        /// match the first in pixel format and size; otherwise one single-frame IOD per image.
        /// </summary>
        private static void WriteSCImageIOD(
            ImageSeries series,
            WriterContext writerContext,
            IProgress progress)
        {
            bool useMultiFrameSC = writerContext.DicomExportContext.UseMultiFrameSecondaryCapture && series.Count > 1;
            if (useMultiFrameSC)
            {
                Image image1 = series[0];
                for (int i = 1; i < series.Count; i++)
                {
                    Image imageI = series[i];
                    // One mismatch is enough; three 512×512 images where the third has another
                    // format give three single-frame IODs.
                    if ((image1.Format != imageI.Format) || (image1.Size != imageI.Size))
                    {
                        useMultiFrameSC = false;
                        break;
                    }
                }
            }

            IEnumerable<Tuple<GenericImageIOD, DicomDataSet>> imageIODs = null;
            PartialProgress seriesProgress = new PartialProgress(0, series.Count, progress, 0f, 15f);
            if (useMultiFrameSC)
                imageIODs = MakeDerivedSCMultiFrameImageIOD(series, writerContext);
            else
                imageIODs = MakeDerivedSCSingleFrameSeriesIODs(series, writerContext);

            PartialProgress writerProgress = new PartialProgress(0, series.Count, progress, 0f, 100f);
            writerContext.WriteSeriesIODs(imageIODs, writerContext, writerProgress);
        }

        /// <summary>
        /// Yields one Secondary Capture IOD per image, gives each a repeatable SOP Instance UID and
        /// gives all of them one shared series UID.
        /// </summary>
        private static IEnumerable<Tuple<GenericImageIOD, DicomDataSet>> MakeDerivedSCSingleFrameSeriesIODs(
            ImageSeries series,
            WriterContext writerContext)
        {
            IDicomExportContext imagesContext = writerContext.DicomExportContext;
            String uidsCommonPart = null;
            String seriesInstanceUID = null;

            for (int index = 0; index < series.Count; index++)
            {
                writerContext.ProcessingStage = DicomImageWriter.WriterContext.ProcessingStageEnum.BuildingIOD;
                Image image = series[index];
                GenericImageIOD imageIOD = MakeDerivedSCSingleFrameImageIOD(image, imagesContext);
                // The prefix comes from the first IOD that yields a non-null one and is then kept
                // for the rest of the series.
                if (uidsCommonPart == null)
                    uidsCommonPart = GetUIDsParefixForReplacement(uidsCommonPart, imageIOD);

                // The loop index is the frame number appended for multi-frame sources, so image 2
                // of such a source gets ".2" after its rewritten UID.
                imageIOD.SOPCommon.SOPInstanceUID = GetRepeatableSOPInstanceUID(uidsCommonPart,
                    imageIOD.SOPCommon.SOPInstanceUID,
                    writerContext.FromMultiframeSource == true,
                    index);

                // Once the first IOD has fixed the series UID, every later IOD is placed in the
                // same series.
                if (seriesInstanceUID != null)
                {
                    ((ISeriesModule)imageIOD).Series.SeriesInstanceUID = seriesInstanceUID;
                }
                else if (imageIOD is ISeriesModule)
                {
                    // An image with no source data set (a film page) has no series UID yet.
                    if (((ISeriesModule)imageIOD).Series.SeriesInstanceUID == null)
                        ((ISeriesModule)imageIOD).Series.SeriesInstanceUID = DicomLib.NewUID(RootUID);
                    // The first IOD's series UID is rewritten into the RootUID space, the same way
                    // as the instance UIDs.
                    seriesInstanceUID = GetRepeatableSeriesInstanceUID(
                        uidsCommonPart,
                        ((ISeriesModule)imageIOD).Series.SeriesInstanceUID);

                    ((ISeriesModule)imageIOD).Series.SeriesInstanceUID = seriesInstanceUID;
                }

                imagesContext.FillDicomModule(imageIOD, null, series, image);
                imageIOD.Validate(true);
                // No source data set is paired with a Secondary Capture IOD; the sink creates one
                // with ToDataSet.
                yield return new Tuple<GenericImageIOD, DicomDataSet>(imageIOD, null);
            }
        }

        /// <summary>
        /// Maps a foreign SOP Instance UID into the RootUID space deterministically, so exporting
        /// the same source twice gives the same UIDs.
        /// </summary>
        private static string GetRepeatableSOPInstanceUID(string uidsCommonPart, string foreignSOPInstanceUID, bool fromMultiframeSource, int frameNumber)
        {
            // A UID already in the RootUID space is returned unchanged, without a frame suffix.
            if (foreignSOPInstanceUID.StartsWith(RootUID))
                return foreignSOPInstanceUID;
            string sopInstanceUID = null;

            // With prefix "1.2.3.4." the UID "1.2.3.4.6.7" becomes RootUID followed by
            // ".1.1.1.6.7".
            if (uidsCommonPart != null)
                sopInstanceUID = foreignSOPInstanceUID.Replace(uidsCommonPart, string.Format("{0}.1.1.1.", RootUID));
            else
            {
                using (MD5 algorithm = MD5.Create())
                {
                    // Without a prefix, the UTF-16 bytes of the UID are hashed with MD5, each byte
                    // is written as its decimal number, the digits are joined and the first 32
                    // characters kept, so the tail holds only digits.
                    Char[] str = algorithm.ComputeHash(Encoding.Unicode.GetBytes(foreignSOPInstanceUID)).SelectMany(b => b.ToString()).Take(32).ToArray();
                    sopInstanceUID = string.Format("{0}.1.1.1.{1}", RootUID, new string(str, 0, str.Length));
                }
            }

            // With frame number 2 the UID gains the suffix ".2".
            if (fromMultiframeSource)
                sopInstanceUID = string.Format("{0}.{1}", sopInstanceUID, frameNumber);

            return sopInstanceUID;
        }

        /// <summary>
        /// Same mapping as GetRepeatableSOPInstanceUID but with the segment ".1.1." and no frame
        /// suffix; with prefix "1.2.3.4." the UID "1.2.3.4.5" becomes RootUID followed by ".1.1.5".
        /// </summary>
        private static string GetRepeatableSeriesInstanceUID(string uidsCommonPart, string foreignSeriesInstanceUID)
        {
            if (foreignSeriesInstanceUID.StartsWith(RootUID))
                return foreignSeriesInstanceUID;

            {
                string seriesInstanceUID = null;

                if (uidsCommonPart != null)
                    seriesInstanceUID = foreignSeriesInstanceUID.Replace(uidsCommonPart, string.Format("{0}.1.1.", RootUID));
                else
                {
                    using (MD5 algorithm = MD5.Create())
                    {
                        Char[] str = algorithm.ComputeHash(Encoding.Unicode.GetBytes(foreignSeriesInstanceUID)).SelectMany(b => b.ToString()).Take(32).ToArray();
                        seriesInstanceUID = string.Format("{0}.1.1.{1}", RootUID, new string(str, 0, str.Length));
                    }
                }

                return seriesInstanceUID;
            }
        }

        /// <summary>
        /// Finds the leading part of the source UIDs that the callers replace with the RootUID
        /// segment; the incoming value is overwritten.
        /// </summary>
        private static string GetUIDsParefixForReplacement(string uidsCommonPart, GenericImageIOD imageIOD)
        {
            // The SOP Instance UID is compared with the series UID when the IOD has a series
            // module, otherwise with the study UID.
            if (imageIOD is ISeriesModule)
                uidsCommonPart = CommonPrefix(((ISeriesModule)imageIOD).Series.SeriesInstanceUID, imageIOD.SOPCommon.SOPInstanceUID);
            else
                uidsCommonPart = CommonPrefix(imageIOD.Study.StudyInstanceUID, imageIOD.SOPCommon.SOPInstanceUID);

            // Null here means one of the compared UIDs was missing; the SOP Instance UID is then
            // cut at the first dot found at or after index RootUID.Length + 7.
            if (uidsCommonPart == null)
            {
                string sopInstanceUID = imageIOD.SOPCommon.SOPInstanceUID;

                // A shorter UID gives no prefix, and the callers then use the hash form.
                if (sopInstanceUID.Length > RootUID.Length + 7)
                {
                    int commonPrefixLen = sopInstanceUID.IndexOf('.', RootUID.Length + 7);

                    if (commonPrefixLen > 0)
                        uidsCommonPart = sopInstanceUID.Substring(0, commonPrefixLen);
                }
            }

            return uidsCommonPart;
        }

        /// <summary>
        /// Common start of two strings, compared character by character; null when either string is
        /// null.
        /// </summary>
        private static string CommonPrefix(string str1, string str2)
        {
            if ((str1 == null) || (str2 == null))
                return null;

            // Positions past the end of str2 are compared with '^', which UIDs do not contain, so
            // the prefix never runs past str2; "1.2.3.4.5" and "1.2.3.4.6.7" give "1.2.3.4.".
            Char[] commonCharsStr = str1.Select((c1, i1) => new { c1 = c1, c2 = (str2.Length > i1) ? str2[i1] : '^' }).TakeWhile(p => (p.c1 == p.c2)).Select(p => p.c1).ToArray();

            return new string(commonCharsStr, 0, commonCharsStr.Length);
        }

        /// <summary>
        /// Wraps the whole-series Secondary Capture IOD in a one-item sequence so it goes through
        /// the same sink as per-image IODs.
        /// </summary>
        private static IEnumerable<Tuple<GenericImageIOD, DicomDataSet>> MakeDerivedSCMultiFrameImageIOD(
            ImageSeries series,
            WriterContext writerContext)
        {
            IDicomExportContext imagesContext = writerContext.DicomExportContext;
            writerContext.ProcessingStage = DicomImageWriter.WriterContext.ProcessingStageEnum.BuildingIOD;
            GenericImageIOD imageIOD = MakeDerivedSCMultiFrameImageIOD(series, imagesContext);
            imagesContext.FillDicomModule(imageIOD, null, series, series[0]);
            imageIOD.Validate(true);
            yield return new Tuple<GenericImageIOD, DicomDataSet>(imageIOD, null);
        }

        /// <summary>
        /// Builds an IOD of the data set's SOP class and fills its modules with the same steps as
        /// PreBuildOriginalImageIOD.
        /// </summary>
        private static GenericImageIOD PreBuildOriginalNoneImageIOD(
            Image image,
            DicomDataSet dataset,
            IDicomExportContext dicomExportContext)
        {
            SOPCommonModule originalSOPCommonModule = new SOPCommonModule(dataset);
            GenericImageIOD imageIOD = DicomIOD.FromSOPClassUID(originalSOPCommonModule.SOPClassUID, null, false) as GenericImageIOD;

            dataset.Add(new DicomElement(DicomLib.PixelSpacing, DicomLib.VR.DS, new double[] { image.Scale.Height, image.Scale.Width }));

            foreach (DicomModule module in imageIOD.GetDicomModules())
            {
                if (module is ImagePixelModule)
                {
                    if (IsDCMImageBufferStore(image.Data))
                        module.SetFromDataSet(dataset);
                    else
                        FillImagePixelModuleFromImage((ImagePixelModule)module, image);

                    module.UpdateDataSet(dataset, false, imageIOD.HasSignedData);

                    continue;
                }

                if (dicomExportContext.FillDicomModule(imageIOD, module, image.Series, image))
                {
                    if (module.Valid())
                        module.UpdateDataSet(dataset, true, imageIOD.HasSignedData);
                }
                else
                    module.SetFromDataSet(dataset);
            }

            if (imageIOD.SOPCommon.SOPInstanceUID == null)
                imageIOD.SOPCommon.SOPInstanceUID = originalSOPCommonModule.SOPInstanceUID;

            return imageIOD;
        }

        /// <summary>
        /// Builds an IOD of the data set's SOP class; each module is filled from the export context
        /// or from the source data set, and the pixel module from the source or the image.
        /// </summary>
        private static GenericImageIOD PreBuildOriginalImageIOD(
            Image image,
            DicomDataSet dataset,
            IDicomExportContext dicomExportContext)
        {
            SOPCommonModule originalSOPCommonModule = new SOPCommonModule(dataset);
            GenericImageIOD imageIOD = DicomIOD.FromSOPClassUID(originalSOPCommonModule.SOPClassUID, null, false) as GenericImageIOD;

            // Pixel Spacing from the image scale is written into the caller's data set, height
            // first, before the modules read from it.
            dataset.Add(new DicomElement(DicomLib.PixelSpacing, DicomLib.VR.DS, new double[] { image.Scale.Height, image.Scale.Width }));

            foreach (DicomModule module in imageIOD.GetDicomModules())
            {
                if (module is ImagePixelModule)
                {
                    // Pixel data read straight from a DICOM file keeps the source's Image Pixel
                    // module; other images get one derived from their format.
                    if (IsDCMImageBufferStore(image.Data))
                        module.SetFromDataSet(dataset);
                    else
                        FillImagePixelModuleFromImage((ImagePixelModule)module, image);

                    // The pixel module is written back into the data set before the remaining
                    // modules are handled.
                    module.UpdateDataSet(dataset, false, imageIOD.HasSignedData);

                    continue;
                }

                // A module the export context fills is written to the data set only if valid; a
                // module the context leaves alone is read from the data set.
                if (dicomExportContext.FillDicomModule(imageIOD, module, image.Series, image))
                {
                    if (module.Valid())
                        module.UpdateDataSet(dataset, true, imageIOD.HasSignedData);
                }
                else
                    module.SetFromDataSet(dataset);
            }

            // The source SOP Instance UID is kept unless the context set one.
            if (imageIOD.SOPCommon.SOPInstanceUID == null)
                imageIOD.SOPCommon.SOPInstanceUID = originalSOPCommonModule.SOPInstanceUID;

            return imageIOD;
        }

        /// <summary>
        /// Attaches a VOI LUT module only to IODs that can hold one and have none, and only when
        /// the export context fills it.
        /// </summary>
        private static void AddVOILUTModule(
            Image image,
            IDicomExportContext dicomExportContext,
            GenericImageIOD imageIOD)
        {
            IVOILUTModule lutModuleContainer = imageIOD as IVOILUTModule;
            if (lutModuleContainer != null)
            {
                VOILUTModule lutModule = lutModuleContainer.VOILUT;
                if (lutModule == null)
                {
                    lutModule = new VOILUTModule();
                    if (dicomExportContext.FillDicomModule(imageIOD, lutModule, image.Series, image))
                        lutModuleContainer.VOILUT = lutModule;
                }
            }
        }

        /// <summary>
        /// Derives Image Pixel attributes from the image format. One component gives MONOCHROME2,
        /// or MONOCHROME1 when the image LUT is inverted; three or four components give RGB with
        /// three samples; other counts throw.
        /// </summary>
        private static void FillImagePixelModuleFromImage(ImagePixelModule module, Image image)
        {
            if (image.Format.Components == 1)
            {
                module.SamplesPerPixel = 1;
                module.PhotometricInterpretation = ((image.Lut != null) && (image.Lut.Inversion)) ? "MONOCHROME1" : "MONOCHROME2";
            }
            else if ((image.Format.Components == 3) || (image.Format.Components == 4))
            {
                module.SamplesPerPixel = 3;
                module.PhotometricInterpretation = "RGB";
            }
            else
                throw new NotSupportedException(string.Format("Not supported number of components in image format {0}", image.Format));

            // One byte per component gives 8 bits allocated and stored, two bytes give 16 with
            // HighBit 15; other sizes throw.
            if (image.Format.BytesPerComponent == 1)
                module.BitsStored = module.BitsAllocated = 8;
            else if (image.Format.BytesPerComponent == 2)
                module.BitsStored = module.BitsAllocated = 16;
            else
                throw new NotSupportedException(string.Format("Not supported number of bytes per component in image format {0}", image.Format));

            module.HighBit = module.BitsStored - 1;
            module.Columns = image.Width;
            module.Rows = image.Height;
            // Signed formats give pixel representation 1; planar configuration 0 means colour
            // samples are interleaved.
            module.PixelRepresentation = image.Format.Signed ? 1 : 0;
            module.PlanarConfiguration = 0;
            module.SmallestImagePixelValue = image.Min;
            module.LargestImagePixelValue = image.Max;
        }

        /// <summary>
        /// Builds one Secondary Capture IOD for an image. SOP Common, Patient and Study come only
        /// from the export context; Series and Image come from the context or else the image's data
        /// set; the SC Image module is always read from the data set.
        /// </summary>
        private static SCImageIOD MakeDerivedSCSingleFrameImageIOD(
            Image image,
            IDicomExportContext dicomExportContext)
        {
            SCImageIOD scImage = new SCImageIOD();
            scImage.SetDefaults();

            dicomExportContext.FillDicomModule(scImage, scImage.SOPCommon, image.Series, image);
            dicomExportContext.FillDicomModule(scImage, scImage.Patient, image.Series, image);
            dicomExportContext.FillDicomModule(scImage, scImage.Study, image.Series, image);

            DicomDataSet imageDataset = dicomExportContext.GetDicomDataSet(image);

            if (!dicomExportContext.FillDicomModule(scImage, scImage.Series, image.Series, image))
                scImage.Series.SetFromDataSet(imageDataset);

            if (!dicomExportContext.FillDicomModule(scImage, scImage.Image, image.Series, image))
                scImage.Image.SetFromDataSet(imageDataset);
            scImage.SCImage.SetFromDataSet(imageDataset);


            // Pixel spacing falls back from the SC Image value to the Imager Pixel Spacing tag and
            // then to NominalScannedPixelSpacing.
            if (scImage.SCImage.PixelSpacing == null)
            {
                scImage.SCImage.PixelSpacing = (double[])imageDataset.GetData(ImagerPixelSpacingTag);
                if (scImage.SCImage.PixelSpacing == null)
                    scImage.SCImage.PixelSpacing = scImage.SCImage.NominalScannedPixelSpacing;
            }

            // SOP Instance UID order: export context, then the source data set, then a new UID
            // under RootUID.
            if (scImage.SOPCommon.SOPInstanceUID == null)
            {
                SOPCommonModule commonModule = new SOPCommonModule(imageDataset);
                scImage.SOPCommon.SOPInstanceUID = commonModule.SOPInstanceUID;
                if (scImage.SOPCommon.SOPInstanceUID == null)
                    scImage.SOPCommon.SOPInstanceUID = DicomLib.NewImageUID(RootUID, "1", "1", "1");
            }

            // Pixels from a DICOM file keep the source pixel module; other images get a derived
            // module, an optional VOI LUT and, above 8 bits, the signed-to-unsigned check.
            if (IsDCMImageBufferStore(image.Data))
                scImage.ImagePixel.SetFromDataSet(imageDataset);
            else
            {
                FillImagePixelModuleFromImage(scImage.ImagePixel, image);
                AddVOILUTModule(image, dicomExportContext, scImage);
                if (scImage.ImagePixel.BitsAllocated > 8)
                    image = CheckTransformSCGrayscaleWordImage(image, scImage);
            }

            // Uses the image returned by the check, which may be a shifted copy.
            scImage.ImagePixel.PixelData = new DicomDataSet.PixelDataContainer[] { GetPixelDataContainer(image, scImage.ImagePixel, dicomExportContext) };
            return scImage;
        }

        /// <summary>
        /// Prepares a 16-bit grayscale SC image: forces MONOCHROME2 and clears planar
        /// configuration; for signed pixels with a negative minimum it returns a shifted copy and
        /// marks pixels unsigned, otherwise the same image object, which callers compare by
        /// reference.
        /// </summary>
        private static Image CheckTransformSCGrayscaleWordImage(Image image, GenericImageIOD scImage)
        {
            if (scImage.ImagePixel.PhotometricInterpretation != "MONOCHROME2")
                scImage.ImagePixel.PhotometricInterpretation = "MONOCHROME2";

            if (scImage.ImagePixel.PlanarConfiguration.HasValue)
                scImage.ImagePixel.PlanarConfiguration = null;

            if (scImage.ImagePixel.PixelRepresentation == 1)
            {
                int minValue = image.Min;
                if (minValue < 0)
                {
                    ISeriesModule seriesModule = scImage as ISeriesModule;
                    // For CT a minimum above -1000 is replaced by -1000; a minimum of -800 thus
                    // gives a shift of 1000, and -800 is stored as 200.
                    if ((seriesModule != null) && (seriesModule.Series.Modality == "CT") && (minValue > -1000))
                        minValue = -1000;

                    Image transformedImage = Image.CreateFromImage(image);
                    // Every pixel is raised by -minValue, so no stored value stays below zero.
                    transformedImage.Add(transformedImage, -minValue);

                    IModalityLUTModule modalityLUTModule = scImage as IModalityLUTModule;

                    // The rescale intercept or window centres are lowered by the same amount, so
                    // displayed values stay as they were. If ModalityLUT is null, a new module is
                    // attached first.
                    if (modalityLUTModule != null)
                    {
                        if (modalityLUTModule.ModalityLUT == null)
                            modalityLUTModule.ModalityLUT = new ModalityLUTModule();
                        ModalityLUTModule modalityLUT = modalityLUTModule.ModalityLUT;
                        // A new module has neither value, so slope 1 and intercept 0 are assumed.
                        modalityLUT.RescaleSlope = modalityLUT.RescaleSlope ?? 1;
                        // With slope 1, intercept 0 and minValue -1000 the intercept becomes
                        // -1000, so stored 200 still maps to -800.
                        modalityLUT.RescaleIntercept = (modalityLUT.RescaleIntercept ?? 0) + minValue * modalityLUT.RescaleSlope;
                    }
                    else
                    {
                        IVOILUTModule voiLUTModule = scImage as IVOILUTModule;
                        if (voiLUTModule != null)
                        {
                            VOILUTModule voiLUT = voiLUTModule.VOILUT;
                            if ((voiLUT != null) && (voiLUT.WindowCenter != null))
                            {
                                // With minValue -50 a window centre of 40 becomes 90, following
                                // the raised pixels.
                                for (int i = 0; i < voiLUT.WindowCenter.Length; i++)
                                    voiLUT.WindowCenter[i] -= minValue;
                            }
                        }
                    }

                    // The shared pixel module is now unsigned, so later calls with the same IOD
                    // leave their images untouched.
                    scImage.ImagePixel.PixelRepresentation = 0;

                    return transformedImage;
                }
            }

            return image;
        }

        /// <summary>
        /// Builds one Secondary Capture multi-frame IOD from the whole series. The first image's
        /// bytes per pixel choose the type: 1 gives grayscale byte, 2 grayscale word, anything else
        /// true colour. Every image becomes one frame.
        /// </summary>
        private static SCMultiFrameBaseImageIOD MakeDerivedSCMultiFrameImageIOD(
            ImageSeries series,
            IDicomExportContext dicomExportContext)
        {
            Image firstImage = series[0];
            SCMultiFrameBaseImageIOD multiFrameImage = null;
            if (firstImage.Format.BytesPerPixel == 1)
                multiFrameImage = new SCMultiFrameGrayscaleByteImageIOD();
            else if (firstImage.Format.BytesPerPixel == 2)
                multiFrameImage = new SCMultiFrameGrayscaleWordImageIOD();
            else
                multiFrameImage = new SCMultiFrameTrueColorImageIOD();

            DicomDataSet imageDataset = dicomExportContext.GetDicomDataSet(firstImage);

            if (IsDCMImageBufferStore(firstImage.Data))
                multiFrameImage.ImagePixel.SetFromDataSet(imageDataset);
            else
            {
                FillImagePixelModuleFromImage(multiFrameImage.ImagePixel, firstImage);
                AddVOILUTModule(firstImage, dicomExportContext, multiFrameImage);
            }

            multiFrameImage.SetDefaults();

            // Each module comes from the export context when it fills it, otherwise from the first
            // image's data set.
            if (!dicomExportContext.FillDicomModule(multiFrameImage, multiFrameImage.SOPCommon, series, firstImage))
                multiFrameImage.SOPCommon.SetFromDataSet(imageDataset);

            if (!dicomExportContext.FillDicomModule(multiFrameImage, multiFrameImage.Patient, series, firstImage))
                multiFrameImage.Patient.SetFromDataSet(imageDataset);

            if (!dicomExportContext.FillDicomModule(multiFrameImage, multiFrameImage.Study, series, firstImage))
                multiFrameImage.Study.SetFromDataSet(imageDataset);

            if (!dicomExportContext.FillDicomModule(multiFrameImage, multiFrameImage.Series, series, firstImage))
                multiFrameImage.Series.SetFromDataSet(imageDataset);

            if (!dicomExportContext.FillDicomModule(multiFrameImage, multiFrameImage.Image, series, firstImage))
                multiFrameImage.Image.SetFromDataSet(imageDataset);

            if (!dicomExportContext.FillDicomModule(multiFrameImage, multiFrameImage.SCImage, series, firstImage))
                multiFrameImage.SCImage.SetFromDataSet(imageDataset);

            if (multiFrameImage.SCImage.PixelSpacing == null)
                multiFrameImage.SCImage.PixelSpacing = (double[])imageDataset.GetData(ImagerPixelSpacingTag);

            if (multiFrameImage.SOPCommon.SOPInstanceUID == null)
            {
                SOPCommonModule commonModule = new SOPCommonModule(imageDataset);
                multiFrameImage.SOPCommon.SOPInstanceUID = commonModule.SOPInstanceUID;
            }

            // Missing SOP Instance, study and series UIDs get new UIDs under RootUID + ".3".
            if (multiFrameImage.SOPCommon.SOPInstanceUID == null)
                multiFrameImage.SOPCommon.SOPInstanceUID = DicomLib.NewUID(RootUID + ".3");

            if (multiFrameImage.Study.StudyInstanceUID == null)
                multiFrameImage.Study.StudyInstanceUID = DicomLib.NewUID(RootUID + ".3");

            if (multiFrameImage.Series.SeriesInstanceUID == null)
                multiFrameImage.Series.SeriesInstanceUID = DicomLib.NewUID(RootUID + ".3");

            CineModule seriesCine = new CineModule();
            // With a cine frame time the frames step by FrameTime and the cine module is attached;
            // otherwise they step by Page Number Vector.
            if (!dicomExportContext.FillDicomModule(multiFrameImage, seriesCine, series, firstImage))
                seriesCine.SetFromDataSet(imageDataset);

            multiFrameImage.MultiFrame.NumberOfFrames = series.Count;
            if (seriesCine.FrameTime.HasValue)
            {
                multiFrameImage.MultiFrame.FrameIncrementPointer =
                    multiFrameImage.SCMultiFrameImage.FrameIncrementPointer = new uint[] { DicomLib.FrameTime };

                multiFrameImage.Cine = seriesCine;
            }
            else
            {
                multiFrameImage.MultiFrame.FrameIncrementPointer =
                    multiFrameImage.SCMultiFrameImage.FrameIncrementPointer = new uint[] { DicomLib.PageNumberVector };

                // For three frames the vector is {0, 1, 2}; index 0 keeps the array's default
                // zero.
                if (series.Count > 1)
                {
                    if (multiFrameImage.SCMultiFrameVector == null)
                        multiFrameImage.SCMultiFrameVector = new SCMultiFrameVectorModule();

                    multiFrameImage.SCMultiFrameVector.PageNumberVector = new int[series.Count];
                    for (int index = 1; index < series.Count; index++)
                        multiFrameImage.SCMultiFrameVector.PageNumberVector[index] = index;
                }
            }

            List<DicomDataSet.PixelDataContainer> pixelDataContainers = new List<DicomDataSet.PixelDataContainer>();
            int wordShift = 0;
            // Only signed 16-bit grayscale series need a shift.
            if ((multiFrameImage is SCMultiFrameGrayscaleWordImageIOD) && (multiFrameImage.ImagePixel.PixelRepresentation == 1))
            {
                // All frames share one pixel module, so one shift taken from the lowest frame
                // minimum is applied to every frame.
                Image minFrame = firstImage;
                foreach (Image image in series)
                    if (image.Min < minFrame.Min)
                        minFrame = image;

                // This call already updates the shared pixel module and LUT for the lowest frame,
                // and returns a new image only when a shift was needed.
                if (CheckTransformSCGrayscaleWordImage(minFrame, multiFrameImage) != minFrame)
                {
                    // The shift matches the one just applied to the LUT: minus the lowest minimum,
                    // or 1000 for CT above -1000; minima -300 and -500 outside CT give a shift of
                    // 500 for every frame.
                    wordShift = -minFrame.Min;
                    ISeriesModule seriesModule = multiFrameImage as ISeriesModule;
                    if ((seriesModule != null) && (seriesModule.Series.Modality == "CT") && (minFrame.Min > -1000))
                        wordShift = 1000;
                }
            }

            foreach (Image image in series)
            {
                if (multiFrameImage is SCMultiFrameGrayscaleWordImageIOD)
                {
                    // Once the first call has set pixel representation to 0, this returns the
                    // frame unchanged, so the shift itself is applied by the copy below.
                    Image fitImage = CheckTransformSCGrayscaleWordImage(image, multiFrameImage);
                    if (wordShift != 0)
                    {
                        fitImage = Image.CreateFromImage(image);
                        fitImage.Add(fitImage, wordShift);
                    }
                    pixelDataContainers.Add(GetPixelDataContainer(fitImage, multiFrameImage.ImagePixel, dicomExportContext));
                }
                else
                    pixelDataContainers.Add(GetPixelDataContainer(image, multiFrameImage.ImagePixel, dicomExportContext));

                // Frames served through a DirectImageBufferProxy are dropped from its cache once
                // their container exists; the container reads pixels through GetBufferScope when
                // its delegate runs.
                if (image.Data is DirectImageBufferProxy)
                    DirectImageBufferProxy.RemoveFromCache(image.Data);
            }

            multiFrameImage.ImagePixel.PixelData = pixelDataContainers.ToArray();
            return multiFrameImage;
        }

        /// <summary>
        /// Returns a pixel data container whose pixels are read only when its delegate runs, so the
        /// image data must stay reachable until the IOD is written or sent.
        /// </summary>
        private static DicomDataSet.PixelDataContainer GetPixelDataContainer(
            Image image,
            ImagePixelModule imagePixel,
            IDicomExportContext dicomExportContext)
        {
            // Data read from a DICOM file reuses its container, including its transfer syntax,
            // which may be compressed.
            if (IsDCMImageBufferStore(image.Data))
                return ((image.Data as DirectImageBufferProxy).BufferStore as DCMImageBufferStore).PixelDataContainer;

            PixelFormat targetPixelFormat = DicomImageReader.ToPixelFormat(imagePixel, null, null);
            // Formats can differ, for instance when a four-component image is described as
            // three-sample RGB; the container then converts into a new buffer of the target
            // format.
            if (targetPixelFormat != image.Format)
            {
                return new DicomDataSet.PixelDataContainer(DicomLib.TransferSyntax.ExplicitVRLittleEndian,
                    () =>
                    {
                        ImageBuffer transformedBuffer = new ImageBuffer(image.Width, image.Height, targetPixelFormat);
                        try
                        {
                            using (DirectBufferScope sourceBufferScope = DirectImageBufferProxy.GetBufferScope(image.Data))
                            {
                                ImageConverters.Convert(sourceBufferScope.Buffer, transformedBuffer);
                            }

                            // The detached memory is returned; the finally block then disposes the
                            // ImageBuffer wrapper.
                            return transformedBuffer.DetachMemBuffer();
                        }
                        finally
                        { transformedBuffer.Dispose(); }
                    },
                    targetPixelFormat.BytesPerComponent);
            }

            return new DicomDataSet.PixelDataContainer(DicomLib.TransferSyntax.ExplicitVRLittleEndian,
            () =>
            {
                DirectBufferScope imageBufferScope = DirectImageBufferProxy.GetBufferScope(image.Data);
                try
                { return imageBufferScope.Buffer.MemBuffer.Clone() as MemBuffer; }
                finally
                { imageBufferScope.Dispose(); }
            },
            image.Format.BytesPerComponent);
        }

        /// <summary>
        /// Builds a VOI LUT module with one window centre and width from the image LUT parameters,
        /// or returns null when there are none.
        /// </summary>
        private static VOILUTModule GetVOILUTModule(Image image)
        {
            if ((image != null) && (image.Lut != null) && (image.Lut.Params != null))
            {
                VOILUTModule module = new VOILUTModule();

                module.WindowCenter = new double[] { image.Lut.Params.Level };
                module.WindowWidth = new double[] { image.Lut.Params.Width };

                return module;
            }

            return null;
        }

        /// <summary>
        /// True when the image's pixels come from a DICOM file store; pixel module and data are
        /// then taken from the source.
        /// </summary>
        private static bool IsDCMImageBufferStore(IImageBuffer data)
        {
            return (data is DirectImageBufferProxy) && ((data as DirectImageBufferProxy).BufferStore is DCMImageBufferStore);
        }

        /// <summary>
        /// Проверка передаваемого объекта DICOM на соответствие требуемому формату синтаксиса передачи и дальнейшее преобразование согласно параметрам.
        /// </summary>
        /// <param name="imagePixelModule">Описание растра DICOM.</param>
        /// <param name="prefferedTransferSyntax">Предпочтительный формат синтаксиса передачи.</param>
        /// <param name="forceConversion">Если True, то производить конвертацию в предпочтительный формат, независимо,
        /// соответствует ли текущий формат требуемому.</param>
        public static void CheckConvertTransferSyntaxOfPixelData(
            ImagePixelModule imagePixelModule,
            string prefferedTransferSyntax,
            bool forceConversion,
            ImageEncoderParameters encodingParameters)
        {
            // The first container decides for all of them, so PixelData must hold at least one.
            DicomDataSet.PixelDataContainer referencePixelDataContainer = imagePixelModule.PixelData.First();
            // With no preferred syntax, data in a syntax DicomWriter supports is left alone;
            // otherwise conversion to Explicit VR Little Endian is forced.
            if (prefferedTransferSyntax == null)
            {
                if (DicomWriter.SupportedTransferSyntax(referencePixelDataContainer.TransferSyntax))
                    return;

                prefferedTransferSyntax = DicomLib.TransferSyntax.ExplicitVRLittleEndian;
                forceConversion = true;
                WelsarioEntLogging.Log.WriteWarning(string.Format(
                    "Синтаксис передачи '{0}' ({1}) не поддерживается и заменен на '{2}' ({3}).",
                    referencePixelDataContainer.TransferSyntax,
                    DicomLib.TransferSyntax.Description(referencePixelDataContainer.TransferSyntax),
                    prefferedTransferSyntax,
                    DicomLib.TransferSyntax.Description(prefferedTransferSyntax)));
            }

            // When both the current and the target syntax are little endian nothing is converted,
            // even with forceConversion set.
            if (DicomLib.TransferSyntax.IsLittleEndian(referencePixelDataContainer.TransferSyntax) && DicomLib.TransferSyntax.IsLittleEndian(prefferedTransferSyntax))
                return;

            // A little-endian target without forceConversion also leaves the data as it is.
            if (forceConversion || !DicomLib.TransferSyntax.IsLittleEndian(prefferedTransferSyntax))
            {
                PixelFormat targetPixelFormat = DicomImageReader.ToPixelFormat(imagePixelModule, null, null);

                List<DicomDataSet.PixelDataContainer> pixelDataContainers = new List<DicomDataSet.PixelDataContainer>();
                try
                {
                    foreach (DicomDataSet.PixelDataContainer pixelDataContainer in imagePixelModule.PixelData)
                    {
                        pixelDataContainers.Add(ConvertTransferSyntaxOfPixelData(imagePixelModule, pixelDataContainer, prefferedTransferSyntax, encodingParameters));
                    }

                    // The containers are replaced only when every frame converted; on any error it
                    // is logged and the old containers stay, so callers must check the resulting
                    // syntax.
                    imagePixelModule.PixelData = pixelDataContainers;
                }
                catch (Exception e)
                {
                    WelsarioEntLogging.Log.WriteError(e);
                }
            }
        }

        /// <summary>
        /// Converts one frame: decodes compressed data or wraps raw memory, then encodes for a
        /// compressed target or returns raw memory.
        /// </summary>
        private static DicomDataSet.PixelDataContainer ConvertTransferSyntaxOfPixelData(
            ImagePixelModule pixelModule,
            DicomDataSet.PixelDataContainer container,
            string transferSyntax,
            ImageEncoderParameters encodingParameters)
        {
            // Same syntax, or both little endian: the container is returned as is.
            if (container.TransferSyntax == transferSyntax || DicomLib.TransferSyntax.IsLittleEndian(container.TransferSyntax) && DicomLib.TransferSyntax.IsLittleEndian(transferSyntax))
                return container;
            ImageBuffer buffer = null;
            if (container.Compressed)
                buffer = DicomImageReader.DecodeFrame((DicomDataSet.PackedPixelData)container.PixelData, pixelModule, null);
            else
            {
                MemBuffer memBuffer = (MemBuffer)container.PixelData;

                buffer = DicomImageReader.CreateBuffer(pixelModule, null, null, memBuffer);
            }

            if (DicomLib.TransferSyntax.IsCompressed(transferSyntax))
            {
                if (DicomLib.PhotometricInterpretation.IsColor(pixelModule.PhotometricInterpretation))
                {
                    // YCbCr buffers are relabelled RGB in the shared pixel module, which describes
                    // all frames; the caller sees the change.
                    if (buffer.Format.ColorCoding == ColorCoding.YCbCr646264)
                        pixelModule.PhotometricInterpretation = "RGB";
                }

                DicomDataSet.PackedPixelData packedPixelData = EncodeFrame(pixelModule, buffer, transferSyntax, encodingParameters);

                return new DicomDataSet.PixelDataContainer(
                    transferSyntax,
                    packedPixelData,
                    buffer.Format.BytesPerComponent);
            }
            else
            {
                if (DicomLib.PhotometricInterpretation.IsColor(pixelModule.PhotometricInterpretation))
                {
                    if (buffer.Format.ColorCoding == ColorCoding.YCbCr646264)
                    {
                        pixelModule.PhotometricInterpretation = "RGB";
                        // For an uncompressed target, YCbCr pixels are converted to BGR888 before
                        // the memory is detached.
                        ImageConverters.Convert(buffer, new PixelFormat(buffer.Format.BytesPerComponent, ColorCoding.BGR888));
                    }
                }

                return new DicomDataSet.PixelDataContainer(
                    transferSyntax,
                    buffer.DetachMemBuffer(),
                    buffer.Format.BytesPerComponent);
            }
        }

        /// <summary>
        /// Encodes one frame for a JPEG transfer syntax; any other syntax throws
        /// NotSupportedException, which CheckConvertTransferSyntaxOfPixelData catches and logs.
        /// </summary>
        private static DicomDataSet.PackedPixelData EncodeFrame(
           ImagePixelModule pixelModule,
           ImageBuffer buffer,
           string transferSyntax,
           ImageEncoderParameters encodingParameters)
        {
            if (pixelModule == null)
                throw new ArgumentNullException("pixelModule");
            if (buffer == null)
                throw new ArgumentNullException("buffer");
            if (transferSyntax == null)
                throw new ArgumentNullException("transferSyntax");

            switch (transferSyntax)
            {
                case DicomLib.TransferSyntax.JpegBaselineLossy:
                case DicomLib.TransferSyntax.JpegExtendedLossy:
                    {
                        // Encoder parameters are used only when they are JPEG lossy parameters;
                        // otherwise defaults apply.
                        JpegLossyEncoder encoder = new JpegLossyEncoder((encodingParameters as JpegLossyEncoder.ParametersData) ?? new JpegLossyEncoder.ParametersData());
                        using (MemoryStream stream = new MemoryStream())
                        {
                            // BGR888 colour is converted to YCbCr before lossy encoding.
                            if (buffer.Format.ColorCoding == ColorCoding.BGR888)
                                ImageConverters.Convert(buffer, new PixelFormat(buffer.Format.BytesPerComponent, ColorCoding.YCbCr646264));


                            encoder.Encode(buffer, stream);
                            return new DicomDataSet.PackedPixelData(transferSyntax, stream.ToArray());
                        }
                    }
                case JpegLosslessTransferSyntax:
                case JpegLosslessSV1TransferSyntax:
                    {
                        JpegLosslessEncoder encoder = new JpegLosslessEncoder();
                        // The SV1 UID sets selection value 1; the other lossless UID keeps the
                        // encoder's default.
                        if (transferSyntax == JpegLosslessSV1TransferSyntax)
                            encoder.SelectionValue = 1;
                        using (MemoryStream stream = new MemoryStream())
                        {
                            encoder.Encode(buffer, stream);
                            return new DicomDataSet.PackedPixelData(transferSyntax, stream.ToArray());
                        }
                    }
                default:
                    throw new NotSupportedException(string.Format("Not supported transfer syntax '{0}' [{1}]", DicomLib.TransferSyntax.Description(transferSyntax), transferSyntax));
            }
        }

        /// <summary>
        /// File sink: enumerating the IODs builds each one just before it is written, and each file
        /// is recorded once.
        /// </summary>
        private static void WriteSeriesIODsToFile(
            IEnumerable<Tuple<GenericImageIOD, DicomDataSet>> imageIODs,
            WriterContext writerContext,
            IProgress progress)
        {
            foreach (Tuple<GenericImageIOD, DicomDataSet> instance in imageIODs)
            {
                string fileName = WriteIODToFile(instance.Value1, instance.Value2, writerContext);
                // File names are compared case-insensitively so one file is not listed twice.
                if (!writerContext.WritedSeriesFiles.Exists(info => String.Compare(info.FullName, fileName, true) == 0))
                    writerContext.WritedSeriesFiles.Add(new FileInfo(fileName));

                // One progress step per written IOD.
                progress.Value += 1;
            }
        }

        /// <summary>
        /// Writes one IOD to a file under DirInfo and returns its full path.
        /// </summary>
        private static string WriteIODToFile(
            GenericImageIOD imageIOD,
            DicomDataSet dataset,
            WriterContext writerContext)
        {
            IDicomExportContext imagesContext = writerContext.DicomExportContext;
            // From here on a failure is no longer eligible for the Secondary Capture retry.
            writerContext.ProcessingStage = DicomImageWriter.WriterContext.ProcessingStageEnum.Writing;

            CheckConvertTransferSyntaxOfPixelData(
                imageIOD.ImagePixel,
                imagesContext.PreferedTransferSyntax,
                imagesContext.ForceTransferSyntaxConversion,
                imagesContext.EncoderParameters);

            // The syntax of the first container after conversion becomes the file's transfer
            // syntax.
            string transferSyntax = imageIOD.ImagePixel.PixelData.First().TransferSyntax;

            // A source data set gets the IOD's attributes written into it; Secondary Capture IODs
            // have none and get a new one.
            if (dataset != null)
                imageIOD.UpdateDataSet(dataset);
            else
                dataset = imageIOD.ToDataSet();

            string dicomDirRecFileName = null;
            DicomDirImageRecord existDirImageRec;

            // An existing DICOMDIR record with the same SOP Instance UID supplies the file ID.
            if (writerContext.DicomDir != null)
            {
                existDirImageRec = writerContext.DicomDir.FindImageByInstanceUID(imageIOD.SOPCommon.SOPInstanceUID);
                if (existDirImageRec != null)
                    dicomDirRecFileName = existDirImageRec.ReferencedFileID;
            }

            // New instances get a file ID from the DICOMDIR, or "<SOP Instance UID>.dcm" without
            // one.
            if (dicomDirRecFileName == null)
            {
                if (writerContext.DicomDir != null)
                    dicomDirRecFileName = writerContext.DicomDir.AddFile(transferSyntax, imageIOD);
                else
                    dicomDirRecFileName = string.Format("{0}.dcm", imageIOD.SOPCommon.SOPInstanceUID);
            }

            string fileName = writerContext.DirInfo.FullName + Path.DirectorySeparatorChar + dicomDirRecFileName;
            // A file ID that holds folders gets them created under DirInfo.
            if (!new DirectoryInfo(Path.GetDirectoryName(fileName)).Exists)
            {
                string dirName = Path.GetDirectoryName(dicomDirRecFileName);
                if (dirName.Length > 0)
                    writerContext.DirInfo.CreateSubdirectory(dirName);
            }

            // Existing files are not overwritten: "x.dcm" becomes "x_.dcm", then "x__.dcm", until
            // the name is free.
            while (File.Exists(fileName))
                fileName = Path.GetDirectoryName(fileName) + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(fileName) + "_" + Path.GetExtension(fileName);

            using (FileStream dicomStream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                using (DicomFileWriter dicomWriter = new DicomFileWriter(dicomStream))
                {
                    // A context implementing IDicomExportContext2 sets the character set used to
                    // encode the data set.
                    IDicomExportContext2 imageContext2 = writerContext.DicomExportContext as IDicomExportContext2;
                    if (imageContext2 != null)
                        dicomWriter.BaseWriter.EncodingContext.CharacterSet = imageContext2.CharacterSet;

                    dicomWriter.BaseWriter.TransferSyntax = transferSyntax;
                    dicomWriter.Write(dataset);
                }
            }

            // The pixel module is cleared after writing so the IOD no longer holds the pixel data.
            imageIOD.ImagePixel = null;

            return fileName;
        }

        /// <summary>
        /// Send sink. The calling thread builds each IOD, turns it into a data set and queues it;
        /// the first item starts a pool thread that takes items from sendQueue and posts responses
        /// to resultQueue; sendingThreadEndEvent is set when that worker ends.
        /// </summary>
        private static void SendSeriesIODs(
            IEnumerable<Tuple<GenericImageIOD, DicomDataSet>> imageIODs,
            WriterContext writerContext,
            IProgress progress)
        {
            try
            {
                Queue<Tuple<GenericImageIOD, DicomDataSet>> sendQueue = null;
                Queue<DicomCStoreRspParams> resultQueue = null;
                ManualResetEvent sendingThreadEndEvent = new ManualResetEvent(false);

                foreach (Tuple<GenericImageIOD, DicomDataSet> instance in imageIODs)
                {
                    // From the first send on, a failure is no longer eligible for the Secondary
                    // Capture retry.
                    writerContext.ProcessingStage = DicomImageWriter.WriterContext.ProcessingStageEnum.Sending;
                    GenericImageIOD imageIOD = instance.Value1;
                    DicomDataSet dataset = instance.Value2;
                    WelsarioEntLogging.Log.Write(string.Format("Export '{0}'.", imageIOD));

                    try
                    {
                        if (dataset != null)
                            imageIOD.UpdateDataSet(dataset);
                        else
                            dataset = imageIOD.ToDataSet();
                    }
                    catch (Exception e)
                    {
                        WelsarioEntLogging.Log.Write(string.Format("Can't send instance with SOP Class ID '{0}' ({1}). {2}",
                            imageIOD.SOPCommon.SOPClassUID, DicomLib.SOPClassUID.Description(imageIOD.SOPCommon.SOPClassUID), e.Message));
                        throw;
                    }

                    // The first instance starts the worker and thereby fixes the session's SOP
                    // class and proposed transfer syntax.
                    if (sendQueue == null)
                    {
                        sendQueue = new Queue<Tuple<GenericImageIOD, DicomDataSet>>();
                        resultQueue = new Queue<DicomCStoreRspParams>();
                        sendQueue.Enqueue(new Tuple<GenericImageIOD, DicomDataSet>(imageIOD, dataset));
                        RunSendingThread(sendQueue, resultQueue, sendingThreadEndEvent, writerContext);
                    }
                    else
                        lock (sendQueue)
                            sendQueue.Enqueue(new Tuple<GenericImageIOD, DicomDataSet>(imageIOD, dataset));

                    // False means cancellation, a Break from the response handler, or a failure
                    // status with no handler.
                    if (!CheckResults(resultQueue, 0, sendingThreadEndEvent, writerContext, progress))
                        break;

                    // Normally one item may still wait in the queue, so building the next IOD
                    // overlaps sending; the synchronized switch waits until the queue is empty.
                    WaitWhileMoveSendQueueFreed(sendQueue, writerContext.SynchronizedSendResponseSwitch.Enabled ? 0 : 1, sendingThreadEndEvent, 120 /* wait seconds*/);

                    if (!CheckResults(resultQueue, writerContext.SynchronizedSendResponseSwitch.Enabled ? 60 : 0, sendingThreadEndEvent, writerContext, progress))
                        break;
                }

                // If the worker has already ended no end marker is queued; its last exception, if
                // any, is thrown.
                if (sendingThreadEndEvent.WaitOne(0, false))
                {
                    if (writerContext.Exceptions.Count > 0)
                        throw writerContext.Exceptions.Last<Exception>();
                    return;
                }

                // A null item is the end marker; the worker's data set callback stops on it and
                // returns null.
                lock (sendQueue)
                    sendQueue.Enqueue(new Tuple<GenericImageIOD, DicomDataSet>(null, null));

                // Waits until the worker has taken every item, the marker included.
                WaitWhileMoveSendQueueFreed(sendQueue, 0, sendingThreadEndEvent, 120 /* wait seconds*/);

                // дождать и обработать результаты
                CheckResults(resultQueue, 0, sendingThreadEndEvent, writerContext, progress);
            }
            catch (Exception)
            {
                // An exception recorded by the worker is thrown in place of the one caught here.
                if (writerContext.Exceptions.Count > 0)
                    throw writerContext.Exceptions.Last<Exception>();

                throw;
            }
        }

        /// <summary>
        /// Reports queued C-STORE responses, optionally waiting for one first; returns false to
        /// stop sending.
        /// </summary>
        private static bool CheckResults(
            Queue<DicomCStoreRspParams> resultQueue,
            int waitOneTimeSec,
            ManualResetEvent sendingThreadEndEvent,
            WriterContext writerContext,
            IProgress progress)
        {
            if (waitOneTimeSec > 0)
            {
                // The wait polls in 10 ms steps, so 60 seconds means up to 6000 polls; it stops as
                // soon as any response is queued.
                int waitOneTimeStep = waitOneTimeSec * 100;
                while ((--waitOneTimeStep) > 0)
                {
                    if (sendingThreadEndEvent.WaitOne(10, false))
                        waitOneTimeStep = 0;

                    lock (resultQueue)
                    {
                        if (resultQueue.Count > 0)
                            break;
                    }
                }

                // A worker that has ended turns the wait into an error, even when responses are
                // queued.
                if (sendingThreadEndEvent.WaitOne(0, false))
                    throw new Exception("Sending queue terminated.");

                // Using up every step means no response arrived in time.
                if (waitOneTimeStep <= 0)
                    throw new Exception(string.Format("Time out while waiting '{0}' seconds for C-STORE operation response.", waitOneTimeSec));
            }

            lock (resultQueue)
            {
                while (resultQueue.Count > 0)
                {
                    DicomCStoreRspParams cStoreRsp = resultQueue.Dequeue();
                    // A cancel stops after the response is dequeued but before it is counted.
                    if (progress.Cancel)
                        return false;

                    // With a handler only its Break result stops sending; failure statuses are
                    // left to the handler.
                    if (writerContext.OnSendResponse != null)
                    {
                        if (writerContext.OnSendResponse(cStoreRsp) == StoreClient.OnResponseAction.Break)
                            return false;
                    }
                    else if (cStoreRsp.HasFailureStatus)
                        return false;

                    // Progress advances by one per confirmed response, not per queued instance.
                    progress.Increment(1);
                }

                return true;
            }
        }

        /// <summary>
        /// Waits until the send queue holds at most minCount items; throws on timeout or when the
        /// worker ends first.
        /// </summary>
        private static void WaitWhileMoveSendQueueFreed(
            Queue<Tuple<GenericImageIOD, DicomDataSet>> moveSendQueue,
            int minCount,
            ManualResetEvent sendingThreadEndEvent,
            int waitSeconds)
        {
            int prvSendQueueCount;
            lock (moveSendQueue)
            {
                prvSendQueueCount = moveSendQueue.Count;
                if (prvSendQueueCount <= minCount)
                    return;
            }

            int waitStep = waitSeconds * 100;
            int curSendQueueCount = 0;
            while ((--waitStep) > 0)
            {
                if (sendingThreadEndEvent.WaitOne(10, false))
                    waitStep = 0;

                lock (moveSendQueue)
                {
                    curSendQueueCount = moveSendQueue.Count;
                    if (curSendQueueCount <= minCount)
                        break;

                    if (curSendQueueCount != prvSendQueueCount)
                    {
                        // The timeout restarts whenever the count changes, so waitSeconds bounds
                        // the time without progress, not the total; 120 seconds means 12000 polls
                        // of 10 ms after the last change.
                        waitStep = waitSeconds * 100;
                        prvSendQueueCount = curSendQueueCount;
                    }
                }
            }

            // Still too many items: the message says whether the worker ended or the time ran out.
            if (curSendQueueCount > minCount)
            {
                if (!sendingThreadEndEvent.WaitOne(0, false))
                    throw new Exception(String.Format("Time out '{0}' seconds while waiting  for send queue for C-STORE operation goes empty or sending.", waitSeconds));
                else
                    throw new Exception(String.Format("Sending queue terminated. '{0}' items in send queue for C-STORE operation does't processed.", curSendQueueCount));
            }
        }

        /// <summary>
        /// Starts the store session on a thread-pool thread, configured from the first queued item,
        /// which stays in the queue for the session to take.
        /// </summary>
        private static void RunSendingThread(
            Queue<Tuple<GenericImageIOD, DicomDataSet>> sendingQueue,
            Queue<DicomCStoreRspParams> resultQueue,
            ManualResetEvent sendingThreadEndEvent,
            WriterContext writerContext)
        {
            if (sendingQueue.Count == 0)
                throw new ArgumentException("At least one element must be in queue to start sender thread.", "sendQueue");

            Tuple<GenericImageIOD, DicomDataSet> firstInstance;
            lock (sendingQueue)
                firstInstance = sendingQueue.Peek();

            ThreadPool.QueueUserWorkItem((state) =>
            {
                if (Thread.CurrentThread.Name == null)
                    Thread.CurrentThread.Name = "DICOM sending thread pool item.";

                Services.StoreClient storeClient = new Welsario.Dicom.Services.StoreClient((StoreClient.IConfig)writerContext.SendConfig);

                // это экспортируемая трансферная синтаксис, все что нужно знать, чтобы установить список остальных
                string transferSyntax = ((firstInstance.Value1.ImagePixel.PixelData as DicomDataSet.PixelDataContainer[])[0]).TransferSyntax;
                // A compressed syntax of the first instance is added to the client's syntaxes if
                // missing; uncompressed syntaxes are left to the client's own list.
                if (DicomLib.TransferSyntax.IsCompressed(transferSyntax) && !storeClient.TransferSyntaxes.Contains(transferSyntax))
                    storeClient.TransferSyntaxes.Push(transferSyntax);

                // One SOP class, from the first instance, is set for the whole session.
                storeClient.SopClassUID = firstInstance.Value1.SOPCommon.SOPClassUID;

                int counter = 0;

                // Responses are only queued here and the client is always told to ignore; whether
                // to go on is decided on the calling thread in CheckResults.
                storeClient.OnResponse = (resp) =>
                {
                    lock (resultQueue)
                    {
                        resultQueue.Enqueue(resp);
                    }

                    // Logs at 10, 20, …, 90 items and then every 100.
                    if ((++counter < 100 && counter % 10 == 0) || (counter % 100 == 0))
                        WelsarioEntLogging.Log.WriteVerbose(String.Format("{0} items sended.", counter));

                    return StoreClient.OnResponseAction.Ignore;
                };

                // Called by the client for the next data set with the negotiated transfer syntax;
                // returns null at the end marker or after about 60 seconds, 600 polls of 100 ms,
                // with an empty queue.
                storeClient.OnDataSet = (requaredTransferSyntax) =>
                {
                    int startCounter = 600;
                    DicomDataSet datasetToSend = null;
                    GenericImageIOD imageIOD = null;
                    while ((datasetToSend == null) && (startCounter > 0))
                    {
                        lock (sendingQueue)
                        {
                            if (sendingQueue.Count > 0)
                            {
                                Tuple<GenericImageIOD, DicomDataSet> instance = sendingQueue.Dequeue();
                                if (instance.Value1 == null)
                                    break;

                                imageIOD = instance.Value1;
                                datasetToSend = instance.Value2;
                            }
                        }

                        // Items are converted only when the negotiated syntax differs from the
                        // session syntax taken from the first instance.
                        if ((imageIOD != null) && (requaredTransferSyntax != transferSyntax))
                        {
                            try
                            {
                                WelsarioEntLogging.Log.Write(string.Format(
                                    "Converting transfer syntax of instance '{0}' from '{1}' to '{2}'",
                                    DicomLib.SOPClassUID.Description(imageIOD.SOPCommon.SOPClassUID),
                                    DicomLib.TransferSyntax.Description(transferSyntax),
                                    DicomLib.TransferSyntax.Description(requaredTransferSyntax)),
                                    new Guid("f480700f-2bd9-419b-9a33-63a862fad17f"));

                                // Conversion is forced, with default encoder parameters.
                                CheckConvertTransferSyntaxOfPixelData(imageIOD.ImagePixel, requaredTransferSyntax, true, null);
                                // A failed conversion leaves the pixel data as it was, which must not be
                                // sent under the negotiated syntax.
                                string convertedTransferSyntax = imageIOD.ImagePixel.PixelData.First().TransferSyntax;
                                if ((convertedTransferSyntax != requaredTransferSyntax) && !(DicomLib.TransferSyntax.IsLittleEndian(convertedTransferSyntax) && DicomLib.TransferSyntax.IsLittleEndian(requaredTransferSyntax)))
                                    throw new InvalidOperationException(string.Format("Pixel data could not be converted to transfer syntax '{0}'.", requaredTransferSyntax));
                                // The converted pixel module is written back into the queued data
                                // set.
                                if (datasetToSend != null)
                                    imageIOD.UpdateDataSet(datasetToSend);
                                else
                                    datasetToSend = imageIOD.ToDataSet();
                            }
                            catch (Exception e)
                            {
                                WelsarioEntLogging.Log.Write(string.Format("Can't send instance with SOP Class ID '{0}' ({1}). {2}",
                                    imageIOD.SOPCommon.SOPClassUID, DicomLib.SOPClassUID.Description(imageIOD.SOPCommon.SOPClassUID), e.Message));
                                // Rethrown out of the callback; if it leaves ExecuteSession it is
                                // recorded below.
                                throw;
                            }
                        }
                        else if (datasetToSend == null)
                        {
                            if (--startCounter <= 0)
                                break;
                            Thread.Sleep(100);
                        }
                    }
                    return datasetToSend;
                };

                try
                {
                    storeClient.ExecuteSession();
                }
                catch (Exception exception)
                {
                    WelsarioEntLogging.Log.WriteError(string.Format("Поток посылки изображений клиента C-STORE завершился с исключением '{0}'", exception));
                    // The calling thread later throws the last recorded exception.
                    writerContext.Exceptions.Add(exception);
                }

                // Set whether the session ended normally or with an error, so the waits on the
                // calling thread stop.
                sendingThreadEndEvent.Set();
            });
        }

        /// <summary>
        /// Processing sink: hands each IOD with its source data set, null for Secondary Capture, to
        /// the delegate, which stops the loop by returning false.
        /// </summary>
        private static void ProcessSeriesIODs(
            IEnumerable<Tuple<GenericImageIOD, DicomDataSet>> imageIODs,
            WriterContext writerContext,
            IProgress progress)
        {
            foreach (Tuple<GenericImageIOD, DicomDataSet> instance in imageIODs)
            {
                writerContext.ProcessingStage = DicomImageWriter.WriterContext.ProcessingStageEnum.Processing;
                if (!writerContext.ProcessingDelegate(instance.Value1, instance.Value2, writerContext.ProcessingContext))
                    break;

                progress.Value += 1;
            }

            // The closing call with null IOD and data set runs even after an early stop.
            writerContext.ProcessingStage = DicomImageWriter.WriterContext.ProcessingStageEnum.Processing;
            writerContext.ProcessingDelegate(null, null, writerContext.ProcessingContext);
        }
        #endregion

        /// <summary>
        /// Returns false to stop; after the last item it is called once more with null IOD and data
        /// set.
        /// </summary>
        public delegate bool ProcessIODDelegate(GenericImageIOD imageIOD, DicomDataSet dataset, object context);
    }
}
