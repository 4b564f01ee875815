/*
 * Turns a database image record into loaded Imaging images for the RISDB host. LoadImage splits
 * the record's UID into a series Guid and, optionally, an image Guid, and then asks LoadSeries for
 * the whole series. LoadSeries reuses a series already held in the shared series list, or else one
 * in the local cache. Only when neither has it does LoadSeries build the series from
 * RisInstance.Ris headers, apply the "default" measurement through the measurement loaders, wrap
 * each image's info, and store the result in the cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Welsario.Imaging;
using Welsario.Dicom.Lib;
using Welsario.DbConnection;
using Welsario.Framework;
using Welsario.MultiVox.Info;

using Welsario.MultiVox.Base.DbHost;
using Welsario.MultiVox.Base.RisDbHost.Base;
using Welsario.MultiVox.Base.Logs;
namespace Welsario.MultiVox.Base.RisDbHost.Processing
{
    class ImageLoader : IImageLoader
    {        
        readonly ConnectionInfo connectionInfo;
        readonly MultiVoxReadOnlyStreamFactory readonlyStreamFactory;

        readonly RisDbSettings dbSettings;
        readonly ILog log;

        /// <summary>
        /// Keyed by series Guid; a lookup that finds nothing yields null, which LoadSeries treats
        /// as a miss.
        /// </summary>
        readonly WeakCache<Guid, ImageSeries> seriesCache = new WeakCache<Guid, ImageSeries>();
        readonly ImageSeriesList seriesList;

        readonly IMeasurementLoader[] measurementLoaders;

        public ImageLoader(ConnectionInfo connectionInfo, RisDbSettings dbSettings, ILog log, ImageSeriesList seriesList, IMeasurementLoader[] measurementLoaders)
        {
            // An empty measurementLoaders array is accepted but logged, and series then load with
            // no measurement data applied.
            if (measurementLoaders.Length == 0)
                log.WriteInformation("IMeasurementLoader[] measurementLoaders is empty");

            this.connectionInfo = connectionInfo;
            this.dbSettings = dbSettings;
            this.readonlyStreamFactory = new MultiVoxReadOnlyStreamFactory(connectionInfo);
            this.log = log;
            this.seriesList = seriesList;
            this.measurementLoaders = measurementLoaders;
        }

        public string HostID
        {
            get { return "RISDB"; }
        }

        public void Dispose()
        {
            this.readonlyStreamFactory.Dispose();
            this.seriesCache.Dispose();
        }

        ImageSeries LoadSeries(Guid seriesGuid)
        {
            // The list is locked because the same ImageSeriesList instance is passed in from
            // outside and may be shared.
            lock (this.seriesList)
            {
                var series = this.seriesList.FirstOrDefault(q => q.Guid == seriesGuid);
                if (series != null)
                    return series;
            }

            lock (this.seriesCache)
            {
                var series = this.seriesCache[seriesGuid];
                if (series != null)
                    return series;
            }

            var loader = new SeriesLoaderCore(this.readonlyStreamFactory, RisInstance.Ris);
            var iser = loader.Load(RisInstance.Ris.LoadImageHeader(seriesGuid));
            // The Guid is set after loading so that later cache lookups and LoadImage's image
            // search can match this series.
            iser.Guid = seriesGuid;
            iser.InfoEx = RisInstance.Ris.GetInformation(seriesGuid);

            // Only the first measurement named "default" is used; if there is none, the series is
            // returned without measurements.
            var measurement = RisInstance.Ris.GetMeasurements(RisInstance.Ris.GetImage(seriesGuid))
                .FirstOrDefault(q => q.Name == "default");

            if (measurement != null)
            {
                // A measurement with a null Header is fetched in full first, since each loader
                // reads the Header's document element.
                if (measurement.Header == null)
                    measurement = RisInstance.Ris.LoadMeasurementData(measurement);
                foreach (var measurementLoader in this.measurementLoaders)
                    measurementLoader.LoadMeasurement(new[] { iser }, measurement.Header.DocumentElement);
            }

            // Runs after measurement loading and replaces each image's InfoEx with an overlay
            // built from the image and the series information.
            foreach (var item in iser)
                item.InfoEx = new ImageOverlayInfo(item, iser.InfoEx);

            lock (this.seriesCache)
                this.seriesCache[seriesGuid] = iser;

            return iser;
        }

        public IEnumerable<Welsario.Imaging.Image> LoadImage(DbHost.Image image, IProgress progress)
        {
            // A UID of the form "series/image" selects one image; any other UID is parsed whole as
            // a series Guid.
            var uids = image.UID.Split('/');

            if (uids.Length == 2)
            {
                var seriesGuid = new Guid(uids[0]);
                var imGuid = new Guid(uids[1]);

                progress.Maximum = 1;
                // First throws if no image in the series has the requested Guid.
                var img = LoadSeries(seriesGuid).First(q => q.Guid == imGuid);
                // With this setting on, an image whose Min equals Max is only logged and is still
                // returned.
                if (dbSettings.LockLargeImages)
                    if (img.Min == img.Max)
                        log.WriteCritical("Black image detected");

                progress.Increment(1);

                return new[] { img };
            }
            else
            {
                // The whole series is returned, and progress advances once per image.
                var series = LoadSeries(new Guid(image.UID));
                progress.Maximum = series.Count;
                foreach (var img in series)
                {
                    if (dbSettings.LockLargeImages)
                        if (img.Min == img.Max)
                            log.WriteCritical("Black image detected");

                    progress.Increment(1);
                }

                return series;
            }
        }
    }
}
