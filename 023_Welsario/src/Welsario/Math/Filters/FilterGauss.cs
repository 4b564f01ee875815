using System;
using System.Drawing.Imaging;

namespace Welsario.Math.Filters
{
    /// <summary>
    /// Holds no state; the constructor takes no arguments and does nothing.
    /// </summary>
    public class FilterGauss
    {
        public FilterGauss()
        {
        }
    }
}
