/*
 * Reports a failed check on a DICOM sequence, keeping the sequence and putting its runtime type
 * name into the message.
 */
namespace Welsario.Dicom.Lib
{
    using System;

    public class DicomSequenceValidationException : Exception
    {
        private DicomSequence _sequence;
        public DicomSequence Sequence
        {
            get { return _sequence; }
        }

        /// <summary>
        /// A null sequence leaves the type-name quotes empty in the message.
        /// </summary>
        public DicomSequenceValidationException(string message, DicomSequence sequence) 
            : base(string.Format("Dicom sequence '{0}' validation exception. '{1}'", sequence != null ? sequence.GetType().Name : "", message))
        {
            _sequence = sequence;
        }

        /// <summary>
        /// Passes null on, so Sequence returns null.
        /// </summary>
        public DicomSequenceValidationException(string message) : this(message, null) { }
    }
}
