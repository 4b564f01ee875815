/*
 * Formats a Keys value for display. It splits the enum's comma-separated text and joins the parts
 * with " + ", moving Control to the front. "A, Control" becomes "Control + A".
 */
using System;
using System.Linq;
using Welsario.Windows.Controls;
using System.Windows.Forms;

namespace Welsario.MultiVox.Base.Utils
{
    public static class KeyDataUtils
    {
        public static string KeyDataPrint(Keys keys)
        {
            // OrderByDescending on a bool puts true first, and as a stable sort it keeps the other
            // parts in their original order.
            return keys.ToString().Split(new[] { ", " }, StringSplitOptions.RemoveEmptyEntries).OrderByDescending(w => w == Keys.Control.ToString()).Aggregate((a, b) => a + " + " + b);
        }
    }
}
