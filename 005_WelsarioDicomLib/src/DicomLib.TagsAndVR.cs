namespace Welsario.Dicom.Lib
{
    public static partial class DicomLib
    {
        /// <summary>
        /// Each value packs the group number into the high 16 bits and the element number into the
        /// low 16, so PixelData 0x7FE00010 is group 0x7FE0, element 0x0010.
        /// </summary>
        public enum Tags : uint
        {
            Item = 0xFFFEE000,   // Item-tagg
            ItemDelim = 0xFFFEE00D,   // Item-sekvenstagg
            SQDelim = 0xFFFEE0DD,   // Sekvenstagg
            TrailPadding = 0xFFFCFFFC,   // Dicomdir-padding-tagg.
            PixelData = 0x7FE00010,   // PixelData-tagg
            DirRecordsSQ = 0x00041220,    // DirectoryRecordSequens-tagg.
            DirectoryRecordSequence = DirRecordsSQ,
            ItemDelimitationItem = ItemDelim,
            SequenceDelimitationItem = SQDelim,

            // Standard data elements (PS3.6 table 6-1) that the query objects name.
            QueryRetrieveLevel = 0x00080052,
            SOPInstanceUID = 0x00080018,
            StudyDate = 0x00080020,
            SeriesDate = 0x00080021,
            StudyTime = 0x00080030,
            SeriesTime = 0x00080031,
            AccessionNumber = 0x00080050,
            Modality = 0x00080060,
            ModalitiesInStudy = 0x00080061,
            InstitutionName = 0x00080080,
            ReferringPhysicianName = 0x00080090,
            StudyDescription = 0x00081030,
            SeriesDescription = 0x0008103E,
            InstitutionalDepartmentName = 0x00081040,
            PatientName = 0x00100010,
            PatientID = 0x00100020,
            PatientBirthDate = 0x00100030,
            PatientSex = 0x00100040,
            PatientComments = 0x00104000,
            StudyInstanceUID = 0x0020000D,
            SeriesInstanceUID = 0x0020000E,
            StudyID = 0x00200010,
            SeriesNumber = 0x00200011,
            InstanceNumber = 0x00200013,
            NumberOfStudyRelatedSeries = 0x00201206,
            NumberOfStudyRelatedInstances = 0x00201208,
            NumberOfSeriesRelatedInstances = 0x00201209,
            NumberOfFrames = 0x00280008
        }

        /// <summary>
        /// Values follow declaration order from 0, so default(VR) is Undefined and inserting a
        /// member shifts every later value.
        /// </summary>
        public enum VR : int
        {
			Undefined,
            AE,
            AS,
            AT,
            CS,
            DA,
            DS,
            DT,
            FL,
            FD,
            IS,
            LO,
            LT,
            OB,
            OF,
            OW,
            PN,
            SH,
            SL,
            SQ,
            SS,
            ST,
            TM,
            UI,
            UL,
            UN,
            US,
            UT,
            OD,
            UC,
            UR,
            USorSS,
            USorSSorOW,
            USorOW,
            OBorOW,

            // Names of the combined VRs as the generated dictionary writes them; they add no values.
            US_SS = USorSS,
            XS = USorSS,
            US_SS_OW = USorSSorOW,
            US_OW = USorOW,
            OB_OW = OBorOW
        }

        /// <summary>
        /// These numbers do not match the VR ordinals, so map between the two enums by name rather
        /// than by casting. Several names share a value, so ToString on one of them may return any
        /// of those names.
        /// </summary>
        public enum VRMaxValueLen : uint
        {
            AE = 16,     // Max 16 chars
            AS = 4,      // 4 chars composed of 3 digits followed by be a letter, either D, W, M or Y, which is not trailing padded 
            AT = 4,      // Max 4 chars
            CS = 16,     // Max 16 chars
            DA = 10,     // 10 chars
            DS = 16,     // 16 chars
            DT = 26,     // 26 chars
            FL = 4,      // Max 4 bytes
            FD = 8,      // Max 8 bytes
            IS = 12,     // 12 chars
            LO = 64,     // 64 chars
            LT = 10240,  // Max 10 240 (10K)
            OB = 0,      // 232-1 bytes if defined length, or define length of undefined length
            OF = 0xFFFFFFFC, // 232-1 bytes if defined length, or define length of undefined length
            OW = 0,      // 232-1 bytes if defined, or define length of undefined length
            PN = 64,     // 64 chars
            SH = 16,     // Max 16 chars
            SL = 4,      // 4 bytes
            SQ = 0,      // Undefined
            SS = 2,      // 2 bytes
            ST = 1024,   // Max 1024 chars
            TM = 16,     // Max 16 chars
            UI = 64,     // Max 64 chars
            UL = 4,      // 4 bytes
            UN = 0,      // Max 232 - 2 bytes if defined, or define length of undefined length
            US = 2,      // 2 bytes
            /// <summary>
            /// 0xFFFFFFFE is 4294967294.
            /// </summary>
            UT = 0xFFFFFFFE, // Max 232 - 2 bytes if defined, or define length of undefined length
            XX = 2,      // Odd number of bytes, because it contains multiple data VR:s, e.g. US or SS
            OD = 0xFFFFFFF7, // Max 232 - 9 bytes if defined, or define length of undefined length
            UC = 0xFFFFFFFE, // Max 232 - 2 bytes if defined, or define length of undefined length
            UR = 0xFFFFFFFE, // Max 232 - 2 bytes if defined, or define length of undefined length
        }
    }
}
