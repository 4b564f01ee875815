/*
 * Adds retrieved files to the global image series list without blocking the caller. Each file is
 * parsed on a pool thread only far enough to read its image, series and SOP modules. The result is
 * then posted to the main context, where the list is changed. Single-frame instances are grouped
 * by series instance UID through a cache filled from existing or newly loaded series, while each
 * multi-frame file becomes a series of its own. RefreshLoaded, also posted to the main context,
 * sorts every cached series by image number and marks it complete.
 */
namespace Welsario.MultiVox.Mode2D.DicomQR.Retrieve
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Threading;

    using Welsario.Dicom.Lib;
    using Welsario.Imaging;
    using Welsario.MultiVox.Base;
    using Welsario.EntLib.Logging;
    using Welsario.MultiVox.BaseControllers;

    public class MultiVoxLoader : ILoader
    {
        /// <summary>
        /// Maps a series instance UID to its series in ImageSeriesList, so later instances are
        /// appended instead of loaded as new series; only touched inside callbacks posted to the
        /// main context.
        /// </summary>
        private readonly Dictionary<string, ImageSeries> series_uid_dict = new Dictionary<string, ImageSeries>();

        public void LoadInstance(string fileName)
        {
            // Returns at once. Parse errors on the pool thread are logged there, so a broken
            // file is skipped.
            ThreadPool.QueueUserWorkItem(_BackgroundLoad, fileName);
        }

        private void _BackgroundLoad(object state)
        {
            var fileName = (string)state;
            try
            {

            using (var s = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (var reader = new DicomFileReader(s) { CheckDataContent = false })
            {
                var dicomDataSet = reader.ReadDataSet();

                var imageModule = new ImageModule(dicomDataSet);
                var seriesModule = new SeriesModule(dicomDataSet);
                var sopCommon = new SOPCommonModule(dicomDataSet);

                // Only the file name and parsed modules cross threads; the file is read again on
                // the main context to build images.
                MultiVoxInstance.MainContext.Post(_LoadItem, new object[] { fileName, imageModule, seriesModule, sopCommon });
            }
            }
            catch (Exception ex)
            {
                Log.WriteError(ex);
            }
        }

        private void _LoadItem(object state)
        {
            var state2 = (object[])state;
            var fileName = (string)state2[0];
            var imageModule = (ImageModule)state2[1];
            var seriesModule = (SeriesModule)state2[2];
            var sopCommon = (SOPCommonModule)state2[3];

            ImageSeries series = null;
            // Cache miss for a single-frame instance: scan existing series by their center frame's
            // series UID, and cache a match so the scan happens once per series.
            if (
                !DicomIOD.IsMultiFrameImageClass(sopCommon.SOPClassUID) 
                && !series_uid_dict.TryGetValue(seriesModule.SeriesInstanceUID, out series)
            )
            {
                foreach (var i in ImageSeriesList.Default)
                {
                    // Series whose center frame has no dataset cannot be matched and are skipped.
                    if (i.CenterFrame.DataSet != null)
                    {
                        var m = new SeriesModule(i.CenterFrame.DataSet);
                        if (seriesModule.SeriesInstanceUID == m.SeriesInstanceUID)
                        {
                            series_uid_dict[seriesModule.SeriesInstanceUID] = i;
                            series = i;
                            break;
                        }
                    }
                }
            }

            try
            {
                if (series == null)
                {
                    // No matching series: the file is loaded as a new series and added to the
                    // global list.
                    series = LocalCacheHelper.LoadDicomFileSync(fileName);
                    ImageSeriesList.Default.Add(series);

                    if (!DicomIOD.IsMultiFrameImageClass(sopCommon.SOPClassUID))
                    {
                        // Multi-frame series are not cached, so a later file with the same UID
                        // starts another series and RefreshLoaded leaves them alone.
                        series_uid_dict[seriesModule.SeriesInstanceUID] = series;
                    }
                }
                else
                {
                    DicomDataSet dds;
                    foreach (var image in LocalCacheHelper.ReadDicomFile(fileName, out dds))
                    {
                        // Each image gets overlay info built from the target series' info before
                        // it is appended.
                        image.InfoEx = new ImageOverlayInfo(image, series.InfoEx);
                        series.Add(image);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and dropped, so one failing file does not affect later posts.
                Log.WriteError(ex);
            }
        }

        public void RefreshLoaded()
        {
            // Runs on the main context like _LoadItem, so the dictionary is never read and written
            // from two threads.
            MultiVoxInstance.MainContext.Post(
                a =>
                {
                    foreach (var series in series_uid_dict.Values)
                    {
                        ImageContextMenuStrip.ResortSeries(
                            series,
                            new ImageContextMenuStrip.SortOptions(
                                ImageContextMenuStrip.SortEnum.ImageNumber,
                                true));

                        // Set after the sort, for every cached series.
                        series.Complete = true;
                    }
                }, 
                null);
        }
    }
}
