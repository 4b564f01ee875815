/*
 * Reads DICOM files through stream factories and turns them into image series that are added to
 * the application's shared series list. Batch loading runs on a background process behind a
 * progress form: files are first sorted into image loading items and non-image data sets, then
 * DicomLoading groups the items by series UID, orders them, builds the series and stamps each
 * image with a store description pointing back to its file and frame. Single-file paths read on
 * the calling thread and post the series-list update to the main synchronization context, so the
 * list is only changed there. Two weak caches keyed by SOP and series instance UID let a reopened
 * file be ignored and let single-frame files of one series be merged by image number.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Welsario.Dicom.Imaging;
using Welsario.Dicom.Lib;
using Welsario.EntLib.Logging;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Base.DicomExport;
using Welsario.MultiVox.Configuration;
using Welsario.MultiVox.Info;
using Welsario.Dicom.Windows;
using Welsario.Windows.Forms;
using Image = Welsario.Imaging.Image;
using LocalSettings = Welsario.MultiVox.Configuration.LocalSettings;

namespace Welsario.MultiVox.BaseControllers
{
    public static class LocalCacheHelper
    {
        /// <summary>
        /// Returns the shared image buffer pool when one exists; otherwise a new HeapMemoryPool is
        /// created on every read of the property.
        /// </summary>
        private static IMemoryPool MemoryPool
        {
            get { return (IMemoryPool)ImageBuffer.ImageBufferPool ?? new HeapMemoryPool(); }
        }

        #region Loading

        /// <summary>
        /// Reads through a plain FileStreamFactory and discards the non-image data sets.
        /// </summary>
        public static DICOMLoadingItem[] GetLoadingItems(string[] fileNames)
        {
            return GetLoadingItems(fileNames, new FileStreamFactory());
        }

        /// <summary>
        /// Same as the three-argument overload, with the non-image data sets dropped.
        /// </summary>
        public static DICOMLoadingItem[] GetLoadingItems(string[] fileNames, IReadonlyStreamFactory readonlyStreamFactory)
        {
            DicomDataSet[] dataSets;
            return GetLoadingItems(fileNames, readonlyStreamFactory, out dataSets);
        }
        /// <summary>
        /// Reads each file's data set inside a background process shown with a progress form. Files
        /// whose SOP class is an image storage class become loading items carrying the path, series
        /// and SOP UIDs and the image and series numbers; every other readable data set goes to
        /// notImageDataSets. Files that fail to open are logged and skipped, so both arrays
        /// together can be shorter than fileNames. The arrays are built from the lists after the
        /// progress form is disposed.
        /// </summary>
        public static DICOMLoadingItem[] GetLoadingItems(string[] fileNames, IReadonlyStreamFactory readonlyStreamFactory, out DicomDataSet[] notImageDataSets)
        {
            var notImageDataSetsList = new List<DicomDataSet>(); 
            var items = new List<DICOMLoadingItem>();
            using (var form = new ProgressForm())
            {
                var bpr = new BackProgressProcess(form);
                bpr.Process(r =>
                                {
                                    bpr.SynchronizedProgress.Maximum = fileNames.Length;
                                    foreach (var fileName in fileNames)
                                    {
                                        try
                                        {
                                            using (Stream stream = readonlyStreamFactory.CreateStream(fileName))
                                            using (var dicomFileReader = new DicomFileReader(stream, MemoryPool))
                                            {
                                                dicomFileReader.CheckDataContent = false;
                                                try
                                                {
                                                    DicomDataSet dataSet = dicomFileReader.ReadDataSet();
                                                    // Any SOP class that is not an image storage class
                                                    // falls to the else branch and is returned as a
                                                    // non-image data set instead of a loading item.
                                                    if (DicomLib.SOPClassUID.IsImageStoreClass(new SOPCommonModule(dataSet).SOPClassUID))
                                                    {
                                                        var imageModule = new ImageModule(dataSet);
                                                        var seriesModule = new SeriesModule(dataSet);
                                                        var sop = new SOPCommonModule(dataSet);
                                                        items.Add(new DICOMLoadingItem
                                                                      {
                                                                          FilePath = fileName,
                                                                          SeriesInstanceUID = seriesModule.SeriesInstanceUID,
                                                                          SOPInstanceUID = sop.SOPInstanceUID,
                                                                          ImageNumber = imageModule.ImageNumber,
                                                                          SeriesNumber = seriesModule.SeriesNumber
                                                                      });
                                                    }
                                                    else
                                                    {
                                                        notImageDataSetsList.Add(dataSet);
                                                    }
                                                }
                                                catch
                                                {
                                                    // When the file reader throws, the same stream is
                                                    // rewound and read again with a plain DicomReader,
                                                    // so a data set the file reader rejects can still
                                                    // come back as a non-image data set. If this second
                                                    // read also throws, the file is dropped with nothing
                                                    // logged.
                                                    stream.Seek(0, SeekOrigin.Begin);
                                                    try
                                                    {
                                                        using (var dicomFileReader2 = new DicomReader(stream))
                                                        {
                                                            DicomDataSet dataSet = dicomFileReader2.ReadDataSet();
                                                            notImageDataSetsList.Add(dataSet);
                                                        }
                                                    }
                                                    catch
                                                    {
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception exc)
                                        {
                                            // Reached when the stream or file reader cannot be
                                            // created; the error is logged as critical and the
                                            // loop continues with the next file.
                                            Log.WriteCritical(exc);
                                        }
                                    }
                                },
                                null,
                                MultiVoxInstance.MainForm
                    );
            }
            notImageDataSets = notImageDataSetsList.ToArray();
            return items.ToArray();
        }

        /// <summary>
        /// Returns at once; the file name travels as the work item's state object and is cast back
        /// to string inside the callback.
        /// </summary>
        public static void AsyncLocalCacheLoadFile(string file)
        {
            ThreadPool.QueueUserWorkItem(
                name => ImageReaderThread.AddImageToStack((string) name, null),
                file);
        }

        /// <summary>
        /// Maps a series instance UID to the series that single-frame files of that UID are merged
        /// into.
        /// </summary>
        private static readonly WeakCache<string, ImageSeries> seriesInstanceUIDCache = new WeakCache<string, ImageSeries>();
        /// <summary>
        /// Reads the file while holding a lock on the LocalCacheHelper type object, so concurrent
        /// calls read one file at a time. The series-list work is posted to the main context, which
        /// queues it, so the lock can be released before that work runs. Files that yield no images
        /// are ignored, and exceptions are only logged.
        /// </summary>
        public static void OpenDicomFile(string filePath)
        {
            Type objLock = typeof(LocalCacheHelper);
            Monitor.Enter(objLock);
            try
            {
                DicomDataSet ds;
                Image[] images = ReadDicomFile(filePath, out ds);
                if (images.Length>0)
                    MultiVoxInstance.MainContext.Post(a => _OpenInstanceImages(images, ds), null);
            }
            catch (Exception exc)
            { Log.Write(exc); }
            finally
            {
                Monitor.Exit(objLock);
            }
        }

        /// <summary>
        /// Maps a SOP instance UID to the series holding that instance, so a file already open is
        /// not added twice.
        /// </summary>
        private static readonly WeakCache<string, ImageSeries> sopInstanceSeriesCache = new WeakCache<string, ImageSeries>();
        /// <summary>
        /// Adds one file's images to the shared series list; it runs on the main context. Data sets
        /// without a series or SOP instance UID are ignored. A file with more than one image always
        /// gets a new series of its own; a single-image file joins the cached series for its series
        /// UID or starts that series. Any exception is swallowed.
        /// </summary>
        private static void _OpenInstanceImages(Image[] images, DicomDataSet ds)
        {
            try
            {
                var seriesModule = new SeriesModule(ds);
                if (seriesModule.SeriesInstanceUID == null) return;

                var sopCommon = new SOPCommonModule(ds);
                if (sopCommon.SOPInstanceUID == null) return;


                // If this instance is already in a series that is still listed, the file is
                // treated as open and nothing more is done.
                ImageSeries series = sopInstanceSeriesCache[sopCommon.SOPInstanceUID];
                if (series != null)
                {
                    if (ImageSeriesList.Default.Contains(series))
                        return;
                    else
                        sopInstanceSeriesCache[sopCommon.SOPInstanceUID] = null;


                }
                // A cached series for this UID that is no longer in the list is cleared, so a new
                // series is built for this UID below.
                series = seriesInstanceUIDCache[seriesModule.SeriesInstanceUID];
                // The series-level cache gets the same check: a series no longer in the list is
                // forgotten, so the image is not inserted into a series that is no longer shown.
                if (series != null &&
                    !ImageSeriesList.Default.Contains(series))
                {
                    seriesInstanceUIDCache[seriesModule.SeriesInstanceUID] = null;
                    series = null;
                }

                // Multi-frame branch: only the SOP cache is updated, so later single-frame files
                // of this series UID do not merge into this series.
                if (images.Length>1)
                {
                    var impSeries = new ImageSeries(images);

                    sopInstanceSeriesCache[sopCommon.SOPInstanceUID] = impSeries;

                    impSeries.InfoEx = MakeInformation(ds);

                    foreach (var image in images)
                    {
                        // Each frame's overlay info wraps the series-level information built from
                        // the data set.
                        image.InfoEx = new ImageOverlayInfo(image, impSeries.InfoEx);
                        FrameDbInfoHelper.StoreLutToTemporary(image);
                    }

                    // The private MultiVox multi-frame module, when present in the data set, is
                    // applied to the whole new series.
                    var multiFrameMV = new MultiVoxMultiFrameImageModule(ds);
                    if (multiFrameMV.Data != null)
                        MultiVoxPrivatePostProcessing.ImageSeriesPostProcessing(impSeries, multiFrameMV);

                    foreach (var image in images)
                        SeriesLoader.FrameMultiVoxDICOMPatch(image);

                    ImageSeriesList.Default.Add(impSeries);
                }
                else
                {
                    // isNew records whether the series has to be added to the list; an existing
                    // cached series is already listed.
                    bool isNew = false;
                    series = seriesInstanceUIDCache[seriesModule.SeriesInstanceUID];
                    if (series==null)
                    {
                        isNew = true;
                        series = new ImageSeries(images);
                        series.InfoEx = MakeInformation(ds);
                        seriesInstanceUIDCache[seriesModule.SeriesInstanceUID] = series;
                    }
                    else
                    {
                        // Defaults to appending at the end when no ordering position is found.
                        int index = series.Count;

                        var imgModule = new ImageModule(ds);
                        // The new image goes before the first listed image with a larger image
                        // number. Example: existing numbers 1, 2, 5 and a new image numbered 3
                        // pass 1 and 2, stop at 5, and insert at index 2. With no image number, or
                        // no larger number found, the image is appended.
                        if (imgModule.ImageNumber.HasValue)
                        {
                            int counter = 0;
                            foreach (var image in series)
                            {
                                if (image.DataSet==null) continue;
                                var curImgModule = new ImageModule(image.DataSet);
                                if (curImgModule.ImageNumber.HasValue &&
                                        curImgModule.ImageNumber.Value>imgModule.ImageNumber.Value) 
                                {    
                                    index = counter;
                                    break;
                                }
                                else
                                    counter++;
                            }
                        }

                        // The caller posts here only with a non-empty array, and the branch above
                        // takes files with more than one image, so images holds exactly one image
                        // here.
                        series.Insert(index, images[0]);
                    }
                    sopInstanceSeriesCache[sopCommon.SOPInstanceUID] = series;
                    foreach (var image in images)
                    {
                        image.InfoEx = new ImageOverlayInfo(image, series.InfoEx);
                        FrameDbInfoHelper.StoreLutToTemporary(image);
                    }

                    // The private MultiVox single-image module, when present, is applied to the
                    // sole image.
                    var multiVoxMod = new MultiVoxImageModule(ds);
                    if (multiVoxMod.Data != null)
                        MultiVoxPrivatePostProcessing.ImagePostProcessing(images[0], multiVoxMod);
                    foreach (var image in images)
                        SeriesLoader.FrameMultiVoxDICOMPatch(image);

                    if (isNew)
                        ImageSeriesList.Default.Add(series);
                    
                }
            }
            catch { }
        }

        public static Information MakeInformation(DicomDataSet dicomDataSet)
        {
            return InformationBuilder.MakeInformation(dicomDataSet);
        }

        /// <summary>
        /// Builds loading items from DICOMDIR dialog records: the path joins the DICOMDIR folder
        /// with the referenced file ID, and image and series numbers are copied when present so
        /// DicomLoading can order the files. ImageRecord and SeriesRecord are read unconditionally
        /// for the path and UID, so both must be set.
        /// </summary>
        public static void AsyncDicomLoading(DicomDialogResult[] records)
        {
            var loadingItems=new List<DICOMLoadingItem>(records.Length);
            foreach (var record in records)
            {
                int? imageNumber=null;
                if (record.ImageRecord!=null &&
                    record.ImageRecord.ImageModule!=null)
                    imageNumber = record.ImageRecord.ImageModule.ImageNumber;
                int? seriesNumber=null;
                if (record.SeriesRecord != null &&
                    record.SeriesRecord.SeriesModule != null)
                    seriesNumber = record.SeriesRecord.SeriesModule.SeriesNumber;

                loadingItems.Add(new DICOMLoadingItem
                                     {
                                         FilePath = Path.Combine(record.DicomDirPath, record.ImageRecord.ReferencedFileID),
                                         SeriesInstanceUID = record.SeriesRecord.TagSeriesInstanceUID,
                                         ImageNumber = imageNumber,
                                         SeriesNumber = seriesNumber
                                     });
            }
            AsyncDicomLoading(loadingItems.ToArray());
        }

        public static void AsyncDicomLoading(DICOMLoadingItem[] items)
        {
            AsyncDicomLoading(items, false);
        }
        /// <summary>
        /// Runs DicomLoading in a background process with a progress form; the arguments are packed
        /// into an object array and unpacked in the delegate. The overload chain loads through the
        /// local stream factory and adds the series to the shared list. A CancelException ends
        /// quietly; any other failure shows an error message box on the main thread through Send.
        /// </summary>
        public static void AsyncDicomLoading(DICOMLoadingItem[] items, bool activateLastSeries)
        {
            using (var form = new ProgressForm())
            {
                var bpr = new BackProgressProcess(form);
                bpr.Process(r =>
                                {
                                    try
                                    {
                                        object[] param = (object[]) r;
                                        DicomLoading((DICOMLoadingItem[]) param[0], (IProgress) param[1], (bool) param[2]);
                                    }
                                    catch (CancelException) { }
                                    catch
                                    {
                                        MultiVoxInstance.MainContext.Send(
                                            delegate { MessageBox.Show(MultiVoxInstance.MainForm, Properties.Resources.String_ErrorLoadingImage); },
                                            null);
                                    }
                                },
                                new object[] { items, bpr.SynchronizedProgress, activateLastSeries },
                                MultiVoxInstance.MainForm
                    );
            }
        }
        /// <summary>
        /// Like the record overload that feeds AsyncDicomLoading, but without image or series
        /// numbers, so the ordering in DicomLoading keeps the records' input order within each
        /// series.
        /// </summary>
        public static ImageSeries[] DicomLoading(DicomDialogResult[] results, IProgress progress)
        {
            var loadingItems = new List<DICOMLoadingItem>(results.Length);
            foreach (var record in results)
            {
                loadingItems.Add(new DICOMLoadingItem
                                     {
                                         FilePath = Path.Combine(record.DicomDirPath, record.ImageRecord.ReferencedFileID),
                                         SeriesInstanceUID = record.SeriesRecord.TagSeriesInstanceUID
                                     });

            }
            return DicomLoading(loadingItems.ToArray(), progress);
        }


        /// <summary>
        /// One file to load. Items with a null SeriesInstanceUID are skipped by DicomLoading; the
        /// image and series numbers only set the load order.
        /// </summary>
        public class DICOMLoadingItem
        {
            public string SOPInstanceUID;
            public string SeriesInstanceUID;
            public int? ImageNumber;
            public int? SeriesNumber;
            public string FilePath;
        }
        public static ImageSeries[] DicomLoading(DICOMLoadingItem[] items, IProgress progress)
        {
            return DicomLoading(items, progress, false);
        }
        /// <summary>
        /// Loads through the MultiVox local stream factory and adds the resulting series to the
        /// shared list.
        /// </summary>
        public static ImageSeries[] DicomLoading(DICOMLoadingItem[] items, IProgress progress, bool activateLastSeries)
        {
            return DicomLoading(items, progress, activateLastSeries, true, StreamFactoryInstance.MultivoxLocalStreamFactory);
        }
        /// <summary>
        /// Groups the items by series UID, reads each file, and builds one series per UID, except
        /// that multi-frame files can be split into series of their own. Each image gets a store
        /// description, overlay info, a stored LUT and any private MultiVox post-processing. The
        /// series are returned in creation order and, when asked, added to the shared list on the
        /// main context and the last one activated.
        /// </summary>
        public static ImageSeries[] DicomLoading(DICOMLoadingItem[] items, IProgress progress, bool activateLastSeries, bool addSeriesToList, IReadonlyStreamFactory streamFactory)
        {
            var itemsDict = new Dictionary<string, List<DICOMLoadingItem>>();
            // Missing numbers sort last through int.MaxValue, and OrderBy is stable, so ties keep
            // input order. Example: series numbers 2, null, 1 are visited as 1, 2, null.
            foreach (var item in items.OrderBy((w)=>w.SeriesNumber ?? int.MaxValue).ThenBy((w)=>w.ImageNumber ?? int.MaxValue))
            {
                if (item.SeriesInstanceUID == null)
                    continue;
                List<DICOMLoadingItem> l;
                if (!itemsDict.TryGetValue(item.SeriesInstanceUID, out l))
                    itemsDict[item.SeriesInstanceUID] = l = new List<DICOMLoadingItem>();
                l.Add(item);
            }

            progress.Value = 0;
            progress.Maximum = items.Length;
            
            
            var seriesInstance = new Dictionary<string, ImageSeries>();
            var resultSeries = new List<ImageSeries>();
            foreach (var series in itemsDict)
            {
                ImageSeries resultSeriesInstance;
                seriesInstance.TryGetValue(series.Key, out resultSeriesInstance);

                foreach (var seriesItem in series.Value)
                {
                    DicomDataSet ds;
                    Image[] images;
                    try
                    {
                        images = DicomImageReader.GetStoreImages(
                            streamFactory,
                            seriesItem.FilePath,
                            out ds);
                    }
                    catch
                    {
                        // A file that cannot be read is skipped without advancing the progress.
                        continue;
                    }

                    int currentFrame = 0;
                    foreach (var image in images)
                    {
                        // When the data is a DirectImageBufferProxy, a buffer scope is opened and
                        // disposed at once if the general preload setting is on, or if either side
                        // exceeds 2000 pixels and the large-image setting is on; && binds tighter
                        // than ||. Example: 2500 by 1800 qualifies under the large-image setting,
                        // while 1800 by 1800 qualifies only under the preload setting.
                        if (image.Data is DirectImageBufferProxy)
                        {
                            if (SerializableSettings<AppSettings>.Instance.PreloadImageOnLoading ||
                                (image.Width>2000 || image.Height>2000) && SerializableSettings<LocalSettings>.Instance.LoadLargeImagesOnLoad)
                                using (DirectImageBufferProxy.GetBufferScope(image.Data))
                                { Log.WriteInformation("Large image preloaded");}
                        }

                        // The store description records the source file and a frame index counted
                        // from 0 within each file, marking the image as held in the local cache.
                        image.StoreDescription.ModuleType = typeof(DCMImageBufferStore);
                        image.StoreDescription.FileName = seriesItem.FilePath;
                        image.StoreDescription.FrameIndex = currentFrame++;
                        image.StoreDescription.StoreType = StoreType.StoreLocalCache;
                    }

                    bool breakSeries = false;
                    // With the break setting on, a multi-frame file starts a series of its own
                    // that is not recorded for the UID. The reset after processing also makes the
                    // next file of the UID start a fresh series. Example: files A (1 frame), B (10
                    // frames), C (1 frame) give three series; with the setting off, all 12 frames
                    // share one series.
                    if (images.Length > 1 && SerializableSettings<ControllersSettings>.Instance.BreakDicomSeriesByMultiFrame)
                    {
                        resultSeriesInstance = null;
                        breakSeries = true;
                    }

                    progress.Increment(1);

                    if (resultSeriesInstance == null)
                    {
                        resultSeriesInstance = new ImageSeries(images);
                        // Series information comes from the data set of the file that starts the
                        // series.
                        Information info = MakeInformation(ds);
                        resultSeriesInstance.InfoEx = info;
                        if (!breakSeries)
                            seriesInstance[series.Key] = resultSeriesInstance;
                        resultSeries.Add(resultSeriesInstance);
                    }
                    else
                    {
                        foreach (var image in images)
                            resultSeriesInstance.Add(image);
                    }


                    foreach (var image in images)
                    {
                        image.InfoEx = new ImageOverlayInfo(image, resultSeriesInstance.InfoEx);
                        FrameDbInfoHelper.StoreLutToTemporary(image);
                    }

                    // Single-image files get the private per-image module; the multi-frame module
                    // below is applied to the whole series built so far.
                    if (images.Length==1)
                    {
                        var commonMV = new MultiVoxImageModule(ds);
                        if (commonMV.Data != null)
                            MultiVoxPrivatePostProcessing.ImagePostProcessing(images[0], commonMV);
                    }
                    var mft = new MultiVoxMultiFrameImageModule(ds);
                    if (mft.Data != null)
                        MultiVoxPrivatePostProcessing.ImageSeriesPostProcessing(resultSeriesInstance, mft);

                    foreach (var image in images)
                        SeriesLoader.FrameMultiVoxDICOMPatch(image);

                    if (breakSeries)
                        resultSeriesInstance = null;
                }
            }
            // Send blocks until each add has run on the main context, so the series enter the list
            // in creation order before the method returns.
            if (addSeriesToList)
            {
                foreach (var series in resultSeries)
                {
                    MultiVoxInstance.MainContext.Send(
                        w => ImageSeriesList.Default.Add((ImageSeries) w),
                        series);
                }
            }
            // Activation of the last built series is posted, so it runs after the adds queued
            // above.
            if (activateLastSeries && resultSeries.Count>0)
            {
                MultiVoxInstance.MainContext.Post(
                    a => ModeSwitcher.Switcher.CurrentMode.InitParams.SeriesBrowserControl.ActivateSeries(resultSeries[resultSeries.Count - 1]),
                    null);
            }
            return resultSeries.ToArray();
        }

        /// <summary>
        /// Reads on the calling thread and posts the add to the main context; on failure the error
        /// is logged as critical and an error message box is posted to the main thread.
        /// </summary>
        public static void LoadDicomFile(string dicomFile)
        {
            try
            {
                ImageSeries series = LoadDicomFileSync(dicomFile);
                MultiVoxInstance.MainContext.Post(o => ImageSeriesList.Default.Add((ImageSeries)o), series);
            }
            catch (Exception exc)
            {
                Log.WriteCritical(exc.ToString());
                MultiVoxInstance.MainContext.Post(delegate { MessageBox.Show(MultiVoxInstance.MainForm, Properties.Resources.String_ErrorLoadingImage); }, null);
            }
        }

        /// <summary>
        /// Puts every image of one file into a single new series whose information comes from the
        /// file's data set. LUT storage and post-processing have already been done by
        /// ReadDicomFile.
        /// </summary>
        public static ImageSeries LoadDicomFileSync(string dicomFile)
        {
            DicomDataSet ds;
            Image[] images = ReadDicomFile(dicomFile, out ds);
            
            var s = new ImageSeries(images);
            
            var pat = new DicomDirPatientRecord();
            var study = new DicomDirStudyRecord();
            var series = new DicomDirSeriesRecord();
            pat.SetFromFileDataSet(ds);
            study.SetFromFileDataSet(ds);
            series.SetFromFileDataSet(ds);
            

            Information info = MakeInformation(ds); 
            
            s.InfoEx = info;

            foreach (var item in images)
            {
                item.InfoEx = new ImageOverlayInfo(item, s.InfoEx);
            }
            return s;
        }

        /// <summary>
        /// Reads through the MultiVox local stream factory. Unlike DicomLoading, the private
        /// MultiVox modules are applied before the store descriptions are set, and the multi-frame
        /// module is given the image array instead of a series. Each image gets the same preload
        /// check, store description and LUT storage as in DicomLoading.
        /// </summary>
        public static Image[] ReadDicomFile(string dicomFile, out DicomDataSet dataSet)
        {
            Image[] images = DicomImageReader.GetStoreImages(
                                StreamFactoryInstance.MultivoxLocalStreamFactory, 
                                dicomFile, 
                                out dataSet);

            if (images.Length==1)
            {
                var commonMV = new MultiVoxImageModule(dataSet);
                if (commonMV.Data != null)
                    MultiVoxPrivatePostProcessing.ImagePostProcessing(images[0], commonMV);
            }

            var multiFarme = new MultiVoxMultiFrameImageModule(dataSet);
            if (multiFarme.Data != null)
                MultiVoxPrivatePostProcessing.ImageSeriesPostProcessing(images, multiFarme);


            int currentFrame = 0;
            foreach (var image in images)
            {
                if (image.Data is DirectImageBufferProxy)
                {
                    if (SerializableSettings<AppSettings>.Instance.PreloadImageOnLoading ||
                        (image.Width > 2000 || image.Height > 2000) && SerializableSettings<LocalSettings>.Instance.LoadLargeImagesOnLoad)
                        using (DirectImageBufferProxy.GetBufferScope(image.Data))
                        { Log.WriteInformation("Large image preloaded"); }
                }
                image.StoreDescription.ModuleType = typeof(DCMImageBufferStore);
                image.StoreDescription.FileName = dicomFile;
                image.StoreDescription.FrameIndex = currentFrame++;
                image.StoreDescription.StoreType = StoreType.StoreLocalCache;

                FrameDbInfoHelper.StoreLutToTemporary(image);
            }
            foreach (var image in images)
                SeriesLoader.FrameMultiVoxDICOMPatch(image);
            return images;
        }

        #endregion
    }
}
