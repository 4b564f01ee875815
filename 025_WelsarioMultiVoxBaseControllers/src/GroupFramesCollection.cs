/*
 * Keeps an ordered list of image frames for the auto grouper and keeps it in step with their
 * series. AddImages, RemoveSeries and Clear change the list directly. They subscribe to a series'
 * frame events when its first frame arrives and unsubscribe when the series is removed or cleared.
 * Those handlers then insert, remove or reorder frames as the series changes. Every change to the
 * list happens under a lock on it, and events are raised only after the lock is released.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welsario.Imaging;

namespace Welsario.MultiVox.BaseControllers
{
    /// <summary>
    /// Коллекция изображений, которые используются автогруппером
    /// </summary>
    internal class GroupFramesCollection
    {
        /// <summary>
        /// Distinct series of the held frames, in order of each series' first frame, returned as a
        /// new array.
        /// </summary>
        public ImageSeries[] Series
        {
            get
            {
                lock (images)
                    return images.Select(w => w.Series).Distinct().ToArray();
            }
        }        public Image[] Images
        {
            // Returns a copy taken under the lock, so callers can enumerate it while handlers
            // change the list.
            get
            {
                lock (images)
                    return images.ToArray();
            }
        }

        private List<Image> images = new List<Image>();

        /// <summary>
        /// Добавление снимков
        /// </summary>
        public void AddImages(Image[] frames)
        {
            // Series is read before the new frames are added so that only series not yet present
            // get attached. Attaching a present series again would subscribe its handlers twice.
            // Frames themselves are not checked for duplicates.
            var oldSeries = Series;
            var addedSeries = frames.Where(f => !oldSeries.Contains(f.Series)).
                Select(f => f.Series).Distinct().ToArray();

            lock (images)
            {
                images.AddRange(frames);
            }

            //attach series
            foreach (var s in addedSeries)
            {
                AttachSeries(s);
            }

            if (ImagesChanged != null)
                ImagesChanged(this, EventArgs.Empty);

            // SeriesChanged fires only when at least one new series was attached.
            if (addedSeries.Length > 0 && SeriesChanged != null)
                SeriesChanged(this, EventArgs.Empty);            
        }

        /// <summary>
        /// Удаление кадров определенной серии
        /// </summary>
        public void RemoveSeries(ImageSeries series)
        {
            lock (images)
            {
                images.RemoveAll(w => w.Series == series);
            }

            DetachSeries(series);

            // Both events fire even if no frame of the series was held.
            if (ImagesChanged != null)
                ImagesChanged(this, EventArgs.Empty);
            
            if (SeriesChanged != null)
                SeriesChanged(this, EventArgs.Empty);
            
        }
        /// <summary>
        /// Очистка
        /// </summary>
        public void Clear()
        {
            // Series is derived from the list, so every series must be detached before the list is
            // emptied.
            foreach (var s in Series)
            {
                DetachSeries(s);
            }

            lock (images)
            {
                images.Clear();
            }
            if (ImagesChanged != null)
                ImagesChanged(this, EventArgs.Empty);

            if (SeriesChanged != null)
                SeriesChanged(this, EventArgs.Empty);            
        }

        public event EventHandler ImagesChanged;
        public event EventHandler SeriesChanged;

        private void AttachSeries(ImageSeries series)
        {
            series.FrameAdded += series_FrameAdded;
            series.FrameRemoved += series_FrameRemoved;
            series.SeriesFramesOrderChanged += series_SeriesFramesOrderChanged;
        }
        private void DetachSeries(ImageSeries series)
        {
            series.FrameAdded -= series_FrameAdded;
            series.FrameRemoved -= series_FrameRemoved;
            series.SeriesFramesOrderChanged -= series_SeriesFramesOrderChanged;
        }
        /// <summary>
        /// Replaces the series' frames with its current order, starting at the position of its
        /// first held frame, or appends them if none is held. Example: [A1, B1, A2] with A
        /// reordered to A2, A1 gives [A2, A1, B1], leaving the series contiguous.
        /// </summary>
        void series_SeriesFramesOrderChanged(object sender, EventArgs e)
        {
            ImageSeries series = (ImageSeries)sender;

            lock (images)
            {
                int id = images.FindIndex(w => w.Series == series);
                if (id < 0)
                {
                    id = images.Count;
                }
                else
                {
                    images.RemoveAll(w => w.Series == series);
                }
                images.InsertRange(id, series.ToArray());
            }

            if (ImagesChanged != null)
                ImagesChanged(this, EventArgs.Empty);
        }

        
        void series_FrameRemoved(object sender, ImageEventArgs e)
        {
            lock (images)
            {
                // Remove drops only the first occurrence.
                if (images.Contains(e.Image))
                {
                    images.Remove(e.Image);
                }
            }

            if (ImagesChanged != null)
                ImagesChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Ignores frames already held. Otherwise it inserts before the first frame of the same
        /// series with a larger FrameIndex, or at the end. Example: [A0, A2, B0] plus A1 gives [A0,
        /// A1, A2, B0], while plus A3 gives [A0, A2, B0, A3].
        /// </summary>
        void series_FrameAdded(object sender, ImageEventArgs e)
        {
            lock (images)
            {
                if (images.IndexOf(e.Image) < 0)
                {
                    int id = images.Count;
                    var index = e.Image.FrameIndex;
                    for (int i = 0; i < images.Count; i++)
                    {
                        if (images[i].Series == e.Image.Series && images[i].FrameIndex > e.Image.FrameIndex)
                        {
                            id = i;
                            break;
                        }

                    }
                    images.Insert(id, e.Image);
                }
            }

            if (ImagesChanged != null)
                ImagesChanged(this, EventArgs.Empty);
        }
    }

}
