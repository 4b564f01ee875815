/*
 * Builds a drop-down of check items, one per binary overlay index, for the series shown in the
 * current container, and writes each item's check state to the overlays' visibility. When a window
 * becomes active, it becomes CurrentContainer. That setter moves the SeriesChanged subscription to
 * the new container and sets CurrentSeries. The CurrentSeries setter moves the FrameAdded and
 * FrameRemoved subscriptions and rebuilds the items. A series change, an added frame or a removed
 * frame rebuilds the items again. Checking or unchecking an item sets Visible on that overlay
 * index in every image of the series.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Welsario.Imaging;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using System.Diagnostics.CodeAnalysis;
using Welsario.Framework;

namespace Welsario.MultiVox.BaseControllers.BinaryOverlay
{
    public class BinaryOverlayController : GroupController<IDrawOverlayImageBufferContainer>
    {
        private readonly Dictionary<IDrawOverlayImageBufferContainer, BinaryOverlayElement> dict =
            new Dictionary<IDrawOverlayImageBufferContainer, BinaryOverlayElement>();

        /// <summary>
        /// Parent menu item whose drop-down RefreshOverlayItems clears and refills on every
        /// rebuild.
        /// </summary>
        private ToolStripMenuItem overlaysItem;

        /// <summary>
        /// Each get builds a new dictionary and fills it through FillMenuItems, so callers never
        /// share one instance.
        /// </summary>
        public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
        {
            get
            {
                Dictionary<MenuCategory, ToolStripItemCollection> dictioary = new Dictionary<MenuCategory, ToolStripItemCollection>();

                FillMenuItems(dictioary);

                return dictioary;
            }
        }

        public override UserControl UserControl
        {
            get { return null; }
        }

        private IDrawOverlayImageBufferContainer currentContainer;

        public IDrawOverlayImageBufferContainer CurrentContainer
        {
            get
            {
                return currentContainer;
            }
            // The old container's SeriesChanged is unhooked before the swap, so only the current
            // container triggers refreshes. Setting null leaves CurrentSeries and the menu as they
            // were.
            private set
            {
                if (currentContainer != null)
                    currentContainer.SeriesChanged -= currentContainer_SeriesChanged;

                currentContainer = value;

                if (currentContainer != null)
                {
                    currentContainer.SeriesChanged += currentContainer_SeriesChanged;
                    CurrentSeries = currentContainer.Series;
                }
            }
        }
        private ImageSeries currentSeries;

        public ImageSeries CurrentSeries
        {
            get
            {
                return currentSeries;
            }
            // RefreshOverlayItems runs even when the value is null. In that case it empties and
            // disables the overlay menu.
            private set
            {
                if (currentSeries != null)
                {
                    currentSeries.FrameAdded -= currentSeries_FrameAdded;
                    currentSeries.FrameRemoved -= currentSeries_FrameRemoved;
                }
                currentSeries = value;
                if (currentSeries != null)
                {
                    currentSeries.FrameAdded += currentSeries_FrameAdded;
                    currentSeries.FrameRemoved += currentSeries_FrameRemoved;
                }
                RefreshOverlayItems();
            }
        }

        private void RefreshOverlayItems()
        {
            // Handlers are detached before Clear, so discarded items no longer reach
            // item_CheckedChanged.
            foreach (ToolStripMenuItem item in overlaysItem.DropDownItems)
            {
                item.CheckedChanged -= item_CheckedChanged;
            }

            overlaysItem.DropDownItems.Clear();

            if (CurrentSeries == null)
            {
                overlaysItem.Enabled = false;
            }
            else
            {
                // Items are made for the largest overlay count in the series. For example, images
                // with 2, 0 and 3 overlays give three items.
                int count = GetDicomOverlaysMaxCountForSeries(CurrentSeries);

                for (int i = 0; i < count; i++)
                {
                    // Tag holds the zero-based overlay index, while the label counts from one, so
                    // index 0 reads "#1".
                    ToolStripMenuItem item = new ToolStripMenuItem(
                        Properties.Resources.String_Overlay + " #" + (i + 1).ToString())
                    {
                        CheckOnClick = true,
                        Tag = i,
                    };


                    // Checked is set before the handler is attached, so showing the stored state
                    // does not write it back to the images.
                    item.Checked = GetDicomOverlayVisibility(CurrentSeries, i);




                    item.CheckedChanged += item_CheckedChanged;

                    overlaysItem.DropDownItems.Add(item);
                }

                // A series whose images have no overlays leaves the menu empty and disabled.
                overlaysItem.Enabled = (count > 0);
            }
        }

        /// <summary>
        /// Returns Visible from the first image, in series order, that has an overlay at this
        /// index. If no image has one, it returns true.
        /// </summary>
        private bool GetDicomOverlayVisibility(ImageSeries series, int index)
        {
            foreach (Image image in series)
            {
                if (image.BinaryOverlays.Length > index)
                    return image.BinaryOverlays[index].Visible;
            }

            return true;
        }

        /// <summary>
        /// The index comes from the item's Tag. Images with fewer overlays than index + 1 are
        /// skipped.
        /// </summary>
        private void item_CheckedChanged(object sender, System.EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            int index = (int)item.Tag;
            bool check = item.Checked;

            foreach (Image image in currentSeries)
            {
                if (image.BinaryOverlays.Length > index)
                    image.BinaryOverlays[index].Visible = check;
            }
        }

        /// <summary>
        /// Returns the largest BinaryOverlays length over all images, or 0 for an empty series.
        /// </summary>
        private static int GetDicomOverlaysMaxCountForSeries(IEnumerable<Image> series)
        {
            int count = 0;

            foreach (Image image in series)
            {
                count = (count > image.BinaryOverlays.Length) ?
                    count : image.BinaryOverlays.Length;
            }

            return count;
        }

        /// <summary>
        /// Removing or adding a frame can change the largest overlay count, so the items are
        /// rebuilt.
        /// </summary>
        void currentSeries_FrameRemoved(object sender, ImageEventArgs e)
        {
            RefreshOverlayItems();
        }

        void currentSeries_FrameAdded(object sender, ImageEventArgs e)
        {
            RefreshOverlayItems();
        }

        void currentContainer_SeriesChanged(object sender, System.EventArgs e)
        {
            if (currentContainer != null)
            {
                CurrentSeries = currentContainer.Series;
            }
        }

        [Deployment("INCOMPLETE", true)]
        private void FillMenuItems(IDictionary<MenuCategory, ToolStripItemCollection> dictionary)
        {
        }

        [Deployment("INCOMPLETE", true)]
        protected override void RegisterWindow(IDrawOverlayImageBufferContainer window)
        {
        }

        /// <summary>
        /// Only activation switches the container. A window that becomes inactive leaves the menu
        /// showing the last active window's overlays.
        /// </summary>
        private void window_ActiveChanged(object sender, System.EventArgs e)
        {
            if (((IDrawOverlayImageBufferContainer)sender).Active)
            {
                CurrentContainer = (IDrawOverlayImageBufferContainer)sender;
            }
        }

        [Deployment("INCOMPLETE", true)]
        protected override void UnRegisterWindow(IDrawOverlayImageBufferContainer window)
        {
        }
    }
}
