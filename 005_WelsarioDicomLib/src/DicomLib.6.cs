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
            DirRecordsSQ = 0x00041220    // DirectoryRecordSequens-tagg.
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
            OBorOW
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
