/*
 * Event data carrying the layout window an event concerns, plus border controls that handlers may
 * set.
 */
namespace Welsario.MultiVox.Base
{
	using System;
	using Welsario.Imaging.Windows;

    public class FrameViewEventArgs : EventArgs
    {
        public readonly LayoutWnd Window;

        public LayoutWindowBorderControls LayoutWindowBorderControls { get; set; }
        
        public FrameViewEventArgs(LayoutWnd window) {
            Window = window;
        }

    }
}
