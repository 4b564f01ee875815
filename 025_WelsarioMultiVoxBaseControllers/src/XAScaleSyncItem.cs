/*
 * Forwards scale changes of whichever frame the monitored window shows to the controller's
 * SetScale. On each frame switch the handler moves from the old frame to the new one, so only the
 * current frame reports.
 */
using System.Windows.Forms;
using Welsario.Imaging;
using Welsario.Imaging.Windows;
namespace Welsario.MultiVox.BaseControllers
{
    public class XAScaleSyncItem : ImageMonitorItem
    {
        XAController controller;
        public XAScaleSyncItem(XAController controller, ImageWnd wnd)
            : base(wnd)
        {
            this.controller = controller;
        }
        public override void CurrentFrameChanged(Image oldFrame, Image newFrame)
        {
            if (oldFrame != null) oldFrame.ScaleChanged -= frame_ScaleChanged;
            if (newFrame != null) newFrame.ScaleChanged += frame_ScaleChanged;
        }
        void frame_ScaleChanged(object sender, System.EventArgs e)
        {
            controller.SetScale(((Image)sender).Scale);
        }
    }
}
