using System;
using Welsario.Imaging.Overlay;

namespace Welsario.Imaging.Windows
{
    /// <summary>
    /// Interface of a window which holds and draws measurement shapes
    /// </summary>
    public interface IMeasureHandlerWnd : ILayoutWnd, ITransformWindow, IPaintGraphicsOverlays, IPaintWindowOverlays, IDoubleBufferedControl
    {
        /// <summary>
        /// Shapes of the window's current frame
        /// </summary>
        ShapeCollection ShapeCollection { get; }
        /// <summary>
        /// Fires when ShapeCollection was replaced
        /// </summary>
        event EventHandler ShapeCollectionChanged;
        /// <summary>
        /// Transform from metric (frame) to client coordinates
        /// </summary>
        Matrix2D TransformMetricClient { get; }
    }
}
