/*
 * Shows SeriesItem tiles in a scrolling flow panel and exposes their series as an array. Assigning
 * the array reconciles the tiles. Tiles whose series is absent are dropped, new series get tiles,
 * and the rest are reused. All tiles are then re-added in the array's order. A tile's X button
 * reassigns the array without that tile's series.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Welsario.Imaging;

namespace Welsario.MultiVox.Base.Controls.ImageSeriesControl
{
    public partial class SeriesListControl : UserControl, IImageSeriesCollectionControl
    {
        public SeriesListControl()
        {
            InitializeComponent();
        }

        #region IImageSeriesCollectionControl メンバ

        public Imaging.ImageSeries[] SeriesCollection
        {
            get
            {
                return flowLayoutPanel_Panel.Controls.OfType<SeriesItem>().Select(w => w.series).ToArray();
            }
            set
            {
                // If a new series appears twice in value, it gets two tiles.
                ImageSeries[] add = value.Where(w => !SeriesCollection.Contains(w)).ToArray();
                SeriesItem[] remove = flowLayoutPanel_Panel.Controls.OfType<SeriesItem>().Where(w => !value.Contains(w.series)).ToArray();
                List<SeriesItem> l = new List<SeriesItem>(flowLayoutPanel_Panel.Controls.OfType<SeriesItem>());

                foreach (SeriesItem i in remove)
                {
                    l.Remove(i);
                    i.RemoveItem -= item_RemoveMe;
                }
                foreach (Imaging.ImageSeries i in add)
                {
                    var s = new SeriesItem(i);
                    s.RemoveItem += item_RemoveMe;
                    l.Add(s);
                }
                
                flowLayoutPanel_Panel.SuspendLayout();
                flowLayoutPanel_Panel.Controls.Clear();
                // Clear removes every tile, and the kept ones are re-added sorted by their index
                // in value. For example, value [B, A] puts B's tile first.
                foreach(SeriesItem s in l.OrderBy(w=> Array.IndexOf(value, w.series)))
                {
                    flowLayoutPanel_Panel.Controls.Add(s);
                }
                flowLayoutPanel_Panel.ResumeLayout();

            }
        }

        void item_RemoveMe(object sender, EventArgs e)
        {
            // Going through the setter unhooks the sender's tile and removes it.
            SeriesCollection = SeriesCollection.Except(new ImageSeries[] {((SeriesItem)sender).series }).ToArray();
        }

        #endregion
    }
}
