/*
 * Lets a layout window accept image or series drops and loads the dropped image's whole series
 * into a shared ImageCollection, selecting that image. The constructor hooks DragEnter and
 * DragDrop, and Dispose removes the same handlers.
 */
namespace Welsario.MultiVox.BaseControllers.ArithmImages.Controllers
{
    using System;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;

    using Welsario.Imaging;
    using Welsario.Imaging.Windows;
    using Welsario.MultiVox.BaseControllers.ArithmImages.ViewModel;

    public class DropController : IDisposable
    {
        private readonly LayoutWnd window;
        private readonly ImageCollection imageCollection;

        public DropController(LayoutWnd window, ImageCollection imageCollection)
        {
            this.window = window;
            this.imageCollection = imageCollection;

            // Built-in imaging drag and drop is turned off so these two handlers alone decide what
            // a drop does.
            window.SupressImagingDragDrop = true;
            window.AllowDrop = true;
            window.DragDrop += window_DragDrop;
            window.DragEnter += window_DragEnter;
        }

        private void window_DragEnter(object sender, DragEventArgs e)
        {
            // The Copy effect is set when any offered format matches; if none matches, Effect is
            // left as the event supplied it.
            foreach (var fmt in e.Data.GetFormats())
            {
                if (fmt == "Welsario.Imaging.ImageSeries" || fmt == "Welsario.Imaging.Image")
                {
                    e.Effect = DragDropEffects.Copy;
                }
            }
        }

        private void window_DragDrop(object sender, DragEventArgs e)
        {
            // The collection is emptied before the data is examined, so a drop without a usable
            // format still leaves it empty.
            this.imageCollection.Clear();
            this.imageCollection.Item = null;

            Image image = null;

            // The loop does not stop at a match, so when both formats are present the one listed
            // later decides the image.
            foreach (var fmt in e.Data.GetFormats())
            {
                switch (fmt)
                {
                    case "Welsario.Imaging.ImageSeries":
                        {
                            // From a dropped series only its first image is taken; its series is
                            // loaded below.
                            image = ((ImageSeries)e.Data.GetData(fmt))[0];
                            break;
                        }
                    case "Welsario.Imaging.Image":
                        {
                            image = (Image)e.Data.GetData(fmt);
                            break;
                        }
                }
            }

            if (image != null)
            {
                // All images of the dropped image's series are added, and then the dropped image
                // becomes the current item.
                this.imageCollection.AddItems(image.Series.ToArray());
                this.imageCollection.Item = image;
            }
            else
            {
                // Clearing the window's frame is posted to the current synchronization context
                // instead of being run inside the drop handler.
                SynchronizationContext.Current.Post((a) => this.window.Frame = null, null);
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Only the event handlers are removed; AllowDrop and SupressImagingDragDrop keep the
        /// values set in the constructor.
        /// </summary>
        public void Dispose()
        {
            window.DragEnter -= window_DragEnter;
            window.DragDrop -= window_DragDrop;
        }

        #endregion
    }
}
