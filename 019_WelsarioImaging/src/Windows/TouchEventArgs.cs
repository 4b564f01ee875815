/*
 * Holds only the point at which a touch happened.
 */
using System.Drawing;

namespace Welsario.Imaging.Windows
{
    public struct TouchEventArgs
    {
        public Point Position { get; set; }
    }
}
