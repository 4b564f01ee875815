using Welsario.Framework.States;

namespace Welsario.MultiVox.Base
{
    /// <summary>
    /// Display flags of one frame thumbnail; the overlay draws watch them and repaint on change.
    /// </summary>
    public class FrameDisplayState
    {
        public readonly Switcher Selected = new Switcher(false);
        public readonly Switcher Highlighted = new Switcher(false);
        public readonly Switcher AllowDrag = new Switcher(true);
        public readonly Switcher ShowFrameIndex = new Switcher(false);
        public readonly Switcher DragSeries = new Switcher(false);
        public readonly Switcher FocusOnMouseDown = new Switcher(true);
    }
}
