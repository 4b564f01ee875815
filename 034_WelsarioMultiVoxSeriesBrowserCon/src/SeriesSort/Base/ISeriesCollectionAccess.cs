using Welsario.Imaging;

namespace Welsario.MultiVox.SeriesBrowserControl.SeriesSort.Base
{
    // Written for the build: PatientTab implements it and SeriesSortViewModel sorts through it.
    /// <summary>
    /// The series shown in a tab, in display order; setting it re-orders the display.
    /// </summary>
    public interface ISeriesCollectionAccess
    {
        ImageSeries[] Series { get; set; }
    }
}
