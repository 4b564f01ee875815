/*
 * Maps DICOM value representations to their two-letter wire codes, C# type names, fixed per-value
 * byte sizes and length-field widths, and sorts them into byte-array and text groups. These
 * mapping helpers are pure switches that share no state. The two dictionary properties build their
 * tables on first read and keep them in static fields, so later reads return the same instance.
 * SetMultivoxGroup records an odd group number for the multivox dictionary.
 */
using System;

namespace Welsario.Dicom.Lib
{
    public static partial class DicomLib
    {
        #region get code of VR
        public static byte[] VRToBytesCode(VR vr)
        {
            // Each call allocates a fresh two-byte array holding the ASCII letters of the VR name,
            // so callers may modify it freely. Composite values such as USorSS or OBorOW have no
            // case and fall through to the exception.
            switch (vr)
            {
                case VR.AE: return new byte[] { (byte)'A', (byte)'E' };
                case VR.CS: return new byte[] { (byte)'C', (byte)'S' };
                case VR.PN: return new byte[] { (byte)'P', (byte)'N' };
                case VR.SH: return new byte[] { (byte)'S', (byte)'H' };
                case VR.LO: return new byte[] { (byte)'L', (byte)'O' };
                case VR.ST: return new byte[] { (byte)'S', (byte)'T' };
                case VR.LT: return new byte[] { (byte)'L', (byte)'T' };
                case VR.UT: return new byte[] { (byte)'U', (byte)'T' };
                case VR.UI: return new byte[] { (byte)'U', (byte)'I' };
                case VR.US: return new byte[] { (byte)'U', (byte)'S' };
                case VR.SS: return new byte[] { (byte)'S', (byte)'S' };
                case VR.SL: return new byte[] { (byte)'S', (byte)'L' };
                case VR.IS: return new byte[] { (byte)'I', (byte)'S' };
                case VR.UL: return new byte[] { (byte)'U', (byte)'L' };
                case VR.AT: return new byte[] { (byte)'A', (byte)'T' };
                case VR.DS: return new byte[] { (byte)'D', (byte)'S' };
                case VR.FD: return new byte[] { (byte)'F', (byte)'D' };
                case VR.FL: return new byte[] { (byte)'F', (byte)'L' };
                case VR.DA: return new byte[] { (byte)'D', (byte)'A' };
                case VR.DT: return new byte[] { (byte)'D', (byte)'T' };
                case VR.TM: return new byte[] { (byte)'T', (byte)'M' };
                case VR.AS: return new byte[] { (byte)'A', (byte)'S' };
                case VR.SQ: return new byte[] { (byte)'S', (byte)'Q' };
                case VR.OB: return new byte[] { (byte)'O', (byte)'B' };
                case VR.OW: return new byte[] { (byte)'O', (byte)'W' };
                case VR.OF: return new byte[] { (byte)'O', (byte)'F' };
                case VR.UN: return new byte[] { (byte)'U', (byte)'N' };
                case VR.OD: return new byte[] { (byte)'O', (byte)'D' };
                case VR.UC: return new byte[] { (byte)'U', (byte)'C' };
                case VR.UR: return new byte[] { (byte)'U', (byte)'R' };
            }
            // Reached for any VR without a two-letter code.
            throw new Exception(string.Format("Not codable VR value '{0}'.", vr.ToString()));
        }
        public static string VRToTypeString(VR vr, bool multiValued, bool allowNull)
        {
            // Gives the C# type name as text; for example US with multiValued false and allowNull
            // true yields "int?", and with multiValued true yields "int[]".
            switch (vr)
            {
                case VR.AE:
                case VR.AS:
                case VR.CS:
                case VR.LO:
                case VR.LT:
                case VR.PN:
                case VR.SH:
                case VR.ST:
                case VR.UI:
                case VR.UT:
                case VR.UC:
                case VR.UR:
                    // String VRs ignore allowNull, since string is already nullable.
                    return multiValued ? "string[]" : "string";
                case VR.IS:
                case VR.SL:
                case VR.SS:
                case VR.US:
                case VR.USorSS:
                    return multiValued ? "int[]" : (allowNull ? "int?" : "int");
                case VR.UL:
                    return multiValued ? "uint[]" : (allowNull ? "uint?" : "uint");
                case VR.AT:
                    return multiValued ? "uint[]" : (allowNull ? "uint?" : "uint");
                case VR.DS:
                case VR.FD:
                    return multiValued ? "double[]" : (allowNull ? "double?" : "double");
                case VR.FL:
                    return multiValued ? "float[]" : (allowNull ? "float?" : "float");
                case VR.DA:
                case VR.DT:
                    return multiValued ? "DateTime[]" : (allowNull ? "DateTime?" : "DateTime");
                case VR.TM:
                    return multiValued ? "TimeSpan[]" : (allowNull ? "TimeSpan?" : "TimeSpan");
                case VR.SQ:
                    // Sequences always map to an array of data sets, whatever the two flags say.
                    return "DicomDataSet[]";
                case VR.OB:
                    // For OB, OW, OF and OD a multi-valued request always gives "byte[]", while a
                    // single value gives the element type.
                    return multiValued ? "byte[]" : (allowNull ? "byte?" : "byte");
                case VR.OW:
                    return multiValued ? "byte[]" : (allowNull ? "ushort?" : "ushort");
                case VR.OF:
                    return multiValued ? "byte[]" : (allowNull ? "float?" : "float");
                case VR.OD:
                    return multiValued ? "byte[]" : (allowNull ? "double?" : "double");
            }
            // UN and composite VRs other than USorSS have no type and yield null, so callers must
            // check.
            return null;
        }
        public static int ValueLen(VR vr)
        {
            // Byte size of one binary value: 2 for SS and US, 4 for AS, AT, FL, SL and UL, 8 for
            // FD.
            switch (vr)
            {
                case VR.AS:
                case VR.AT:
                case VR.FL:
                    return 4;
                case VR.FD:
                    return 8;
                case VR.SS:
                case VR.US:
                    return 2;
                case VR.SL:
                case VR.UL:
                    return 4;
            }
            // -1 marks VRs with no fixed size per value, such as strings and OB.
            return -1;
        }
        public static int VLenght(VR vr)
        {
            // Returns 4 for the VRs listed and 2 for all others, matching the 4-byte and 2-byte
            // value-length field widths of explicit-VR encoding.
            switch (vr)
            {
                case VR.OB:
                case VR.OW:
                case VR.OF:
                case VR.OD:
                case VR.SQ:
                case VR.UN:
                case VR.UT:
                case VR.UC:
                case VR.UR:
                case VR.OBorOW:
                case VR.USorOW:
                case VR.USorSSorOW:
                    return 4;
            }
            return 2;
        }
        public static bool ReadVRAsByteArray(VR vr)
        {
            // True for the OB, OW, OF and OD types and the ambiguous combinations that may resolve
            // to OW; these values are kept as raw bytes rather than parsed.
            switch (vr)
            {
                case VR.OB:
                case VR.OW:
                case VR.OF:
                case VR.OD:
                case VR.OBorOW:
                case VR.USorOW:
                case VR.USorSSorOW:
                    return true;
            }
            return false;
        }
        #endregion
        #region Is character value representation
        public static bool IsTextVR(VR vr)
        {
            // Only these six VRs count as text here; CS, AE, UI, UC and UR return false.
            return (vr == VR.LO || vr == VR.LT || vr == VR.PN || vr == VR.SH || vr == VR.ST || vr == VR.UT);
        }
        #endregion

