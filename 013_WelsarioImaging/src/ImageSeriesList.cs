/*
 * Holds an ordered list of ImageSeries and raises SeriesAdded or SeriesRemoved for each series put
 * in or taken out. A static Default instance is shared by every caller that uses it. Add, Remove
 * and Clear change the list before raising their events, so handlers already see the new contents.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Welsario.Imaging
{
    /// <summary>
    /// List of image series.
    /// </summary>
    public class ImageSeriesList : IEnumerable<ImageSeries>
    {
        private List<ImageSeries> m_List = new List<ImageSeries>();

        #region Singleton

        private static ImageSeriesList mDefaultList = new ImageSeriesList();

        public static ImageSeriesList Default
        {
            get { return mDefaultList; }
        }

        #endregion

        /// <summary>
        /// Adds a new series to the end of the list
        /// </summary>
        /// <param name="series">Series object to add</param>
        /// <returns>Index of object in the list</returns>

        public int Add(ImageSeries series)
        {
            // Duplicates are not checked, so the same series can appear twice. The returned index
            // is Count - 1 after the add.
            m_List.Add(series);
            OnSeriesAdded(new SeriesEventArgs(series));
            return m_List.Count - 1;
        }

        public void Remove(ImageSeries series)
        {
            // A series that is not in the list raises no event; for a duplicate, only the first
            // occurrence is removed, with one event.
            if (!m_List.Contains(series))
                return;
            m_List.Remove(series);
            OnSeriesRemoved(new SeriesEventArgs(series));
        }

        public void Clear()
        {
            // The snapshot lets the list be emptied first, so each handler sees an empty list, and
            // every former series gets exactly one event, in list order.
            List<ImageSeries> tmp = new List<ImageSeries>(m_List.ToArray());
            m_List.Clear();
            foreach (ImageSeries series in tmp)
            {
                OnSeriesRemoved(new SeriesEventArgs(series));
            }
        }

        public bool Contains(ImageSeries series)
        {
            return m_List.Contains(series);
        }

        public int Count
        {
            get { return m_List.Count; }
        }

        public int TotalFrameCount
        {
            get
            {
                int count = 0;
                // Sums the frame counts of all series; an empty list gives 0.
                foreach (ImageSeries series in m_List)
                {
                    count += series.Count;
                }
                return count;
            }
        }

        public ImageSeries this[int index]
        {
            get { return m_List[index]; }
        }

        #region IEnumerable<ImageSeries> Members

        /// <summary>
        /// The List enumerator throws InvalidOperationException if the list changes during a
        /// foreach; iterate over ToArray when handlers may add or remove series.
        /// </summary>
        public IEnumerator<ImageSeries> GetEnumerator()
        {
            return m_List.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        #endregion

        public event EventHandler<SeriesEventArgs> SeriesAdded;

        public event EventHandler<SeriesEventArgs> SeriesRemoved;

        protected virtual void OnSeriesAdded(SeriesEventArgs e)
        {
            if (SeriesAdded != null)
                SeriesAdded(this, e);
        }

        protected virtual void OnSeriesRemoved(SeriesEventArgs e)
        {
            if (SeriesRemoved != null)
                SeriesRemoved(this, e);
        }

        public ImageSeries[] ToArray()
        {
            return m_List.ToArray();
        }
    }
}
