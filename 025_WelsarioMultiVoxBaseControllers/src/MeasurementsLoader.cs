/*
 * Opens a stored measurement, and if loading fails, loads its images and then tries again.
 * LoadMeasurement gets the measurement from the RIS and hands it to MeasurementsStore. An
 * InvalidOperationException there is handled by queuing the image GUIDs in waitForLoad, attaching
 * a SeriesAdded handler and requesting each image. As each series completes it leaves the queue.
 * When the queue is empty, the handler detaches and LoadMeasurement is posted again with the
 * remembered measurementID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using Welsario.Imaging;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Info;
using Welsario.MultiVox.Measurements;

namespace Welsario.MultiVox.BaseControllers
{
    public class MeasurementsLoader
    {
        public void LoadMeasurement(Guid measurementID)
        {
            // Kept so the retry posted by ProcessCommonAfterSeriesComplete reloads the same
            // measurement.
            this.measurementID = measurementID;

            Measurement measurement = RisInstance.Ris.GetMeasurement(measurementID);
            try
            {
                // если заголовка нет, данные измерения нужно дочитать
                if (measurement.Header == null)
                {
                    measurement = RisInstance.Ris.LoadMeasurementData(measurement);
                }

                MeasurementsStore.LoadMeasurements(measurement);
                LocalCacheReportControl.Instance.ShortMessage(Properties.Resources.String_MeasurementLoaded);
            }
            catch (InvalidOperationException)
            {
                // Subscribed before any load is requested, so series added during the requests are
                // seen.
                ImageSeriesList.Default.SeriesAdded += new EventHandler<SeriesEventArgs>(Default_SeriesAdded);

                // All GUIDs are queued before any load starts, so the queue cannot empty early if
                // a series arrives during the load calls.
                foreach (Guid guid in measurement.Images)
                {
                    waitForLoad.Add(guid);
                }
                foreach (Guid guid in measurement.Images)
                {
                    MultiVoxInstance.Multivox.LoadDBImages(guid);
                }
                LocalCacheReportControl.Instance.ShortMessage(Properties.Resources.String_WaitingSeriesLoading);
            }
            catch
            {
                LocalCacheReportControl.Instance.ShortMessage(Properties.Resources.String_MeasurementLoadingError);
            }
            MultiVoxInstance.Multivox.BringToFront();

        }


        private List<Guid> waitForLoad = new List<Guid>();

        /// <summary>
        /// Ignores series that are not queued. An incomplete series stays queued and is watched
        /// through CompleteChanged.
        /// </summary>
        private void Default_SeriesAdded(object sender, SeriesEventArgs e)
        {
            if (waitForLoad.Contains(e.Series.Guid))
            {
                if (e.Series.Complete)
                {
                    waitForLoad.Remove(e.Series.Guid);
                }
                else
                    e.Series.CompleteChanged += new EventHandler(Series_CompleteChanged);

                ProcessCommonAfterSeriesComplete();
            }
        }

        private void Series_CompleteChanged(object sender, EventArgs e)
        {
            ImageSeries series = sender as ImageSeries;
            // Unsubscribes once the series is complete, so this handler stops running after that.
            if (series.Complete)
            {
                series.CompleteChanged -= new EventHandler(Series_CompleteChanged);
                waitForLoad.Remove(series.Guid);

                ProcessCommonAfterSeriesComplete();
            }
        }

        private Guid measurementID;
        private void ProcessCommonAfterSeriesComplete()
        {
            if (waitForLoad.Count == 0)
            {
                ImageSeriesList.Default.SeriesAdded -= new EventHandler<SeriesEventArgs>(Default_SeriesAdded);

                // The retry is posted, so it runs later on the main context instead of inside this
                // event handler.
                MultiVoxInstance.MainContext.Post(new SendOrPostCallback(__=>
                    {
                        LoadMeasurement(measurementID);
                    }), null);
            }
        }

    }
}