        /// <summary>
        /// одиночный, общеупотребимый стандартный словарь
        /// </summary>
        public static DicomTable StandardItems
        {
            get
            {
                // Builds the dictionary only on the first read that finds the field still null.
                if (_standardItems == null)
                {
                    if (newStandardTables.Enabled)
                    {
                        // The new table is built into a local first, and is published only if the
                        // field is still null after setup, so a table stored meanwhile by another
                        // caller is kept.
                        DicomTable dt = SetupStandardTable(new DicomTable());
                        if (_standardItems == null)
                            _standardItems = dt;
                    }
                    else
                        SetupStandardTable();
                }
                return _standardItems;
            }
        }
        /// <summary>
        /// ThreadStatic!!! мультиворсовый словарь
        /// </summary>
        public static DicomTable MultiVoxItems
        {
            get
            {
                // Builds on demand; every later read returns the same table.
                if (_multivoxItems == null)
                    SetupMultiVoxTable();
                return _multivoxItems;
            }
        }
        private static void SetupMultiVoxTable()
        {
            // Guard so repeated calls do not replace an already built table.
            if (_multivoxItems != null)
                return;
            _multivoxItems = new DicomTable();
            // Entries use group 0 tag numbers, with the element number in the low 16 bits.
            _multivoxItems.Add(new DicomTableItem(0x00000000, "Group Length", VR.UL, 1, 1));
            // можно дополнять общий словарь, добавляя сюда элементы с закрытой группой.
            _multivoxItems.Add(new DicomTableItem(0x00000100, "Serialized/packet tags of other private ctreators", VR.SQ, 1, 1));
            _multivoxItems.Add(new DicomTableItem(0x00000101, "List of tags", VR.AT, 1, -1));
            _multivoxItems.Add(new DicomTableItem(0x00000102, "Serialized tags", VR.OB, 1, 1));
        }
        /// <summary>
        /// указывает номер группы, которую будет занимать мультиворсовый словарь
        /// </summary>
        /// <param name="grnum">номер группы - нечетное число</param>
        public static void SetMultivoxGroup(uint grnum)
        {
            // Even group numbers are rejected; for example 0x0029 is accepted, while 0x0028
            // throws.
            if (grnum % 2 == 0)
                throw new ArgumentException("Must be odd group number", "grnum");
            // The value is stored without any check on its range.
            MultivoxGroup = grnum;
        }

    }
}
