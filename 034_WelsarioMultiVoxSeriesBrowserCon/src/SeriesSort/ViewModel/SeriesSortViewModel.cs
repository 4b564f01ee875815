/*
 * Reorders the series behind an ISeriesCollectionAccess when its sort command runs. Series and
 * image numbers are read from each series' center-frame data set. Series that have both numbers
 * are sorted by series number, then by image number. Series lacking either number are appended
 * after them, and the combined order is written back.
 */
using System.Linq;
using Welsario.Dicom.Lib;
using Welsario.Framework.ActionCommands;
using Welsario.MultiVox.SeriesBrowserControl.SeriesSort.Base;
using Welsario.MultiVox.SeriesBrowserControl.Properties;

namespace Welsario.MultiVox.SeriesBrowserControl.SeriesSort.ViewModel
{
    internal class SeriesSortViewModel
    {
        private readonly ISeriesCollectionAccess seriesAccess;
        private readonly ActionCommand sortBySeriesNumberCommand;

        public ActionCommand SortBySeriesNumberCommand { get { return sortBySeriesNumberCommand; } }

        public SeriesSortViewModel(ISeriesCollectionAccess seriesAccess)
        {
            this.seriesAccess = seriesAccess;
            // The command's display name comes from the resource string; running it calls
            // SortBySeriesNumber.
            sortBySeriesNumberCommand = new ActionCommand(SortBySeriesNumber)
            {
                Name = Resources.String_SortBySeriesImageNumber
            };
        }

        private void SortBySeriesNumber()
        {
            var tuples =
                seriesAccess.Series.Select(w => new { Series = w, SeriesNumber = SeriesNumber(w.CenterFrame), ImageNumber = ImageNumber(w.CenterFrame) });

            // A center frame without a data set yields nulls here, so its series lands in this
            // trailing group; Concat keeps the group's source order.
            var tuple3 = tuples.Where(w => !w.ImageNumber.HasValue || !w.SeriesNumber.HasValue);
            var tuple2 = tuples.Except(tuple3);

            // The sorted result is assigned back through the Series setter as a new array.
            seriesAccess.Series =
                tuple2
                    .OrderBy(w => w.SeriesNumber)
                    .ThenBy(w => w.ImageNumber)
                    .Concat(tuple3)

                    .Select(w => w.Series)
                    .ToArray();
        }

        private int? ImageNumber(Imaging.Image image)
        {
            if (image.DataSet == null)
                return null;

            return new ImageModule(image.DataSet).ImageNumber;
        }

        private int? SeriesNumber(Imaging.Image image)
        {
            if (image.DataSet == null)
                return null;

            return new SeriesModule(image.DataSet).SeriesNumber;
        }
    }
}
