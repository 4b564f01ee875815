using System.Runtime.InteropServices;
using Welsario.MultiVox.Base.LAMath;

namespace Welsario.MultiVox.Base.LAMath
{
    /// <summary>
    /// Sequential layout keeps the fields in declared order, so native code that reads this struct
    /// sees Center, Angle, Width and Height in exactly that order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct LARectangle
    {
        /// <summary>
        /// Центр прямоугольника
        /// </summary>
        public Vector2 Center;
        /// <summary>
        /// Угол поворота
        /// </summary>
        public double Angle;
        /// <summary>
        /// Ширина
        /// </summary>
        public double Width;
        /// <summary>
        /// Высота
        /// </summary>
        public double Height;
    }
}
