using System;
namespace Welsario.Imaging.Windows
{
    /// <summary>
    /// interface of Draw overlay image buffer container window
    /// </summary>
    public interface IDrawOverlayImageBufferContainer : IImageSeriesContainer, IActiveBorderContainer
    {
        /// <summary>
        /// Event DrawOverlayImageBuffer
        /// </summary>
        event DrawOverlayImageBufferDelegate DrawOverlayImageBuffer;
    }
    /// <summary>
    /// Delegate of draw overlay image buffer event 
    /// </summary>
    /// <param name="buffer">Buffer</param>
    public delegate void DrawOverlayImageBufferDelegate(ImageBuffer buffer);
}
