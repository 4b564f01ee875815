using System;
using Welsario.Framework.Reflection;
using D = Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    /// <summary>
    /// Marks the class as a DICOM module with it's official name in the DICOM standard.
    /// Information stored in those classes follows the module structure.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = true)]
    public class DicomModuleAttribute : Attribute
    {
        #region Fields
 
        public readonly string DicomModuleName;
        /// <summary>
        /// Defaults to 0 when the one-argument constructor is used. This value is kept separately
        /// from DicomModule.Priority, which each constructor passes explicitly.
        /// </summary>
        public readonly int Priority;

        #endregion


        #region Constructors

        public DicomModuleAttribute(string dicomModuleName)
        {
            this.DicomModuleName = dicomModuleName;
        }


        public DicomModuleAttribute(string dicomModuleName, int priority)
        {
            this.DicomModuleName = dicomModuleName;
            this.Priority = priority;
        }

        #endregion
    }
}
