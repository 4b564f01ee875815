/*
 * Exception type that forwards an optional message and inner cause unchanged to the base Exception
 * constructors.
 */
using System;

namespace Welsario.Dicom.Lib
{
    public class FatalDicomReaderException : Exception
    {
        #region Constructors

        public FatalDicomReaderException() : base()
        {
        }

        /// <summary>
        /// Wrapping the lower-level error as InnerException keeps its original stack trace
        /// available to callers.
        /// </summary>
        public FatalDicomReaderException(string message, Exception innerException) : base(message, innerException)
        {
        }

        public FatalDicomReaderException(string message) : base(message)
        {
        }

        #endregion
    }
}
