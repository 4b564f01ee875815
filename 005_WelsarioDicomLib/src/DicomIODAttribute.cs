using System;
using System.Reflection;
using Welsario.Framework.Reflection;

namespace Welsario.Dicom.Lib
{
    /// <summary>
    /// Аттрибут  для DicomIOD
    /// </summary>
    [AttributeUsageAttribute(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class DicomIODAttribute : Attribute
    {
        public readonly string DicomIODName;
        public readonly string Description;
        public readonly string SopUID;
        /// <summary>
        /// Never set by the constructor, so it is always false.
        /// </summary>
        public readonly bool MultiFrame;

        public DicomIODAttribute(string dicomIODName, string description, string sopUID)
        {
            DicomIODName = dicomIODName;
            Description = description;
            SopUID = sopUID;
        }

    }

    [AttributeUsageAttribute(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public class DicomIODElementAttribute : FieldOrPropertyAttribute
    {
        public enum ReqTypeEnum
        {
            /// <summary>
            /// Mandatory Modules.  Defines Modules that shall be conveyed by the Composite IOD. 
            ///                     All Attributes within a mandatory Module shall also be conveyed unless the Attribute itself is not mandatory(Type 3). 
            ///                     DICOM does not specify any rules or guidlines beyond conveyance in regards to the usage of mandatory Attributes.
            /// </summary>
            M,

            /// <summary>
            /// Conditional Modules.  Defines Modules that shall be conveyed by the Composite IOD under certain conditions that will be specified. 
            ///                         All Attributes within a Conditional Module shall also be conveyed unless the Attribute itself is not mandatory. 
            ///                     DICOM does not specify any rules or guidlines beyond conveyance in regards to the usage of Conditional Attributes and Modules.
            /// </summary>
            C,

            /// <summary>
            /// User Option Modules.  Defines Modules that may be used by the Composite IOD. 
            ///                         All Attributes within a User Option Module shall also option unless the Attribute itself is not mandatory. 
            ///                     DICOM does not specify any rules or guidlines beyond conveyance in regards to the usage ofUser options.
            /// </summary>
            U
        }

        public readonly string ModuleName;
        public readonly ReqTypeEnum ReqType;

        public DicomIODElementAttribute(string moduleName, ReqTypeEnum reqType)
        {
            ModuleName = moduleName;
            ReqType = reqType;
        }

        /// <summary>
        /// The three flags are passed to FieldOrPropertyAttribute.GetAttributes as they stand; the
        /// module loop in DicomIOD.SetFromDataSet iterates over whatever members this returns.
        /// </summary>
        public static DicomIODElementAttribute[] GetAttributes(Object obj)
        {
            return GetAttributes<DicomIODElementAttribute>(obj.GetType(), true, true, true);
        }
    }
}
