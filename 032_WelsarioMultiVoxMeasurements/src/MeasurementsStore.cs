/*
 * Forwards measurement loading and saving to the imaging store. The overload that takes a
 * measurement first collects the image series it refers to. These come from the series the caller
 * passes plus complete series found in the global list. It throws unless that total equals the
 * measurement's image count, then hands the series and the root element of the measurement's
 * header to the imaging store.
 */
using Welsario.Imaging;
using Welsario.MultiVox.Info;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Welsario.MultiVox.Measurements
{
    public static class MeasurementsStore
    {
        public static void LoadMeasurements(Measurement measurement)
        {
            // An empty array means every referenced image must be found as a complete series in
            // the global list.
            LoadMeasurements(measurement, new ImageSeries[0]);
        }
        public static void LoadMeasurements(Measurement measurement, ImageSeries[] seriesArray)
        {
            List<ImageSeries> lst = new List<ImageSeries>();
            lst.AddRange(seriesArray);
            // Series given by the caller count toward the total along with each completely loaded
            // series whose Guid matches an image and is not already among them.
            foreach (Guid guid in measurement.Images)
            {
                foreach (ImageSeries imageSeries in ImageSeriesList.Default)
                {
                    if (imageSeries.Guid == guid && imageSeries.Complete && !lst.Exists(s => s.Guid == guid))
                    {
                        lst.Add(imageSeries);
                    }
                }
            }
            // Example: three image Guids, one series passed by the caller and two matching
            // complete series in the list give 3, so loading proceeds. If one of those series is
            // still incomplete the total is 2 and the call throws. A Guid listed twice in Images
            // is added only once, so it also makes the counts differ.
            if (lst.Count != measurement.Images.Length)
            {
                throw new InvalidOperationException("Images must be loaded");
            }
            LoadMeasurements(lst.ToArray(), measurement.Header.DocumentElement);
        }
        public static void LoadMeasurements(ImageSeries[] imageSeries, XmlElement measurements)
        {
            Welsario.Imaging.Store.MeasurementsStore.LoadMeasurements(imageSeries, measurements);
        }

        /// <summary>
        /// Serializes the series' measurements into a new XML document through the imaging store.
        /// </summary>
        public static XmlDocument StoreMeasurements(ImageSeries series)
        {
            return Welsario.Imaging.Store.MeasurementsStore.StoreMeasurements(series);
        }
    }
}
