/*
 * Holds a value range paired with a display colour, and raises RangeChanged or ColorChanged
 * whenever the matching property is assigned. The setters raise the event even when the new value
 * equals the old one. Clone builds a fresh instance from the current Range and Color, so handlers
 * attached to the original are not carried over.
 */
using Welsario.Framework;
using System.Drawing;
using System;
using System.Windows.Forms;

namespace Welsario.Imaging
{
    public class ColorRange
    {
        private Range mRange;
        private Color mColor;

        #region RangeChanged event
        public event EventHandler RangeChanged;
        #endregion

        #region ColorChanged event
        public event EventHandler ColorChanged;
        #endregion

        /// <summary>
        /// Starts with an empty 0..0 range and white.
        /// </summary>
        public ColorRange()
        {
            mRange = new Range(0, 0);
            mColor = Color.White;
        }

        /// <summary>
        /// The colour defaults to white when only a range is given.
        /// </summary>
        public ColorRange(Range range)
        {
            mRange = range;
            mColor = Color.White;
        }

        public ColorRange Clone()
        {
            return new ColorRange(this.Range, this.Color);
        }
        public ColorRange(Range range, Color color)
        {
            mRange = range;
            mColor = color;
        }
        public Color Color
        {
            get { return mColor; }
            set
            {
                mColor = value;
                if (ColorChanged != null) ColorChanged(this, EventArgs.Empty);
            }
        }
        public Range Range
        {
            get { return mRange; }
            set
            {
                mRange = value;
                if (RangeChanged != null) RangeChanged(this, EventArgs.Empty);
            }
        }
    }
}
