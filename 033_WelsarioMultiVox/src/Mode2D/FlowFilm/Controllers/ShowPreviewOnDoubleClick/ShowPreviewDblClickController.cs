/*
 * Opens a preview form showing a window's frame when that window is double-clicked with the left
 * mouse button. Registering a window attaches the double-click handler and unregistering detaches
 * it; no menu items or user control are offered.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Welsario.Imaging;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using static Welsario.MultiVox.Base.ModeSwitcher;
using Welsario.MultiVox.BaseControllers.PreviewForm;

namespace Welsario.MultiVox.Mode2D.FlowFilm.Controllers.ShowPreviewOnDoubleClick
{
    public class ShowPreviewDblClickController : GroupController<ImageWnd>
    {
        public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
        {
            get { return null; }
        }

        protected override void RegisterWindow(ImageWnd window)
        {
            window.MouseDoubleClick += window_MouseDoubleClick;
        }

        void window_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The cast holds because this handler is attached only to ImageWnd instances in
            // RegisterWindow.
            ImageWnd imageWnd = (ImageWnd)sender;
            // Other buttons and windows with no frame are ignored.
            if (e.Button == MouseButtons.Left && imageWnd.Frame != null)
            {
                ShowInPreviewForm(imageWnd.Frame);
            }
        }

        private void ShowInPreviewForm(Image image)
        {
            // Every qualifying double-click creates a separate modeless preview owned by the main
            // form, so several previews can be open at once.
            var previewForm = new PreviewForm();
            previewForm.Frame = image;
            previewForm.Show(MultiVoxInstance.MainForm);
        }

        protected override void UnRegisterWindow(ImageWnd window)
        {
            window.MouseDoubleClick -= window_MouseDoubleClick;            
        }

        public override UserControl UserControl
        {
            get { return null; }
        }
    }
}
