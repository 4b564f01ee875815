using System;
namespace Welsario.Imaging.Windows
{
    /// <summary>
    /// Iterface of window container with image sequence
    /// </summary>
    public interface IFrameSeriesContainer
    {
        /// <summary>
        /// Version of Series
        /// </summary>
        ImageSeries Series { get; set; }
        /// <summary>
        /// Version of Frame
        /// </summary>
        Image Frame { get; set; }
        /// <summary>
        /// Version of SeriesChanged
        /// </summary>
        event EventHandler SeriesChanged;
        /// <summary>
        /// Event FrameChanged
        /// </summary>
        event EventHandler FrameChanged;
    }
}
