/*
 * Holds a settable right panel, null until it is assigned.
 */
using System.Windows.Forms;

namespace Welsario.MultiVox.Base
{
    public class LayoutWindowBorderControls
    {
        public Panel RightPanel { get; set; }
    }
}
