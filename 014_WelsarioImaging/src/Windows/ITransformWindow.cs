using System;
using System.Drawing;
using Welsario.Framework;
using Welsario.Windows.Controls;
using Welsario.Imaging.Base;
namespace Welsario.Imaging.Windows
{
    /// <summary>
    /// Interface of transform window container
    /// </summary>
    public interface ITransformWindow : ICommonControl, ISizeContainer, IControllerWindow
    {
        /// <summary>
        /// Retrieves client metric matrix
        /// </summary>
        Matrix2D TransformClientMetric{ get;}
        /// <summary>
        /// Retrieves transform matrix for Client <-> Image transform operations 
        /// </summary>
        Matrix2D TransformClientImage { get;}
        /// <summary>
        /// Retrieves global transform matrix for the window
        /// </summary>
        Matrix2D Transform { get;}
        /// <summary>
        /// Fires when transform matrix was changed
        /// </summary>
        event EventHandler TransformChanged;
        /// <summary>
        /// Patient (x, y, z) position in millimetres of a client point of the shown frame; null when the
        /// frame has no plane position
        /// </summary>
        double[] Client2DPointTo3DMetric(Point point);
    }
}
