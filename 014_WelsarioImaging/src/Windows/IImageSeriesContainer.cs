namespace Welsario.Imaging.Windows
{
    /// <summary>
    /// Interface of a window on a sheet which shows a frame of an image series
    /// </summary>
    public interface IImageSeriesContainer : IFrameSeriesContainer, IImageWindow, IActiveBorderContainer
    {
        /// <summary>
        /// Puts the recalculated image on screen
        /// </summary>
        new void Update();
        /// <summary>
        /// Mode of the window on its sheet
        /// </summary>
        SheetWindowMode SheetMode { get; }
        /// <summary>
        /// Fires when sheet mode changed
        /// </summary>
        event SheetModeChangedEventHandler SheetModeChanged;
        /// <summary>
        /// Row of the window in the sheet layout
        /// </summary>
        int Row { get; set; }
        /// <summary>
        /// Column of the window in the sheet layout
        /// </summary>
        int Column { get; set; }
    }
}
