/*
 * Thumbnail font and font color settings. The Color and Font properties are kept out of XML, and
 * their invariant-culture string forms are stored in their place. Setting the color directly, or
 * through its string during deserialization, raises ThumbnailsFontColorChanged.
 */
using System;
using System.Drawing;

using System.Xml.Serialization;
using Welsario.Framework;


namespace Welsario.MultiVox.SeriesBrowserControl
{
    public class LocalSettings : SerializableSettings<LocalSettings>
    {
        private Color thumbnailsFontColor = Color.Red;
        [XmlIgnore]
        public Color ThumbnailsFontColor {
            get { return this.thumbnailsFontColor; }
            set {
                this.thumbnailsFontColor = value;
                if (ThumbnailsFontColorChanged != null) {
                    ThumbnailsFontColorChanged(this, EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// The setter goes through ThumbnailsFontColor, so reading the color from XML also fires
        /// the change event.
        /// </summary>
        [XmlElement("ThumbnailsFontColor")]
        public string ThumbnailsFontColorString {
            get { return (new ColorConverter()).ConvertToInvariantString(ThumbnailsFontColor); }
            set { ThumbnailsFontColor = (Color)(new ColorConverter()).ConvertFromInvariantString(value); }
        }

        private Font thumbnailsFont = new Font("Microsoft Sans Serif", 20, FontStyle.Bold);
        [XmlElement("ThumbnailsFont")]
        public string ThumbnailsFontString {
            get { return (new FontConverter()).ConvertToInvariantString(ThumbnailsFont); }
            set { ThumbnailsFont = (Font)(new FontConverter()).ConvertFromInvariantString(value); }
        }
        /// <summary>
        /// Unlike the color, assigning the font raises no event.
        /// </summary>
        [XmlIgnore]
        public Font ThumbnailsFont {
            get { return this.thumbnailsFont; }
            set { this.thumbnailsFont = value; }
        }

        public event EventHandler ThumbnailsFontColorChanged;  
    }
}
