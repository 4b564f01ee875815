/*
 * Keeps an ordered list of frames and keeps it consistent with each frame's Series and FrameIndex.
 * Insert and Remove renumber every frame and then raise FrameAdded or FrameRemoved. SwapImages
 * raises nothing, so a caller that reorders frames calls PerformSeriesFramesOrderChanged when it
 * is done. Clone builds a new series from Image.Clone copies that share their source's pixel
 * buffers. Save writes each frame through Image.Save and stores a storable InfoEx apart in the
 * collection, referred to by Guid. Load rebuilds the frames first and then looks that InfoEx up by
 * its Guid.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

using Welsario.Framework;

namespace Welsario.Imaging
{
    /// <summary>
    /// Ordered frames of one series, with its descriptive information (InfoEx), database info
    /// and the events viewers follow when frames are added, removed or reordered.
    /// </summary>
    public class ImageSeries : IEnumerable<Image>, ICloneable, IDisposable, IGuidObject
    {
        /// <summary>
        /// List order is the frame order; after SetFrameIndices each frame's FrameIndex equals its
        /// position here.
        /// </summary>
        private readonly List<Image> m_Images = new List<Image>();
        private Guid m_Guid = Guid.NewGuid();
        private SeriesInfoBase m_InfoEx;
        private XmlElement m_SeriesDbInfo;
        /// <summary>
        /// Starts true, so a series built in memory counts as complete; the setter raises
        /// CompleteChanged on every set, even when the value is unchanged.
        /// </summary>
        private bool m_Complete = true;

        public event EventHandler<ImageEventArgs> FrameAdded;
        public event EventHandler<ImageEventArgs> FrameRemoved;
        public event EventHandler SeriesFramesOrderChanged;
        public event EventHandler InfoExChanged;
        public event EventHandler SeriesDbInfoChanged;
        public event EventHandler CompleteChanged;

        public ImageSeries()
        {
        }

        public ImageSeries(Image image)
        {
            Add(image);
        }

        /// <summary>
        /// Each frame goes through Add, so a null element throws ArgumentNullException partway
        /// through the loop.
        /// </summary>
        public ImageSeries(IEnumerable<Image> images)
        {
            foreach (Image image in images)
                Add(image);
        }

        public Guid Guid
        {
            get { return m_Guid; }
            set { m_Guid = value; }
        }

        public string Name { get; set; }

        public object Tag { get; set; }

        public SeriesInfoBase InfoEx
        {
            get { return m_InfoEx; }
            set
            {
                m_InfoEx = value;
                if (InfoExChanged != null)
                    InfoExChanged(this, EventArgs.Empty);
            }
        }

        public XmlElement SeriesDbInfo
        {
            get { return m_SeriesDbInfo; }
            set { m_SeriesDbInfo = value; }
        }

        public void InitializeSeriesDbInfo()
        {
            m_SeriesDbInfo = new XmlDocument().CreateElement("SeriesDbInfo");
        }

        public void PerformSeriesDbInfoChanged()
        {
            if (SeriesDbInfoChanged != null)
                SeriesDbInfoChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// False while a loader is still adding frames.
        /// </summary>
        public bool Complete
        {
            get { return m_Complete; }
            set
            {
                m_Complete = value;
                if (CompleteChanged != null)
                    CompleteChanged(this, EventArgs.Empty);
            }
        }

        public int Count
        {
            get { return m_Images.Count; }
        }

        public Image this[int index]
        {
            get { return m_Images[index]; }
        }

        /// <summary>
        /// The middle frame (index Count / 2), or null for an empty series.
        /// </summary>
        public Image CenterFrame
        {
            // Integer division picks the upper middle for even counts: Count 4 gives index 2, and
            // Count 5 also gives index 2.
            get { return m_Images.Count == 0 ? null : m_Images[m_Images.Count / 2]; }
        }

        /// <summary>
        /// Appends the frame, makes this series its owner and numbers it by its position.
        /// </summary>
        public int Add(Image image)
        {
            // After Insert at the end, the appended frame sits at Count - 1, which is the index
            // returned.
            Insert(m_Images.Count, image);
            return m_Images.Count - 1;
        }

        public void Insert(int index, Image image)
        {
            if (image == null)
                throw new ArgumentNullException("image");
            m_Images.Insert(index, image);
            // Only the frame's Series reference moves here; a frame still listed in another series
            // is not taken out of that list.
            image.Series = this;
            // The whole list is renumbered because a middle insert shifts later frames: inserting
            // N at 1 into [A, B] gives A 0, N 1, B 2.
            SetFrameIndices();
            if (FrameAdded != null)
                FrameAdded(this, new ImageEventArgs(image));
        }

        public bool Remove(Image image)
        {
            // List.Remove drops only the first occurrence; a frame not in the list returns false
            // and raises no event.
            if (!m_Images.Remove(image))
                return false;
            // Series is cleared only when it points here, so a frame already claimed by another
            // series keeps that owner.
            if (image.Series == this)
                image.Series = null;
            SetFrameIndices();
            if (FrameRemoved != null)
                FrameRemoved(this, new ImageEventArgs(image));
            return true;
        }

        /// <summary>
        /// Removes the frame at index, as Remove(Image) does.
        /// </summary>
        public void Remove(int index)
        {
            // An index outside 0..Count-1 throws from the list indexer before anything is removed.
            Remove(m_Images[index]);
        }

        public bool Contains(Image image)
        {
            return m_Images.Contains(image);
        }

        public int IndexOf(Image image)
        {
            return m_Images.IndexOf(image);
        }

        public Image[] ToArray()
        {
            return m_Images.ToArray();
        }

        /// <summary>
        /// Numbers every frame's FrameIndex by its position.
        /// </summary>
        public void SetFrameIndices()
        {
            for (int i = 0; i < m_Images.Count; i++)
                m_Images[i].FrameIndex = i;
        }

        public void SwapImages(Image first, Image second)
        {
            SwapImages(first, second, true);
        }

        /// <summary>
        /// Exchanges the positions of two frames; with setFrameIndices their FrameIndex values are
        /// exchanged too, else they stay stale until SetFrameIndices.
        /// </summary>
        public void SwapImages(Image first, Image second, bool setFrameIndices)
        {
            int i = m_Images.IndexOf(first);
            int j = m_Images.IndexOf(second);
            // Both frames must be in the list; otherwise nothing is moved before the exception.
            if (i < 0 || j < 0)
                throw new ArgumentException("Both images must belong to the series");
            // Passing the same frame twice gives i equal to j and leaves the order unchanged.
            m_Images[i] = second;
            m_Images[j] = first;
            // No order event is raised here; listeners learn of the new order only through
            // PerformSeriesFramesOrderChanged.
            if (setFrameIndices)
            {
                first.FrameIndex = j;
                second.FrameIndex = i;
            }
        }

        public void PerformSeriesFramesOrderChanged()
        {
            if (SeriesFramesOrderChanged != null)
                SeriesFramesOrderChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// A new series (own Guid) of clones of the frames, sharing their pixels, with a copy of
        /// the information.
        /// </summary>
        public object Clone()
        {
            ImageSeries clone = new ImageSeries();
            clone.Name = Name;
            clone.Tag = Tag;
            // InfoEx gets its own copy, while the SeriesDbInfo element is shared by reference with
            // this series.
            clone.m_InfoEx = m_InfoEx == null ? null : (SeriesInfoBase)m_InfoEx.Clone();
            clone.m_SeriesDbInfo = m_SeriesDbInfo;
            foreach (Image image in m_Images)
                clone.Add((Image)image.Clone());
            return clone;
        }

        public void Dispose()
        {
            // Each frame disposes its buffer only if it owns it; the list is then emptied without
            // FrameRemoved, and the frames' Series still point here.
            foreach (Image image in m_Images)
                image.Dispose();
            m_Images.Clear();
        }

        public IEnumerator<Image> GetEnumerator()
        {
            return m_Images.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #region Store

        /// <summary>
        /// "ImageSeries" element with the frames as child elements; a storable InfoEx is added to
        /// the collection's StorableObjects and referred to by its Guid.
        /// </summary>
        public XmlElement Save(XmlDocument document, StoreCollection collection, IProgress progress)
        {
            XmlElement e = document.CreateElement("ImageSeries");
            e.SetAttribute("Guid", m_Guid.ToString());
            if (Name != null)
                e.SetAttribute("Name", Name);
            if (m_InfoEx != null && m_InfoEx.Modality != null)
                e.SetAttribute("Modality", m_InfoEx.Modality);
            // InfoEx is stored only when it is both IStorable and IGuidObject and the collection
            // has StorableObjects; otherwise only the Modality attribute is written.
            IStorable info = m_InfoEx as IStorable;
            if (info != null && m_InfoEx is IGuidObject && collection != null && collection.StorableObjects != null)
            {
                collection.StorableObjects.Add(info);
                e.SetAttribute("InfoExGuid", ((IGuidObject)m_InfoEx).Guid.ToString());
            }
            if (m_SeriesDbInfo != null)
                e.AppendChild(document.ImportNode(m_SeriesDbInfo, true));
            for (int i = 0; i < m_Images.Count; i++)
            {
                // On cancellation the element is returned with only the frames written so far.
                if (progress != null && progress.Cancel)
                    break;
                e.AppendChild(m_Images[i].Save(document, collection));
            }
            return e;
        }

        /// <summary>
        /// Reads a series written by Save. A stored InfoEx is resolved from the collection's
        /// StorableObjects by its Guid when it is there.
        /// </summary>
        public static ImageSeries Load(XmlElement e, StoreCollection collection, IProgress progress)
        {
            ImageSeries series = new ImageSeries();
            // Without a stored Guid the series keeps the new Guid from its field initializer.
            if (e.GetAttribute("Guid") != string.Empty)
                series.m_Guid = new Guid(e.GetAttribute("Guid"));
            if (e.GetAttribute("Name") != string.Empty)
                series.Name = e.GetAttribute("Name");
            XmlElement dbInfo = (XmlElement)e.SelectSingleNode("./SeriesDbInfo");
            if (dbInfo != null)
                series.m_SeriesDbInfo = dbInfo;
            foreach (XmlElement imageElement in e.SelectNodes("./Image"))
            {
                if (progress != null && progress.Cancel)
                    break;
                // Add numbers FrameIndex by load order, because Image.Save does not write it.
                series.Add(Image.Load(imageElement, collection));
            }
            // The lookup runs after the frames and needs the storable objects already present in
            // the collection; it assigns the field directly, so InfoExChanged is not raised.
            string infoGuid = e.GetAttribute("InfoExGuid");
            if (infoGuid != string.Empty && collection != null && collection.StorableObjects != null)
            {
                Guid guid = new Guid(infoGuid);
                foreach (IStorable storable in collection.StorableObjects)
                {
                    IGuidObject guidObject = storable as IGuidObject;
                    // Every storable is checked, so if several match the Guid and are
                    // SeriesInfoBase, the last one found wins.
                    if (guidObject != null && guidObject.Guid == guid && storable is SeriesInfoBase)
                        series.m_InfoEx = (SeriesInfoBase)storable;
                }
            }
            return series;
        }

        #endregion
    }
}
