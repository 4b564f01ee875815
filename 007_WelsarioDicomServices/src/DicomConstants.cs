namespace Welsario.Dicom.Lib
{
    /// <summary>
    /// Constants of the DICOM standard used by the query/retrieve objects and DIMSE messages of
    /// this assembly: the element tags of the query keys and the command data set types.
    /// </summary>
    public static class DicomConstants
    {
        public static class UIDs
        {
            /// <summary>
            /// Tags of the query/retrieve keys, as the DicomElement attribute takes them.
            /// </summary>
            public static class DicomElements
            {
                public const uint AccessionNumber = (uint)DicomLib.Tags.AccessionNumber;
                public const uint InstitutionName = (uint)DicomLib.Tags.InstitutionName;
                public const uint InstitutionalDepartmentName = (uint)DicomLib.Tags.InstitutionalDepartmentName;
                public const uint ModalitiesInStudy = (uint)DicomLib.Tags.ModalitiesInStudy;
                public const uint Modality = (uint)DicomLib.Tags.Modality;
                public const uint PatientBirthDate = (uint)DicomLib.Tags.PatientBirthDate;
                public const uint PatientID = (uint)DicomLib.Tags.PatientID;
                public const uint PatientName = (uint)DicomLib.Tags.PatientName;
                public const uint PatientSex = (uint)DicomLib.Tags.PatientSex;
                public const uint QueryRetrieveLevel = (uint)DicomLib.Tags.QueryRetrieveLevel;
                public const uint ReferringPhysiciansName = (uint)DicomLib.Tags.ReferringPhysicianName;
                public const uint SeriesDate = (uint)DicomLib.Tags.SeriesDate;
                public const uint SeriesInstanceUID = (uint)DicomLib.Tags.SeriesInstanceUID;
                public const uint SeriesNumber = (uint)DicomLib.Tags.SeriesNumber;
                public const uint SeriesTime = (uint)DicomLib.Tags.SeriesTime;
                public const uint StudyDate = (uint)DicomLib.Tags.StudyDate;
                public const uint StudyDescription = (uint)DicomLib.Tags.StudyDescription;
                public const uint StudyID = (uint)DicomLib.Tags.StudyID;
                public const uint StudyInstanceUID = (uint)DicomLib.Tags.StudyInstanceUID;
                public const uint StudyTime = (uint)DicomLib.Tags.StudyTime;
            }
        }

        /// <summary>
        /// Values of the CommandDataSetType (0000,0800) command element (PS3.7 E.1).
        /// </summary>
        public enum CommandDataSetTypeEnum
        {
            DataSetPresent = 0x0102,
            NoDataSetPresent = 0x0101
        }
    }
}
