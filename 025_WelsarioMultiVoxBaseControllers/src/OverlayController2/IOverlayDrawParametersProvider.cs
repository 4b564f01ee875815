/*
 * Returns overlay draw parameters for an area given by location and size on a Graphics.
 */
using System;
using System.Drawing;

namespace Welsario.MultiVox.BaseControllers.OverlayController2
{
    public interface IOverlayDrawParametersProvider : IDisposable
    {
        OverlayDrawParameters GetOverlayParameters(Point location, Size size, System.Drawing.Graphics gr);
    }
}
