/*
 * Builds a thumbnail bitmap for an image on a shared background thread and hands it back to the
 * thread that created it. A change to the image transform, to its LUT, or to an item in the LUT
 * restarts a 500 ms WinForms timer. When the timer fires, the creator re-enters a static queue and
 * a CheckUpList call is posted to the static STA queue thread. That call renders up to five queued
 * creators with ThumbnailMaker and assigns each result through the captured
 * SynchronizationContext, which raises BitmapChanged. Dispose detaches the handlers and leaves the
 * queue, so later results are thrown away.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.Math;
using System.Windows.Forms;
using System.Threading;
using Welsario.EntLib.Logging;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.Base.FrameControlArrange
{
    class BitmapCreator : IDisposable
    {
        /// <summary>
        /// Captured from the constructing thread; CheckUpList sends each finished bitmap through
        /// it.
        /// </summary>
        readonly SynchronizationContext context;
        readonly Control control;
        readonly Image image;
        readonly int relSize;

        /// <summary>
        /// Set last in Dispose and checked on the context thread, so a bitmap that finishes after
        /// disposal is disposed instead of stored.
        /// </summary>
        bool disposed;

        Bitmap bitmap;
        public Bitmap Bitmap
        {
            get { return bitmap; }
            // Disposes the previous bitmap when it is replaced, so callers must not keep
            // references to an old Bitmap. Assigning the same instance does nothing and raises no
            // event.
            private set
            {
                if (bitmap == value)
                    return;

                if (bitmap != null)
                    bitmap.Dispose();

                bitmap = value;
                if (BitmapChanged != null)
                    BitmapChanged(this, EventArgs.Empty);
            }
        }
        public event EventHandler BitmapChanged;

        LutF currentLut;
        LutF CurrentLut
        {
            get { return currentLut; }
            // Moves the ItemChanged subscription to the new LUT, so edits to the old LUT no longer
            // schedule an update.
            set
            {
                if (currentLut == value)
                    return;
                if (currentLut != null)
                    currentLut.ItemChanged -= image_NeedUpdate;

                currentLut = value;

                if (currentLut != null)
                    currentLut.ItemChanged += image_NeedUpdate;
            }
        }
 
        /// <summary>
        /// Debounce timer: every change restarts it, so a burst of changes each less than 500 ms
        /// apart leads to one render.
        /// </summary>
        System.Windows.Forms.Timer updateTimer=new System.Windows.Forms.Timer { Interval = 500 };

        static int bitmapCreatorsCount=0;

        public BitmapCreator(Control control, Image image, int relSize)
        {
            bitmapCreatorsCount++;
            this.context = SynchronizationContext.Current;
            this.control = control;
            this.image = image;
            this.relSize = relSize;
            // Enqueued at once, so a CheckUpList call already posted by another creator may render
            // it before its own timer ticks.
            lock (queue)
                queue.Add(this);

            image.TransformChanged += image_NeedUpdate;
            image.LutChanged += image_LutChanged;
            CurrentLut = image.Lut;
            updateTimer.Tick += updateTimer_Tick;
            updateTimer.Start();

        }

        void image_LutChanged(object sender, EventArgs e)
        {
            CurrentLut = image.Lut;
            updateTimer.Stop();
            updateTimer.Start();
        }

        void updateTimer_Tick(object sender, EventArgs e)
        {
            // Stopped so that each restart gives one tick. The Contains check keeps the queue free
            // of duplicates.
            updateTimer.Stop();
            lock (queue)
                if (!queue.Contains(this))
                    queue.Add(this);
            queueThread.QueueWork(CheckUpList, null);
        }
        void image_NeedUpdate(object sender, EventArgs e)
        {
            updateTimer.Stop();
            updateTimer.Start();
        }



        static List<BitmapCreator> queue = new List<BitmapCreator>();

        /// <summary>
        /// Runs on queueThread. It copies at most five entries under the lock, renders them outside
        /// the lock, then removes the batch. For example, with 12 queued only the first five are
        /// handled and the rest wait for a later call.
        /// </summary>
        static void CheckUpList(object sender)
        {
            List<BitmapCreator> items_to_load = new List<BitmapCreator>(5);
            lock (queue)
            {
                items_to_load.AddRange(queue.Take(5));
            }

            foreach (var itl in items_to_load)
            {
                var needed = false;

                // Checked again for each item, because Dispose may have removed it while earlier
                // items were rendering.
                lock (queue)
                    if (queue.Contains(itl))
                        needed = true;

                if(needed)
                try
                {
                    var bmp = ThumbnailMaker.MakeSmallImage(itl.image, itl.relSize);
                    // Send blocks until the context thread has run the delegate, so the disposed
                    // check and the assignment both happen on that thread.
                    itl.context.Send((a) =>
                    {
                        if (!itl.disposed)
                            itl.Bitmap = bmp;
                        else
                            ((IDisposable)bmp).Dispose();
                    }, null);
                }
                catch (Exception x)
                {
                    Log.WriteCritical(x);
                }
            }

           // Removes the whole batch, including items whose rendering threw and was logged.
           lock (queue)
            queue.RemoveAll(w => items_to_load.Contains(w));
        }

        /// <summary>
        /// Static worker created with an STA apartment; it runs every posted CheckUpList call.
        /// </summary>
        static QueueThread queueThread = new QueueThread(ApartmentState.STA, true);

        #region IDisposable Members

        /// <summary>
        /// Handlers and the timer are released first so that no new tick re-queues this creator.
        /// After that the queue entry and the bitmap are released.
        /// </summary>
        public void Dispose()
        {
            bitmapCreatorsCount--;
            CurrentLut = null;
            image.TransformChanged -= image_NeedUpdate;
            image.LutChanged -= image_LutChanged;
            updateTimer.Dispose();
            lock (queue)
                queue.RemoveAll(w => w == this);
            // Disposed through the field, which bypasses the setter, so BitmapChanged is not
            // raised.
            if (bitmap != null)
            {
                bitmap.Dispose();
                bitmap = null;
            }
            disposed = true;
        }

        #endregion
    }
}
