using Welsario.Imaging.Base;
using System.Drawing;
using Welsario.Windows.Controls;
using Welsario.Framework;
using Welsario.Imaging;
namespace Welsario.Imaging.Windows
{
    /// <summary>
    /// Interface of mouse drag window container
    /// </summary>
    public interface IMouseDragWnd : IUpdateOverlaysContainer, IImageSeriesContainer
    {
        /// <summary>
        /// Must care of operations listing in mouse drag adjustment controller
        /// </summary>
        /// <param name="StartPoint">Start rotation point</param>
        /// <param name="CurrentPoint">Current mouse point</param>
        void MouseDragRotateOperation(Point StartPoint, Point CurrentPoint);
        /// <summary>
        /// Makes image translation 
        /// </summary>
        /// <param name="LTx">Left-top point</param>
        /// <param name="Tx">Mouse offset</param>
        void MakeTranslate(int LTx,int LTy,int Tx,int Ty);
        /// <summary>
        /// Makes image zoom
        /// </summary>
        /// <param name="Zx">Scaling factor X</param>
        /// <param name="Zy">Scaling factor Y</param>
        void MakeZoom(float Zx, float Zy);
        /// <summary>
        /// makes image cut
        /// </summary>
        /// <param name="Zx">Cutting factor X</param>
        /// <param name="Zy">Cutting factor Y</param>
        void MakeCut(float Zx, float Zy);
        /// <summary>
        /// Makes image rotation
        /// </summary>
        /// <param name="AngleX">Angle X value</param>
        /// <param name="AngleY">Angle Y value</param>
        void MakeRotation(float AngleX, float AngleY);
    }
}
