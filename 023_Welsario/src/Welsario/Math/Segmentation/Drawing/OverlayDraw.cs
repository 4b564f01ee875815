/*
 * Draws segmentation contours onto a 32-bit overlay. For each requested label code it scans the
 * interior of an 8-bit segmentation plane and counts how many cells of each 3x3 neighbourhood
 * carry that code. It paints the code's colour wherever that count is 3 or 4. Codes are drawn in
 * the order given, so a later code overwrites an earlier one on a shared pixel.
 */
namespace Welsario.Math.Segmentation.Drawing
{
    public class OverlayDraw
    {
        /// <summary>
        /// dest_plane holds one uint per pixel, and a_colors needs an entry for every code value
        /// used. Only rows and columns 1 through size - 2 are visited, so an image narrower or
        /// shorter than 3 pixels draws nothing, and codes_count 0 draws nothing.
        /// </summary>
        private static unsafe void _DrawOnOverlay_Contour(byte* dest_plane, byte* segm_plane, int width, int height, int i_pitch, int s_pitch, uint* a_colors, byte* codes, byte codes_count)
        {
            int codeIndex = 0;
            int codeCount = codes_count;
            if (0 < codeCount)
            {
                int lastRow = height - 1;
                do
                {
                    byte code = codes[codeIndex];
                    int row = 1;
                    if (1 < lastRow)
                    {
                        int lastColumn = width - 1;
                        // dest starts at row 1, column 1, by one pitch plus 4 bytes. segmRow
                        // starts at row 2, column 1, the bottom-centre cell. Below, top and middle
                        // start at column 2, the right-hand cells of rows 0 and 1, so the window
                        // is centred on row 1, column 1.
                        byte* destRow = dest_plane + i_pitch + 4;
                        byte* segmRow = segm_plane + (s_pitch * 2) + 1;
                        do
                        {
                            uint* destPixel = (uint*) destRow;
                            byte* bottom = segmRow;
                            if (1 < lastColumn)
                            {
                                byte* top = segmRow - (s_pitch * 2) + 1;
                                byte* middle = segmRow - s_pitch + 1;
                                int topLeftOffset = -2 - s_pitch;
                                int topCenterOffset = -1 - s_pitch;
                                int bottomLeftOffset = s_pitch - 2;
                                int count = lastColumn - 1;
                                do
                                {
                                    int middleLeft = (middle[-2] == code) ? 1 : 0;
                                    int middleCenter = (middle[-1] == code) ? 1 : 0;
                                    int middleMatches = (((*middle == code) ? 1 : 0) + middleCenter) + middleLeft;
                                    int topLeft = (middle[topLeftOffset] == code) ? 1 : 0;
                                    int topCenter = (middle[topCenterOffset] == code) ? 1 : 0;
                                    int topMatches = (((*top == code) ? 1 : 0) + topCenter) + topLeft;
                                    int bottomLeft = (middle[bottomLeftOffset] == code) ? 1 : 0;
                                    int bottomCenter = (*bottom == code) ? 1 : 0;
                                    // The sum of all nine matches minus 3 is compared as unsigned,
                                    // so only totals of 3 or 4 pass: 0 to 2 wrap to huge values
                                    // and 5 to 9 exceed 1. E.g. a window where only the bottom
                                    // three cells match gives 3 and paints; a pixel fully inside
                                    // the region gives 9 and does not.
                                    if ((uint) ((((((middle[s_pitch] == code) ? 1 : 0) + bottomCenter) + bottomLeft) + topMatches) + middleMatches - 3) <= 1u)
                                    {
                                        *destPixel = a_colors[code];
                                    }
                                    bottom++;
                                    middle++;
                                    top++;
                                    destPixel++;
                                    count--;
                                }
                                while (count != 0);
                            }
                            row++;
                            segmRow += s_pitch;
                            destRow += i_pitch;
                        }
                        while (row < lastRow);
                    }
                    codeIndex++;
                }
                while (codeIndex < codeCount);
            }
        }
    }
}
