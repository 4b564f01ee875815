/*
 * Track bar whose empty mouse wheel override means scrolling never changes its value.
 */
using System.Windows.Forms;

namespace Welsario.MultiVox.BaseControllers.ROIView
{
    public class TrackBarEx : TrackBar
    {
        protected override void OnMouseWheel(MouseEventArgs e)
        {
        }
    }
}
