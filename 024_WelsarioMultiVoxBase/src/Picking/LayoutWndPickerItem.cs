/*
 * Shows picking progress on a layout window's cursor. It mirrors a shared picker collection,
 * subscribing to each picker's start, item-change and finish events and tracking in a dictionary
 * which pickers are currently picking. While a picker is picking, each start or item change
 * redraws a cursor showing a ring, a crosshair and the number of items picked so far. Finishing
 * restores the default cursor unless the window's mouse is locked, and Dispose detaches everything
 * and releases the last drawn cursor and the font.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Controls;
using Welsario.Framework;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Configuration;
using Image = System.Drawing.Image;
using Point = System.Windows.Point;
using Welsario.Framework.States;

namespace Welsario.MultiVox.Base.Picking
{
    public class LayoutWndPickerItem<T> : IDisposable
    {        
        private IItemPicker<T>[] pickers = new IItemPicker<T>[0];
        /// <summary>
        /// Replacing the array detaches all handlers from the previous pickers before attaching
        /// them to the new ones, so no picker is subscribed twice. Every picker, including one that
        /// was mid-pick, starts out marked as not picking, so its item changes are ignored until it
        /// raises PickingStarted again.
        /// </summary>
        private IItemPicker<T>[] Pickers
        {
            get { return pickers; }
            set
            {
                pickingDictionary.Clear();
                foreach(var picker in pickers)
                {
                    picker.ItemsChanged -= pathPicker_PathChanged;
                    picker.PickingStarted -= pathPicker_PickingStarted;
                    picker.PickingFinished -= pathPicker_PickingFinished;
                }
                pickers = value;
                foreach(var picker in pickers)
                {
                    picker.ItemsChanged += pathPicker_PathChanged;
                    picker.PickingStarted += pathPicker_PickingStarted;
                    picker.PickingFinished += pathPicker_PickingFinished;
                    pickingDictionary[picker] = false;
                }
            }
        }

        private void pathPicker_PickingFinished(object sender, EventArgs e)
        {
            var pathPicker = (IItemPicker<T>)sender;
            pickingDictionary[pathPicker] = false;
            // While the window's mouse is locked, the cursor is left unchanged.
            if (!mouseAccess.IsLocked(window))
            {
                window.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        public Welsario.Imaging.Windows.LayoutWnd Window
        {
            get { return window; }
        }
        private readonly Font font;
        private readonly Welsario.Imaging.Windows.LayoutWnd window;
        private readonly Dictionary<IItemPicker<T>, bool> pickingDictionary = new Dictionary<IItemPicker<T>, bool>();

        private readonly IMouseAccess mouseAccess;

        public LayoutWndPickerItem(PickersCollection<T> pickersCollection, Imaging.Windows.LayoutWnd window, 
            IMouseAccess mouseAccess)
        {
            this.mouseAccess = mouseAccess;
            this.pickersCollection = pickersCollection;

            this.window = window;
            Pickers = pickersCollection.ToArray();

            pickersCollection.CollectionChanged += pickersCollection_CollectionChanged;
            var font = SerializableSettings<LocalSettings>.Instance.OverlayFont;
            // Only the family of the configured overlay font is used, with the size fixed at 14;
            // this instance owns the new Font and disposes it.
            this.font = new Font(font.FontFamily, 14f);
        }

        void pickersCollection_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Any change to the collection rebuilds every subscription from a fresh snapshot.
            Pickers = pickersCollection.ToArray();
        }
        
        private void pathPicker_PickingStarted(object sender, EventArgs e)
        {
            var pathPicker = (IItemPicker<T>)sender;
            pickingDictionary[pathPicker] = true;
            UpdateCursor(pathPicker);
        }

        private void pathPicker_PathChanged(object sender, EventArgs e)
        {
            var pathPicker = (IItemPicker<T>)sender;
            // Item changes from a picker that is not currently picking leave the cursor alone.
            if (pickingDictionary[pathPicker])
            {
                UpdateCursor(pathPicker);
            }
        }

        private void UpdateCursor(IItemPicker<T> pathPicker)
        {
            var newCursor = CreateCursor(pathPicker);
            var oldCursor = window.Cursor;
            window.Cursor = newCursor;
            // Only a cursor this class drew is disposed; a cursor set on the window by other code,
            // such as the default one after finishing, is not touched.
            if(lastCursor == oldCursor)
            {
                oldCursor.Dispose();
            }
            lastCursor = newCursor;
        }

        private System.Windows.Forms.Cursor lastCursor;
        private readonly PickersCollection<T> pickersCollection;

        private System.Windows.Forms.Cursor CreateCursor(IItemPicker<T> pathPicker)
        {
            using (var image = new Bitmap(64, 64))
            {
                using (var gr = Graphics.FromImage(image))
                {
                    using (var blackPen = new Pen(Color.FromArgb(150, Color.Black)) { Width = 3 })
                    using (var whitePen = new Pen(Color.White) { Width = 2 })
                    using (var whiteSemiPen = new Pen(Color.FromArgb(100, Color.White)) { Width = 2 })
                    using (var blackSemiPen = new Pen(Color.FromArgb(100, Color.Black)) { Width = 4 })
                    {
                        gr.InterpolationMode = InterpolationMode.HighQualityBilinear;
                        gr.SmoothingMode = SmoothingMode.AntiAlias;
                        gr.Clear(Color.Transparent);

                        // The 64x64 bitmap gives a 63x63 rectangle at the origin; inflating by -5
                        // turns it into a 53x53 rectangle at (5,5), keeping the ring and its
                        // 4-pixel pen inside the image.
                        var rect = new Rectangle(0, 0, image.Width - 1, image.Height - 1);
                        rect.Inflate(-5, -5);


                        gr.DrawEllipse(blackSemiPen, rect);
                        gr.DrawEllipse(whiteSemiPen, rect);

                        // The center is (32,32) and each line runs 10 pixels either side of it;
                        // the dark lines go first and the white ones on top, giving an outline
                        // that shows on light and dark images.
                        var center = new PointF(image.Width/2, image.Height/2);
                        var xStep = new SizeF(10, 0);
                        var yStep = new SizeF(0, 10);
                        gr.DrawLine(blackPen, center - yStep, center + yStep);
                        gr.DrawLine(blackPen, center - xStep, center + xStep);
                        gr.DrawLine(whitePen, center - yStep, center + yStep);
                        gr.DrawLine(whitePen, center - xStep, center + xStep);

                        var offset = new SizeF(1, 1);
                        // The count is drawn in black shifted by one pixel and then in white,
                        // giving a shadowed number that starts at the crosshair center; Count()
                        // enumerates the picker's items each time.
                        gr.DrawString(pathPicker.Items.Count().ToString(), font,
                                      Brushes.Black, center + offset);
                        gr.DrawString(pathPicker.Items.Count().ToString(), font,
                                      Brushes.White, center);
                    }
                }
                // The cursor is built from an icon handle made from the bitmap, so the bitmap can
                // be disposed once this returns.
                return new System.Windows.Forms.Cursor(image.GetHicon());
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            // The last drawn cursor is reset and disposed only if the window is still showing it.
            if (window.Cursor == lastCursor)
            {
                window.Cursor = System.Windows.Forms.Cursors.Default;
                lastCursor.Dispose();
            }
            pickersCollection.CollectionChanged -= pickersCollection_CollectionChanged;
            // Assigning an empty array detaches the handlers from every current picker and clears
            // the dictionary.
            Pickers = new IItemPicker<T>[0];
            font.Dispose();
        }

        #endregion
    }
}
