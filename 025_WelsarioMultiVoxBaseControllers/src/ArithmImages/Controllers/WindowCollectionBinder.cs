/*
 * Keeps a layout window's displayed frame in step with the current item of an ImageCollection for
 * as long as the binder lives.
 */
namespace Welsario.MultiVox.BaseControllers.ArithmImages.Controllers
{
    using System;
    using Welsario.Imaging.Windows;
    using Welsario.MultiVox.BaseControllers.ArithmImages.ViewModel;

    public class WindowCollectionBinder : IDisposable
    {
        private readonly LayoutWnd window;
        private readonly ImageCollection imageCollection;

        public WindowCollectionBinder(LayoutWnd window, ImageCollection imageCollection)
        {
            this.window = window;
            this.imageCollection = imageCollection;
            this.imageCollection.ItemChanged += imageCollection_ItemChanged;
        }

        /// <summary>
        /// Each item change is pushed straight to the window, including a null item, which clears
        /// the frame.
        /// </summary>
        void imageCollection_ItemChanged(object sender, EventArgs e)
        {
            window.Frame = this.imageCollection.Item;
        }

        #region IDisposable Members

        /// <summary>
        /// After Dispose the window no longer follows the collection, but it keeps its last frame.
        /// </summary>
        public void Dispose()
        {
            this.imageCollection.ItemChanged -= imageCollection_ItemChanged;
        }

        #endregion
    }
}
