/*
 * A 64-by-64 tile shows a thumbnail of one image series. Its X button raises RemoveItem so the
 * owning list can drop that series.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Welsario.Imaging;

namespace Welsario.MultiVox.Base.Controls.ImageSeriesControl
{
    public partial class SeriesItem : UserControl
    {
        internal ImageSeries series=null;
        public SeriesItem(ImageSeries series)
        {
            this.series = series;
            InitializeComponent();
            // This runs after InitializeComponent so that pictureBox_Item already exists.
            this.pictureBox_Item.Image = ThumbnailMaker.MakeSmallImage(series.CenterFrame, 62);
        }

        public event EventHandler RemoveItem;
        private void button_X_Click(object sender, EventArgs e)
        {
            if (RemoveItem != null)
                RemoveItem(this, EventArgs.Empty);
        }
    }
}
