/*
 * Bit-flag image categories. Each named kind above zero is a distinct power of two, so values
 * combine with |. For example, Mammography | MammographyPresentation is 4 + 8 = 12.
 */
using System;

namespace Welsario.MultiVox.Base.DbHost
{
    [Flags]
    public enum ImageType
    {
        /// <summary>
        /// Zero means no flag is set, so HasFlag(Unknown) is true for every value.
        /// </summary>
        Unknown =                      0,
        UnknownFrame =                 1,
        UnknownSeries =                2,
        Mammography =                  4,
        MammographyPresentation =      8,
        MammographyTomosynthesis =     16,
        MammographyTomoReconstruction = 32
    }
}
