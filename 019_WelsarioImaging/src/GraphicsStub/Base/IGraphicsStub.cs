using System;
using System.Drawing;

namespace Welsario.Imaging.GraphicsStub.Base
{
    /// <summary>
    /// Purpose a graphics stub is asked for
    /// </summary>
    public enum GraphicsMissionEnum
    {
        WorkFineGraphics
    }

    /// <summary>
    /// Marks a graphics stub type with the mission it serves
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class GraphicsAttribute : Attribute
    {
        public GraphicsAttribute(GraphicsMissionEnum mission)
        {
            Mission = mission;
        }

        public GraphicsMissionEnum Mission { get; private set; }
    }

    /// <summary>
    /// Back buffer of a window: the image is written into a BGRA buffer, graphics overlays are drawn on it,
    /// and the result is presented on screen
    /// </summary>
    public interface IGraphicsStub : IDisposable
    {
        /// <summary>
        /// Resizes the back buffer
        /// </summary>
        void UpdateBySize(Size size);
        /// <summary>
        /// Locks the back buffer as a BGRA image buffer
        /// </summary>
        ImageBuffer LockBuffer(Rectangle rect);
        void ReleaseBuffer();
        /// <summary>
        /// Locks the back buffer for GDI+ drawing
        /// </summary>
        Graphics LockGraphics();
        void ReleaseGraphics();
        /// <summary>
        /// Copies the back buffer to the target
        /// </summary>
        void Present(Graphics graphics, Rectangle clip);
    }
}
