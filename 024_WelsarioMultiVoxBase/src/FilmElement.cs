/*
 * A film element is a mutable holder that pairs an image with a rectangle and an overlay flag.
 * Clone gives a shallow copy.
 */
using System.Drawing;
using Welsario.Imaging;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.Base
{
    public class FilmElement:System.ICloneable
    {
        private Image image;

        private RectangleF area;

        private bool showOverlay;

        public Image Image
        {
            get
            {
                return image;
            }
            set
            {
                image = value;
            }
        }
        
        public RectangleF Area
        {
            get
            {
                return area;
            }
            set
            {
                area = value;
            }
        }

        public bool ShowOverlay
        {
            get
            {
                return showOverlay;
            }
            set
            {
                showOverlay = value;
            }
        }
        
        /// <summary>
        /// MemberwiseClone copies the RectangleF struct and the bool, but the clone shares the same
        /// Image reference as the original.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
