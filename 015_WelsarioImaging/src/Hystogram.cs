/*
 * Holds per-channel histograms of an image buffer plus a lowest and highest bound for each
 * channel. Luminance counts are read as a whole array through the indexer, or one bin at a time
 * through GetY, which shifts the requested value by a stored offset. The bounds fields are filled
 * by passing each array with its pair of fields by reference to an UpdateMinMax overload.
 */
using System;

namespace Welsario.Imaging
{
    public partial class Hystogram
    {
        private IImageBuffer Image;

        private uint[] HistR;
        private uint[] HistG;
        private uint[] HistB;
        private uint[] HistY;

        private int hist_r_Min;
        private int hist_r_Max;
        private int hist_g_Min;
        private int hist_g_Max;
        private int hist_b_Min;
        private int hist_b_Max;
        private int hist_y_Min;
        private int hist_y_Max;
        private int offset;

        public int MinY
        {
            get { return hist_y_Min; }
        }

        public int MaxY
        {
            get { return hist_y_Max; }
        }

        public uint GetY(int value)
        {
            uint retVal;
            int idx;

            // The stored offset maps a value to its bin. With offset 10, GetY(-10) reads HistY[0].
            // Any index below zero, or at or past the array end, yields 0 instead of throwing.
            idx = value + offset;
            if (idx < 0)
            {
                retVal = 0;
            }
            else if (idx >= HistY.Length)
            {
                retVal = 0;
            }
            else
            {
                retVal = HistY[value + offset];
            }

            return retVal;
        }

        /// <summary>
        /// Other .NET languages see this indexer under the name Values. It hands out the internal
        /// arrays themselves, so a caller that changes them changes the histogram.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Values")]
        public uint[] this[ColorComponent comp]
        {
            get
            {
                // Y is returned for any format. The colour check comes before the component tests,
                // so an unlisted component on a non-colour image throws instead of reaching the
                // null return.
                if (comp == ColorComponent.Y)
                {
                    return HistY;
                }

                // Check color
                //
                if ((Image.Format != PixelFormat.BGR) && 
                    (Image.Format != PixelFormat.BGRA) && 
                    (Image.Format != PixelFormat.BGR2))
                {
                    throw new InvalidOperationException("Pixel format is not color");
                }

                // Return value
                //
                if (comp == ColorComponent.R)
                {
                    return HistR;
                }
                else if (comp == ColorComponent.G)
                {
                    return HistG;
                }
                else if (comp == ColorComponent.B)
                {
                    return HistB;
                }

                return null;
            }
        }

        private void UpdateMinMax()
        {
            // Only HistG is tested, and HistR and HistB are updated under the same condition.
            if (HistG != null)
            {
                UpdateMinMax(HistR, ref hist_r_Min, ref hist_r_Max);
                UpdateMinMax(HistG, ref hist_g_Min, ref hist_g_Max);
                UpdateMinMax(HistB, ref hist_b_Min, ref hist_b_Max);
            }

            UpdateMinMax(HistY, ref hist_y_Min, ref hist_y_Max);
        }
    }
}
