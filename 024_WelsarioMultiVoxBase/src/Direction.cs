/*
 * Bit values: All is Horizontal | Vertical, which is 3, and Both equals All.
 */
namespace Welsario.MultiVox.Base
{
    public enum Direction
    {
        None = 0,
        Horizontal = 1,
        Vertical = 2,
        All = Horizontal | Vertical,
        Both = All
    }
}
