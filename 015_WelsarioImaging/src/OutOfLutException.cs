/*
 * Declares an exception with no message or extra data of its own.
 */
using System;

namespace Welsario.Imaging
{
    public class OutOfLutException : Exception
    {
        public OutOfLutException()
            : base()
        {
        }
    }
}
