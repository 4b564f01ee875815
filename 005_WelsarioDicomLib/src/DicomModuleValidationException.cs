/*
 * An exception for a failed check of a DicomModule, which keeps the module and puts its runtime
 * type name into the message.
 */
using System;

namespace Welsario.Dicom.Lib
{
    public class DicomModuleValidationException: Exception
    {
        private DicomModule _module;

        public DicomModule Module
        {
            get
            {
                return _module;
            }
        }

        /// <summary>
        /// With a null module, the name in the message is left empty and Module returns null.
        /// </summary>
        public DicomModuleValidationException(string message, DicomModule module) : 
            base(string.Format("Dicom module '{0}' validation exception. '{1}'", module != null ? module.GetType().Name : "", message))
        {
            _module = module;
        }

        public DicomModuleValidationException(string message)
            : this(message, null)
        {
        }
    }
}
