/*
 * Shows a series in one window with drag, slice, transform and LUT controllers attached and the
 * window made active. The window's overlay element is fetched after the drag controller is
 * attached and is disposed when the form closes.
 */
using System.Dynamic;
using System.Windows.Forms;
using Welsario.Imaging;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base.Messanger;
using Welsario.MultiVox.BaseControllers.OverlayController;

namespace Welsario.MultiVox.BaseControllers.Tests.Utils
{
    public class FlowImageSeriesForm : Form
    {
        /// <summary>
        /// Set once in the constructor from OverlayManager and disposed in the FormClosed handler.
        /// </summary>
        private readonly IOverlayElement overlayElement;
        private readonly ImageWnd imageWnd = new ImageWnd { Dock = DockStyle.Fill };
        private readonly DragController dragController = new DragController();
        private readonly SliceController sliceController = new SliceController();
        private readonly TransformController transformController = new TransformController();
        private readonly LutController lutController = new LutController();

        public FlowImageSeriesForm(ImageSeries series)
        {
            Controls.Add(imageWnd);
            imageWnd.Series = series;

            dragController.Add(imageWnd);
            overlayElement = OverlayManager.GetWindowElement(imageWnd);
            sliceController.Add(imageWnd);
            transformController.Add(imageWnd);
            lutController.Add(imageWnd);

            imageWnd.Active = true;

            // The handler is hooked last, after the window and controllers are set up.
            FormClosed += FlowImageSeriesForm_FormClosed;
        }

        /// <summary>
        /// Releases the overlay element obtained in the constructor.
        /// </summary>
        void FlowImageSeriesForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            overlayElement.Dispose();
        }
    }
}
