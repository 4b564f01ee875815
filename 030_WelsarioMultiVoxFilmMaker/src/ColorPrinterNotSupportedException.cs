/*
 * Exception type with a parameterless constructor and no message, data or other members.
 */
using System;

namespace Welsario.MultiVox.FilmMaker
{
    public class ColorPrinterNotSupportedException: Exception
    {
        public ColorPrinterNotSupportedException() { }
    }
}
