using System;

using Num = System.Int32;
using Str = System.String;
using Txt = System.String;
using Lng = System.Int64;
using Flt = System.Single;
using Dbl = System.Double;
using Chr = System.Char;
using Byt = System.Byte;
using Bool = System.Boolean;

using Welsario.Drawing;
using Welsario.Imaging;
using Welsario.Imaging.Overlay;

namespace Welsario.MultiVox.BaseControllers
{
    /// <summary>
    /// Defines class FixedEllipseShape
    /// </summary>
    public class FixedEllipseShape : Ellipse, IShapeWithResult
    {
        /// <summary>
        /// Defines creator of class FixedEllipseShape
        /// </summary>
        public FixedEllipseShape()
        {
        }
    }
}
