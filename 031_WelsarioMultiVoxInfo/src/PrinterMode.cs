/*
 * Printer mode described by a Guid, pixel size, bits stored, colour flag, name, scale, description
 * and film size ID, with a label built by ToString.
 */
using System;
using System.Drawing;

namespace Welsario.MultiVox.Info
{
    [Serializable]
    public class PrinterMode
    {
        Guid guid;
        public Guid Guid
        {
            get { return guid; }
            set { guid = value; }
        }

        /// <summary>
        /// Size and Scale both start at 1 by 1, so an unconfigured mode describes a one-pixel area
        /// at unit scale rather than a zero size.
        /// </summary>
        Size size = new Size(1, 1);
        public Size Size
        {
            get { return size; }
            set { size = value; }
        }

        int bitsStored;
        public int BitsStored
        {
            get { return bitsStored; }
            set { bitsStored = value; }
        }

        bool isColor;
        public bool IsColor
        {
            get { return isColor; }
            set { isColor = value; }
        }

        string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        SizeF scale = new SizeF(1f, 1f);
        public SizeF Scale
        {
            get { return scale; }
            set { scale = value; }
        }

        string printerModeDescription;
        public string PrinterModeDescription
        {
            get { return printerModeDescription; }
            set { printerModeDescription = value; }
        }

        string filmSizeID;
        public string FilmSizeID
        {
            get { return filmSizeID; }
            set { filmSizeID = value; }
        }

        public override string ToString()
        {
            // Name "Dry", size 4000x5000 and no FilmSizeID give "Dry (4000x5000)"; with FilmSizeID
            // "A" the result is "Dry A (4000x5000)". Only null selects the short form.
            if (filmSizeID == null)
                return string.Format("{0} ({1}x{2})", this.Name, this.Size.Width, this.Size.Height);
            else
                return string.Format("{0} {1} ({2}x{3})", this.Name, this.filmSizeID, this.Size.Width, this.Size.Height);
        }
    }
}
