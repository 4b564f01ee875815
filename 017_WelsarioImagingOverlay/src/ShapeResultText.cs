/*
 * Builds a shape's label text by appending the mean and dispersion from a StatInfo, each on its
 * own line, only when that value is set.
 */
using System;
using System.Text;

namespace Welsario.Imaging.Overlay
{
    internal static class ShapeResultText
    {
        /// <summary>
        /// Appends the mean (E) and dispersion (D) lines of the statistics that are set.
        /// </summary>
        public static string WithStat(string text, StatInfo statInfo)
        {
            if (statInfo == null)
                return text;
            StringBuilder sb = new StringBuilder(text);
            if (statInfo.Average != null)
            {
                sb.Append(Environment.NewLine);
                // The "n2" format uses the current culture, giving two decimals and group
                // separators; 1234.5 becomes E=1,234.50 under an English culture.
                sb.Append(string.Format("E={0:n2}", statInfo.Average.Value));
            }
            if (statInfo.Dispersion != null)
            {
                sb.Append(Environment.NewLine);
                sb.Append(string.Format("D={0:n2}", statInfo.Dispersion.Value));
            }
            return sb.ToString();
        }
    }
}
