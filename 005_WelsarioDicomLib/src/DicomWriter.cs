/*
 * Serializes DICOM data sets and single elements to a stream as tag, optional VR, length and value
 * records, with the byte layout chosen by the current transfer syntax. Write(DicomDataSet) walks a
 * set's elements and settles the Specific Character Set element at the first written position,
 * then hands each element to Write(DicomElement). That method dispatches to the sequence, pixel
 * data or ordinary value path. Ordinary values become byte arrays in ConvertToDicomData and are
 * written with even-length padding by WriteValue or WriteValues. Sequence items are encoded by
 * nested DicomWriter instances that share one Context, whose BitsAllocated and PixelRepresentation
 * values decide OB versus OW and US versus SS for the elements that follow them.
 */
#define TraceDicomWriter
using System;
using System.IO;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using Welsario.Framework.IO;
using Welsario.Framework.TypeExtensions;



namespace Welsario.Dicom.Lib
{
    /// <summary>
    /// Call-scoped state for a data set lives in the instance field _context, so one instance
    /// serves one Write(DicomDataSet) call at a time.
    /// </summary>
    public class DicomWriter : IDisposable
    {
        //---------------------------------------------------- public's declarations

        public DicomWriterEncodingContext EncodingContext
        {
            get;
            // Assigned only in the constructor; callers adjust its settings (character set,
            // transliteration, default tag writing) instead of replacing the object.
            private set;
        }

        /// <summary>
        /// Shared by every DicomWriter because it is static. When set, it receives each encoded
        /// value before its length and bytes are written, and it is called while holding a lock on
        /// the delegate instance.
        /// </summary>
        public static WriteValueDelegateFunc WriteValueDelegate;

        //---------------------------------------------------- protected's declarations
        protected BinaryWriterEx _binaryWriter;

        //---------------------------------------------------- private's declarations
        private string _transferSyntax = DicomLib.TransferSyntax.SyntaxLittleEndianExplicit;
        /// <summary>
        /// Non-null only while Write(DicomDataSet) runs. Nested sequence writers receive the same
        /// Context object, so a BitsAllocated value seen at the top level also governs pixel data
        /// inside items.
        /// </summary>
        private Context _context;
        /// <summary>
        /// Records the constructor flag; the same value is handed to BinaryWriterEx, and that
        /// writer is what Dispose closes.
        /// </summary>
        private bool _closeStreamOnDispose;

        /// <summary>
        /// Set by the TransferSyntax setter from CompressedTransferSyntax. Because it is public it
        /// can be changed afterwards, and it selects the encapsulated pixel data path and the OB
        /// VR.
        /// </summary>
        public bool IsCodedPixelData;

        //=================================================================================
        /// <summary>
        /// An instance of the DicomWriter class.
        /// </summary>
        /// <param name="stream">Stream which will receive DICOM information.</param>
        /// <exception cref="DicomException">An exception will be thrown if passed tranfer syntax is not supported.</exception>
        public DicomWriter(Stream stream, string transferSyntax, bool closeStreamOnDispose)
        {
            // The close flag goes to BinaryWriterEx, which is the object Close and Dispose later
            // close.
            _binaryWriter = new BinaryWriterEx(stream, closeStreamOnDispose);

            // Assigned through the property, so an unsupported UID throws DicomException here and
            // a supported one also sets IsCodedPixelData.
            TransferSyntax = transferSyntax;
            _closeStreamOnDispose = closeStreamOnDispose;
            // Each writer gets its own encoding context; a nested sequence writer copies only
            // CharacterSet from its parent.
            EncodingContext = new DicomWriterEncodingContext();
        }

        //=================================================================================
        /// <summary>
        /// An instance of the DicomWriter class.
        /// </summary>
        /// <param name="stream">Stream which will receive DICOM information.</param>
        public DicomWriter(Stream stream, string transferSyntax) : this(stream, transferSyntax, false)
        {
        }

        //=================================================================================
        /// <summary>
        /// An instance of the DicomWriter class.
        /// </summary>
        /// <param name="stream">Stream which will receive DICOM information.</param>
        public DicomWriter(Stream stream) : this(stream, DicomLib.TransferSyntax.SyntaxLittleEndianExplicit, false)
        {
        }

        //=================================================================================
        /// <summary>
        /// Gets the writer's underlying stream.
        /// </summary>
        public Stream BaseStream
        {
            // Raw and encapsulated pixel bytes are copied straight to this stream instead of going
            // through _binaryWriter.
            get { return _binaryWriter.BaseStream; }
        }

        //=================================================================================
        /// <summary>
        /// Closes the DicomWriter.
        /// </summary>
        public void Close()
        {
            ((IDisposable)this).Dispose();
        }

        /// <summary>
        /// Explicit interface implementation, so callers outside reach it through Close or a cast
        /// to IDisposable.
        /// </summary>
        void IDisposable.Dispose()
        {
            _binaryWriter.Close();
        }

        /// <summary>
        /// Three-state answer: false for the two uncompressed little-endian syntaxes, true for each
        /// literal UID listed below, and null for any other string, which both
        /// SupportedTransferSyntax and the TransferSyntax setter treat as unsupported.
        /// </summary>
        protected static bool? CompressedTransferSyntax(string transferSyntax)
        {
            switch (transferSyntax)
            {
                case DicomLib.TransferSyntax.SyntaxLittleEndian:
                    return false;

                case DicomLib.TransferSyntax.SyntaxLittleEndianExplicit:
                    return false;

                case "1.2.840.10008.1.2.4.50":
                    return true;

                case "1.2.840.10008.1.2.4.51":
                    return true;

                case "1.2.840.10008.1.2.4.57":
                    return true;

                case "1.2.840.10008.1.2.4.70":
                    return true;

                case "1.2.840.10008.1.2.5":
                    return true;

                case "1.2.840.10008.1.2.4.91":
                    return true;

                case "1.2.840.10008.1.2.4.90":
                    return true;

                case "1.2.840.10008.1.2.4.93":
                    return true;

                case "1.2.840.10008.1.2.4.92":
                    return true;
            }

            // A null result means the UID is not accepted by this writer.
            return null;
        }

        //=================================================================================
        /// <summary>
        /// Checks that passed tranfer syntax supports.
        /// </summary>
        /// <param name="transferSyntax">Tranfer syntax.</param>
        /// <returns>
        /// <c>true</c> if tranfer syntax supports.
        /// </returns>
        public static bool SupportedTransferSyntax(string transferSyntax)
        {
            // Both compressed (true) and uncompressed (false) results count as supported; only
            // null does not.
            return CompressedTransferSyntax(transferSyntax) != null;
        }

        //=================================================================================
        /// <summary>
        /// Gets ot sets the current transfer syntax.
        /// All DICOM services are provided based on script language announced by tranfer syntax. 
        /// Using constant values of tranfer syntax it is possible to declare a target script language for encoding of DICOM data streams to be written via the DicomWriter class. 
        /// This means setting one syntax affects all working properties of encoder.
        /// </summary>
        /// <value>Transfer syntax.</value>
        /// <exception cref="DicomException">An exception will be thrown if passed tranfer syntax is not supported.</exception>
        public string TransferSyntax
        {
            get
            {
                return _transferSyntax;
            }

            set
            {
                // For example, SyntaxLittleEndian yields false, so IsCodedPixelData becomes false
                // and pixel data is written as one raw value.
                bool? compressed = CompressedTransferSyntax(value);

                if (compressed == null)
                {
                    // The message carries both the rejected UID and its description from DicomLib.
                    // Nothing has been changed at this point, so the writer keeps its previous
                    // syntax.
                    throw new DicomException(DicomExceptionType.InvalidTransferSyntax, string.Format("{0} ({1})", value, DicomLib.TransferSyntax.Description(value)));
                }

                // Both fields change only after validation passes, so they always describe the
                // same syntax.
                IsCodedPixelData = compressed.Value;
                _transferSyntax = value;
            }
        }

        /// <summary>
        /// Builds a DS text of at most 16 characters from invariant-culture formatting. Plain text
        /// is cut to 16, dropping a dangling '.'. For example, "123456789012345.6" becomes
        /// "123456789012345." and then "123456789012345". With an exponent, the mantissa loses the
        /// overflow instead. For example, "1.23456789012345E-300" (21 chars) loses 5 mantissa
        /// chars, giving "1.2345678901E-300" (16 chars).
        /// </summary>
        private static string DoubleToDecimalString(double val)
        {
            string res = string.Format(NumberFormatInfo.InvariantInfo, "{0}", val);
            int i = res.Length;

            if (i > 16)
            {

                const string EE = "E";
                const string ee = "e";

                // Splits on either exponent letter; the rebuilt string always uses uppercase 'E'.
                string[] e = res.Split(new char[] { EE[0], ee[0] });

                if (e.Length == 1)
                {
                    res = res.Substring(0, 16);

                    if (res.EndsWith("."))
                    {
                        res = res.Substring(0, 15);
                    }
                }
                else
                {
                    res = string.Format("{0}{1}{2}", e[0].Substring(0, e[0].Length - (i - 16)), EE, e[1]);
                }
            }

            return res;
        }

        //--------------------------------------------
        private static byte[] GetCodeStringBytes(string str, int maxLen)
        {
            // Truncation happens before the NUL trim, and the trim removes only '\0' at both ends,
            // not spaces.
            if (str.Length > maxLen)
            {
                str = str.Substring(0, maxLen);
            }

            // Encoding.ASCII replaces any non-ASCII character with '?', so code strings never
            // carry the data set's character set.
            return Encoding.ASCII.GetBytes(str.Trim('\0'));
        }

        //--------------------------------------------
        private byte[] GetTextStringBytes(string str, int maxLen)
        {
            // The limit is counted in UTF-16 characters before line-break normalization and
            // encoding. The final byte count can therefore differ from maxLen, for example with
            // multi-byte encodings.
            if (str.Length > maxLen)
            {
                str = str.Substring(0, maxLen);
            }

            // CR and LF are split separately and empty pieces dropped, so "a\r\nb", "a\n\nb" and
            // "a\rb" all become "a\r\nb". A single piece leaves the string untouched, so "a\n"
            // keeps its trailing LF.
            string[] strs = str.Split(new string[] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);

            if (strs.Length > 1)
            {
                str = string.Join("\r\n", strs);
            }

            // Transliteration runs only when the context allows it and the character set is
            // Default or ISO_IR_100. StringHelper.ToEng also receives maxLen.
            if (EncodingContext.CanTransliterate && (EncodingContext.CharacterSet == DicomLib.CharacterSets.Default || EncodingContext.CharacterSet == DicomLib.CharacterSets.ISO_IR_100))
            {
                str = StringHelper.ToEng(str.Trim('\0'), maxLen);
            }
            else
            {
                str = str.Trim('\0');
            }
            // Bytes come from the context's Encoding, so the same text can give different bytes
            // for different character sets.
            return EncodingContext.Encoding.GetBytes(str);
        }

        //--------------------------------------------
        internal static string ToDateString(DateTime d)
        {
            // D4/D2 already zero-pad the numbers; the Replace covers the alignment padding. For
            // example, 7 March 2009 gives "20090307".
            return string.Format("{0,4:D4}{1,2:D2}{2,2:D2}", d.Year, d.Month, d.Day).Replace(' ', '0');
        }

        //--------------------------------------------
        internal static string ToDateTimeString(DateTime d)
        {
            // Produces YYYYMMDDHHMMSS.FFF, for example "20090307143005.042".
            return string.Format("{0,4:D4}{1,2:D2}{2,2:D2}{3,2:D2}{4,2:D2}{5,2:D2}.{6:D3}", d.Year, d.Month, d.Day, d.Hour, d.Minute, d.Second, d.Millisecond).Replace(' ', '0');
        }

        //=================================================================================
        /// <summary>
        /// Writes the specified string as a code string to the current stream.
        /// </summary>
        /// <param name="str">A string.</param>
        /// <param name="maxLen">Lenght of code string.</param>
        internal void WriteCodeString(string str, int maxLen)
        {
            // Writes the bytes without a length or padding, so the caller owns record framing.
            _binaryWriter.Write(GetCodeStringBytes(str, maxLen));
        }

        //=================================================================================
        /// <summary>
        /// Writes the specified string as a text string to the current stream.
        /// </summary>
        /// <param name="str">A string.</param>
        /// <param name="maxLen">Lenght of text string.</param>
        protected void WriteTextString(string str, int maxLen)
        {
            // Like WriteCodeString but uses the context's encoding and line-break rules.
            _binaryWriter.Write(GetTextStringBytes(str, maxLen));
        }


        //-----------------------------------------------------
        [Conditional("TraceDicomWriter")]
        private void TRACETag(uint tag)
        {
            // Compiling the call in via the TraceDicomWriter symbol is not enough; the runtime
            // switch must also be on.
            if (!TraceSwitchers.DicomWriterTrace)
                return;

            // Known tags print the dictionary entry; unknown ones print the tag plus a note.
            DicomTableItem dti = DicomLib.StandardItems.FindItem(tag);
            if (dti != null)
                Trace.WriteLine(string.Format("-->\t{0}", dti));
            else
                Trace.WriteLine(string.Format("-->\t{0}\t{1}", DicomTaggedItem.PrintTag(tag), (((tag >> 16) % 2 == 0) ? "Not found" : "Private")));
        }

        //-----------------------------------------------------
        [Conditional("TraceDicomWriter")]
        private void TRACEPosition()
        {
            // Prints a seven-digit zero-padded offset without a newline, so the next trace line
            // continues the same row.
            Trace.WriteIf(TraceSwitchers.DicomWriterTrace, string.Format("[DicomWriterTrace] {0:D7}\t", BaseStream.Position));
        }

        //-----------------------------------------------------
        [Conditional("TraceDicomWriter")]
        private void TRACETagLen2(long len)
        {
            Trace.WriteLineIf(TraceSwitchers.DicomWriterTrace, string.Format("\tLen 2:\t{0}", len));
        }

        //-----------------------------------------------------
        [Conditional("TraceDicomWriter")]
        private void TRACETagLen4(long len)
        {
            Trace.WriteLineIf(TraceSwitchers.DicomWriterTrace, string.Format("\tLen 4:\t{0}", len));
        }

        //-----------------------------------------------------
        [Conditional("TraceDicomWriter")]
        private void TRACEVR(DicomLib.VR vr)
        {
            Trace.WriteLineIf(TraceSwitchers.DicomWriterTrace, string.Format("\tVR:\t\t{0}", vr));
        }

        //-----------------------------------------------------
        [Conditional("TraceDicomWriter")]
        private void TRACEValue(DicomElement elem)
        {
            Trace.WriteLineIf(TraceSwitchers.DicomWriterTrace, string.Format("\tValue:\t{0}", DicomElement.PrintValue(elem.Data, elem.VR, elem.Error, 256)));
        }

        //-----------------------------------------------------
        [Conditional("TraceDicomWriter")]
        private void TRACEData(DicomLib.VR vr, byte[] data)
        {
            if (!TraceSwitchers.DicomWriterTrace)
                return;

            // At most the first 128 bytes are dumped as hex, with "..." appended when the data is
            // longer.
            int DATLEN = 128;

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < data.Length && i < DATLEN; i++)
            {
                sb.AppendFormat("{0:X2} ", data[i]);
            }
            Trace.WriteLine(string.Format("\tData:\t{0}{1} [len: {2}]", sb, data.Length > DATLEN ? "..." : "", data.Length));
        }

        //=================================================================================

        private void WriteVR(DicomLib.VR vr)
        {
            // Only the first two bytes of the VR code are written.
            _binaryWriter.Write(DicomLib.VRToBytesCode(vr), 0, 2);
        }

        //=================================================================================

        internal void WriteTag(uint tag)
        {
            // Group number first, then element number, each as a 16-bit value; 0x00100010 gives
            // group 0x0010 and element 0x0010.
            _binaryWriter.Write((ushort)(tag >> 16));
            _binaryWriter.Write((ushort)(tag & 0xFFFF));
        }

        //=================================================================================

        protected void WriteLen2(long len)
        {
            // Only the low 16 bits of len are written, so lengths from 32768 to 65535 keep the
            // same bit pattern as an unsigned 16-bit value.
            _binaryWriter.Write((short)len);
        }

        //=================================================================================

        internal void WriteLen4(long len)
        {
            // WriteLen4(-1) writes the all-ones pattern used as the undefined length for
            // encapsulated pixel data.
            _binaryWriter.Write((int)len);
        }

        //=================================================================================

        internal void WriteDelim(uint tag, long len)
        {
            // Item and delimiter records have a tag and a 4-byte length but no VR, whatever the
            // transfer syntax.
            WriteTag(tag);
            WriteLen4(len);
        }

        //=================================================================================
        // Converts the object to the data of the element's DICOM VR type.
        //
        protected byte[] ConvertToDicomData(DicomElement elem, object obj)
        {
            // A null value becomes an empty array, which WriteValue turns into a zero-length
            // element.
            if (obj == null)
            {
                return new byte[0];
            }

            // if buffer DICOM type keeps not coded values, no conversionn;
            if (DicomLib.ReadVRAsByteArray(elem.VR))
            {
                // This cast is outside the try, so a wrong type here surfaces as a plain
                // InvalidCastException without the element in its message.
                return (byte[])obj;
            }

            byte[] data = null;

            try
            {
                switch (elem.VR)
                {

                    // UN values are passed through as raw bytes.
                    case DicomLib.VR.UN:
                        data = (byte[])obj;
                        break;

                    case DicomLib.VR.AS:
                        // Each case below picks the byte path (ASCII code string or encoded text)
                        // and the character limit for its VR; AS is limited to 4 characters.
                        data = GetCodeStringBytes((string)obj, 4);
                        break;

                    case DicomLib.VR.LO:
                    case DicomLib.VR.PN:
                        // LO and PN go through the text path, so they use the context's encoding
                        // and are limited to 64 characters.
                        data = GetTextStringBytes((string)obj, 64);
                        break;

                    case DicomLib.VR.UI:
                        // UIDs are ASCII and limited to 64 characters; an odd length later gets a
                        // NUL pad rather than a space.
                        data = GetCodeStringBytes((string)obj, 64);
                        break;

                    case DicomLib.VR.SH:
                        data = GetTextStringBytes((string)obj, 16);
                        break;

                    case DicomLib.VR.AE:
                    case DicomLib.VR.CS:
                        data = GetCodeStringBytes((string)obj, 16);
                        break;

                    case DicomLib.VR.UR:
                        // The string is URI-escaped before encoding, and no length limit applies.
                        data = GetCodeStringBytes(Uri.EscapeUriString(((string)obj)), int.MaxValue);
                        break;

                    case DicomLib.VR.LT:
                        data = GetTextStringBytes((string)obj, 10240);
                        break;

                    case DicomLib.VR.ST:
                        data = GetTextStringBytes((string)obj, 1024);
                        break;

                    case DicomLib.VR.UT:
                    case DicomLib.VR.UC:
                        data = GetTextStringBytes((string)obj, int.MaxValue);
                        break;

                    case DicomLib.VR.AT:
                        // AT packs the tag as group then element, like WriteTag; the value must be
                        // a boxed uint.
                        using (MemoryStream stream = new MemoryStream(4))
                        {
                            using (BinaryWriter writer = new BinaryWriter(stream))
                            {

                                writer.Write((ushort)((uint)obj >> 16));
                                writer.Write((ushort)((uint)obj & 0xFFFF));

                                data = stream.ToArray();
                            }
                        }
                        break;

                    case DicomLib.VR.SL:
                        using (MemoryStream stream = new MemoryStream(4))
                        {
                            using (BinaryWriter writer = new BinaryWriter(stream))
                            {
                                // Unboxing requires the exact type: SL needs a boxed int, and a
                                // boxed long here throws InvalidCastException, which is rewrapped
                                // below.
                                writer.Write((int)obj);
                                data = stream.ToArray();
                            }
                        }
                        break;

                    case DicomLib.VR.UL:
                        using (MemoryStream stream = new MemoryStream(4))
                        {
                            using (BinaryWriter writer = new BinaryWriter(stream))
                            {
                                writer.Write((uint)obj);
                                data = stream.ToArray();
                            }
                        }
                        break;

                    case DicomLib.VR.SS:
                        using (MemoryStream stream = new MemoryStream(2))
                        {
                            using (BinaryWriter writer = new BinaryWriter(stream))
                            {
                                // SS and US both expect a boxed int and keep only its low 16 bits;
                                // for example, 70000 written as US becomes 4464.
                                writer.Write((short)((int)obj));
                                data = stream.ToArray();
                            }
                        }
                        break;

                    case DicomLib.VR.US:
                        using (MemoryStream stream = new MemoryStream(2))
                        {
                            using (BinaryWriter writer = new BinaryWriter(stream))
                            {
                                writer.Write((ushort)((int)obj));
                                data = stream.ToArray();
                            }
                        }
                        break;

                    case DicomLib.VR.IS:
                        // IS expects a boxed int, formatted with ToString() and limited to 12
                        // characters.
                        data = GetCodeStringBytes(((int)obj).ToString(), 12);
                        break;

                    case DicomLib.VR.DA:

                        // DA accepts a single DateTime or a DateTime[]. One entry gives one date;
                        // two or more give a range from the first two entries, where
                        // DateTime.MinValue or MaxValue leaves that side of the '-' empty.
                        if (obj is DateTime[])
                        {
                            var list = (DateTime[])obj;
                            if (list.Length == 0)
                            {
                                // An empty array cannot form a date or a range and is rejected.
                                throw new InvalidDataException("Zero length DicomLib.VR.DA !");
                            }

                            var start = list[0];

                            if (list.Length == 1)
                            {
                                data = GetCodeStringBytes(StringHelper.ToDicomDateString(start), 8);
                            }
                            else
                            {
                                var end = list[1];
                                data = GetCodeStringBytes(string.Format("{0}-{1}", start != DateTime.MinValue ? StringHelper.ToDicomDateString(start) : "", end != DateTime.MaxValue ? StringHelper.ToDicomDateString(end) : ""), 18);
                            }
                        }
                        else
                        {
                            data = GetCodeStringBytes(StringHelper.ToDicomDateString((DateTime)obj), 8);
                        }

                        break;

                    case DicomLib.VR.DT:
                        // DT takes a single DateTime, limited to 26 characters.
                        data = GetCodeStringBytes(StringHelper.ToDicomDateTimeString((DateTime)obj), 26);
                        break;

                    case DicomLib.VR.TM:

                        // TM mirrors DA with TimeSpan values: a single time is limited to 13
                        // characters and a range to 28, and TimeSpan.MinValue or MaxValue leaves
                        // that end empty.
                        if (obj is TimeSpan[])
                        {
                            var list = (TimeSpan[])obj;

                            if (list.Length == 0)
                            {
                                throw new InvalidDataException("Zero length DicomLib.VR.TM !");
                            }

                            var start = list[0];

                            if (list.Length == 1)
                            {
                                data = GetCodeStringBytes(StringHelper.ToDicomTimeString(start), 13);
                            }
                            else
                            {
                                var end = list[1];
                                data = GetCodeStringBytes(string.Format("{0}-{1}", start != TimeSpan.MinValue ? StringHelper.ToDicomTimeString(start) : "", end != TimeSpan.MaxValue ? StringHelper.ToDicomTimeString(end) : ""), 28);
                            }
                        }
                        else
                        {
                            data = GetCodeStringBytes(StringHelper.ToDicomTimeString((TimeSpan)obj), 13);
                        }
                        break;

                    case DicomLib.VR.DS:
                        // The DS text is already at most 16 characters, so the second limit
                        // changes nothing for DoubleToDecimalString output.
                        data = GetCodeStringBytes(DoubleToDecimalString((double)obj), 16);
                        break;

                    case DicomLib.VR.FL:
                        using (MemoryStream stream = new MemoryStream(4))
                        {
                            using (BinaryWriter writer = new BinaryWriter(stream))
                            {
                                // FL and FD need a boxed float or a boxed double respectively; a
                                // boxed double for FL fails the unboxing.
                                writer.Write((float)obj);
                                data = stream.ToArray();
                            }
                        }
                        break;

                    case DicomLib.VR.FD:
                        using (MemoryStream stream = new MemoryStream(8))
                        {
                            using (BinaryWriter writer = new BinaryWriter(stream))
                            {
                                writer.Write((double)obj);
                                data = stream.ToArray();
                            }
                        }
                        break;

                    default:
                        // Any VR not matched above, and not treated as a byte-array VR by
                        // DicomLib, raises InvalidVR.
                        throw new DicomException(DicomExceptionType.InvalidVR, elem.VR.ToString());

                }
            }
            catch (InvalidCastException e)
            {
                // obj is non-null here because null returned earlier, so its type name can go into
                // the message next to the VR and the element.
                throw new InvalidCastException(string.Format("DicomWriter: Can't convert from '{0}' to 'DicomLib.VR.{1}' for element '{2}'", obj.GetType().Name, elem.VR, elem), e);
            }

            return data;
        }

        private void ResetEncoding()
        {
            // NotSet lets the first element of the next top-level data set decide the character
            // set again.
            EncodingContext.CharacterSet = DicomLib.CharacterSets.NotSet;
        }
        //=================================================================================
        /// <summary>
        /// Writes the specified <see cref="DicomDataSet">DicomDataSets</see> to the current stream.
        /// </summary>
        /// <param name="dataset">A data set to be written.</param>
        public virtual void Write(DicomDataSet dataset)
        {
            // Public entry: a null context marks a top-level data set, which gets a fresh Context
            // and character set handling.
            Write(dataset, null);
        }

        /// <summary>
        /// Nested sequence writers call this with the outer Context, which turns off character set
        /// handling for item data sets.
        /// </summary>
        private void Write(DicomDataSet dataset, Context context)
        {
            try
            {
                // first is true only at the top level, and it is cleared by the first element
                // actually written.
                bool first = (context == null);

                if (context == null)
                {
                    _context = new Context();
                }
                else
                {
                    _context = context;
                }

                foreach (DicomElement elem in dataset)
                {
                    // Elements flagged Error are skipped without output and do not count as the
                    // first element.
                    if (elem.Error)
                        continue;

                    // When the switch is on, private elements are dropped and do not count as the
                    // first element.
                    if (!TraceSwitchers.DicomWriterIgnorePrivateTags || !elem.Private)
                    {

                        if (first)
                        {
                            first = false;

                            // Case where the first element is Specific Character Set and the
                            // caller has not already chosen a character set in the context.
                            if (elem.Tag == DicomLib.Tag.Signature.CharacterSets && EncodingContext.CharacterSet == DicomLib.CharacterSets.NotSet)
                            {
                                string[] charSets = elem.Data as string[];
                                DicomLib.CharacterSets charSet = DicomLib.CharacterSets.NotSet;

                                if (charSets != null && charSets.Length != 0)
                                {
                                    // A missing or empty value leaves the set NotSet.
                                    charSet = DicomLib.GetEncodingCode(charSets);
                                }

                                // Windows Cyrillic is replaced by the configured set, and an
                                // element built for that set is written instead of the original.
                                if (charSet == DicomLib.CharacterSets.WindowsCyrillic && EncodingContext.CharacterSetForCP1251 != DicomLib.CharacterSets.NotSet)
                                {
                                    DicomElement elemCS = DicomLib.GetCharSetElement(EncodingContext.CharacterSetForCP1251);
                                    EncodingContext.CharacterSet = EncodingContext.CharacterSetForCP1251;

                                    Write(elemCS);
                                }
                                else
                                {
                                    EncodingContext.CharacterSet = charSet;

                                    // For Default or ISO_IR_100 the element is written only when
                                    // WriteDefaultEncodingTag is set, and Default is written as an
                                    // ISO_IR_100 element.
                                    if (charSet == DicomLib.CharacterSets.Default || charSet == DicomLib.CharacterSets.ISO_IR_100)
                                    {
                                        if (EncodingContext.WriteDefaultEncodingTag)
                                        {
                                            var ecs = charSet == DicomLib.CharacterSets.Default ? DicomLib.GetCharSetElement(DicomLib.CharacterSets.ISO_IR_100) : elem;
                                            Write(ecs);
                                        }
                                    }
                                    else
                                    {
                                        // Any other character set keeps its original element.
                                        Write(elem);
                                    }
                                }
                            }
                            else
                            {
                                // Case where the first element is not the character set or the
                                // caller preset one. An element built from the context's set is
                                // emitted first when a set is chosen or a default tag is
                                // requested; GetCharSetElement may return null, in which case
                                // nothing is emitted.
                                if (EncodingContext.CharacterSet != DicomLib.CharacterSets.NotSet || EncodingContext.WriteDefaultEncodingTag)
                                {
                                    var elemCharSet = DicomLib.GetCharSetElement(EncodingContext.CharacterSet);
                                    if (elemCharSet != null)
                                    {
                                        Write(elemCharSet);
                                    }
                                }
                                // A character set element in this branch is suppressed because the
                                // context's value takes its place; any other first element is
                                // still written after it.
                                if (elem.Tag != DicomLib.Tag.Signature.CharacterSets)
                                {
                                    Write(elem);
                                }
                            }
                        }
                        else
                        {
                            Write(elem);
                        }
                    }
                }                
            }
            finally
            {
                // Runs even when writing throws. Each writer clears only its own field, so a
                // nested writer finishing does not clear the outer writer's _context.
                _context = null;
            }
        }
        /// <summary>
        /// Writes the specified <see cref="DicomElement">DicomElement</see> to the current stream.
        /// </summary>
        /// <param name="elem">A dicom element to be written.</param>
        /// <exception cref="DicomException">Throws DicomException if the DicomElement contains error.</exception>
        public void Write(DicomElement elem)
        {
            // Check captures BitsAllocated and PixelRepresentation as they pass, so only values
            // seen before a given element affect its VR choice.
            if (_context != null)
            {
                _context.Check(elem);
            }

            // Only the plain SyntaxLittleEndian is implicit VR; every other accepted syntax writes
            // explicit VRs.
            bool explicitVR = TransferSyntax != DicomLib.TransferSyntax.SyntaxLittleEndian;

            WriteTag(elem.Tag);

            DicomTableItem dti = DicomLib.StandardItems.FindItem(elem.Tag);
            // With implicit VR the dictionary VR replaces the element's own, and this change stays
            // on the caller's element object.
            if (!explicitVR && dti != null)
            {
                elem.VR = dti.VR;
            }

            if (elem.VR == DicomLib.VR.USorSS)
            {
                // USorSS is resolved from PixelRepresentation (1 gives SS, absent or other gives
                // US), and the element is modified permanently.
                elem.VR = _context.IsSigned ? DicomLib.VR.SS : DicomLib.VR.US;
            }

            if (explicitVR)
            {
                if (elem.PixelData)
                {
                    // Pixel data is OB when the syntax is encapsulated or 8 bits are allocated
                    // (also the default when BitsAllocated was never seen); otherwise it is OW.
                    if (IsCodedPixelData || _context.BitsAllocated == 8)
                    {
                        WriteVR(DicomLib.VR.OB);
                    }
                    else
                    {
                        WriteVR(DicomLib.VR.OW);
                    }
                }
                else
                {
                    WriteVR(elem.VR);
                }

                // VRs with a 4-byte length field are followed by two reserved zero bytes before
                // the length.
                if (DicomLib.VLenght(elem.VR) == 4)
                {
                    _binaryWriter.Write(new byte[] { 0, 0 });
                }
            }

            if (elem.PixelData)
            {
                IList pixelDataList;

                // Non-list enumerables are copied into an ArrayList and stored back into
                // elem.Data, so later writes of the same element see the list.
                if (!(elem.Data is IList))
                {
                    ArrayList list = new ArrayList();

                    foreach (var container in (IEnumerable)elem.Data)
                    {
                        list.Add(container);
                    }

                    elem.Data = list;
                }

                pixelDataList = (IList)elem.Data;

                // An empty container list is written as a zero-length value in both raw and coded
                // modes.
                if (pixelDataList.Count == 0)
                {
                    // no data
                    WriteLen4(0);
                }
                else
                {
                    WritePixelData(pixelDataList);
                }
                return;
            }

            else
                if (elem.VR == DicomLib.VR.SQ)
                {
                    if (elem.Data != null)
                    {
                        try
                        {
                            // Each item is encoded in memory first so the total length is known up
                            // front; len adds 8 per item for its tag and 4-byte length. For
                            // example, items of 10 and 20 bytes give 18 + 28 = 46.
                            int len = 0;
                            var sequence = (DicomDataSet[])elem.Data;
                            byte[][] list = new byte[sequence.Length][];

                            for (int i = 0; i < sequence.Length; i++)
                            {
                                using (var stream = new MemoryStream())
                                {
                                    using (DicomWriter writer = new DicomWriter(stream))
                                    {
                                        // The nested writer inherits the character set and the
                                        // values transfer syntax derived from the outer one.
                                        // Passing _context shares pixel settings and skips
                                        // character set insertion inside items.
                                        writer.EncodingContext.CharacterSet = EncodingContext.CharacterSet;
                                        writer.TransferSyntax = DicomLib.TransferSyntax.ValuesTransferSyntax(TransferSyntax);
                                        writer.Write(sequence[i], _context);
                                        list[i] = stream.ToArray();

                                        len += list[i].Length + 8;
                                    }
                                }
                            }

                            WriteLen4(len);

                            foreach (var data in list)
                            {
                                WriteDelim(DicomLib.Tag.Signature.Item, data.Length);
                                _binaryWriter.Write(data);
                            }
                        }
                        catch
                        {
                            // Any failure while encoding a sequence marked Unknown writes a zero
                            // length; for any other sequence the exception propagates.
                            if (elem.Unknown)
                            {
                                WriteLen4(0);
                            }
                            else
                            {
                                throw;
                            }
                        }
                    }
                    else
                    {
                        // A null sequence value is written as an empty sequence.
                        WriteLen4(0);
                    }
                }
                else
                {

                    object obj = elem.Data;
                    bool isList = false;

                    // A byte[] is an IList but is treated as one value, so binary blobs are never
                    // split.
                    if (obj is IList && obj.GetType() != typeof(byte[]))
                    {
                        isList = true;
                    }

                    // When the dictionary says single-valued (and not UI), a list collapses to its
                    // first entry; for example, an LO list ["A","B"] writes only "A". DA and TM
                    // lists stay whole so that ConvertToDicomData can read them as a range array,
                    // even when empty.
                    if (isList && dti != null && dti.VMmax == 1 && dti.VR != DicomLib.VR.UI && (((IList)obj).Count != 0 || dti.VR == DicomLib.VR.DA || dti.VR == DicomLib.VR.TM))
                    {
                        isList = false;
                        if (dti.VR != DicomLib.VR.DA && dti.VR != DicomLib.VR.TM)
                        {
                            obj = ((IList)obj)[0];
                        }
                    }

                    if (isList)
                    {
                        IList list = (IList)obj;
                        if (list.Count == 0)
                        {
                            // An empty list gives a zero-length value with no bytes.
                            WriteValue(elem, explicitVR, null);
                        }
                        else
                        {
                            byte[][] v = new byte[list.Count][];

                            for (int i = 0; i < list.Count; i++)
                            {
                                v[i] = ConvertToDicomData(elem, list[i]);
                            }

                            // Each entry is converted separately; WriteValues then joins them and
                            // frames the result.
                            WriteValues(elem, explicitVR, v);
                        }
                    }
                    else
                    {
                        byte[] data = ConvertToDicomData(elem, obj);
                        WriteValue(elem, explicitVR, data);
                    }
                }
        }

        //=================================================================================
        /// <summary>
        /// Write a pixel data to the current stream using a current tranfer syntax.
        /// </summary>
        /// <param name="list">List of the DicomDataSet.PixelDataContainer containing pixel data to write.</param>
        /// <see cref="DicomDataSet.PixelDataContainer"/>
        protected void WritePixelData(IList list /*list of DicomDataSet.PixelDataContainer*/)
        {
            // The choice follows IsCodedPixelData, which normally comes from the transfer syntax.
            if (IsCodedPixelData)
            {
                WriteCodedPixelData(list);
            }
            else
            {
                WriteRawPixelData(list);
            }
        }

        //=================================================================================
        protected void WriteRawPixelData(IList list /*list of DicomDataSet.PixelDataContainer */)
        {
            // dataList holds what will be written. tempList holds containers the checker returned
            // as new objects, and those are disposed in the finally block.
            var dataList = new List<DicomDataSet.PixelDataContainer>();
            var tempList = new List<DicomDataSet.PixelDataContainer>();

            try
            {
                int fullSize = PreparePixelData(list, dataList, tempList);

                // An odd total gets one zero pad byte, and the length counts it; for example, 1001
                // bytes are written with length 1002.
                bool needPadding = (fullSize % 2 != 0);
                WriteLen4(needPadding ? fullSize + 1 : fullSize);

                foreach (var data in dataList)
                {
                    // Containers are written back to back as one value, with no per-frame framing.
                    data.CopyTo(BaseStream);
                }

                if (needPadding)
                {
                    BaseStream.WriteByte(0x0);
                }
            }
            finally
            {

                foreach (var container in tempList)
                {
                    ((IDisposable)container).Dispose();
                }
            }
        }

        //=================================================================================
        /// <summary>
        /// Evaluates the size of the entire array of pixel data in bytes.
        /// </summary>
        /// <param name="list">List of the DicomDataSet.PixelDataContainer containing pixel data to evaluate.</param>
        /// <param name="dataList">List of the DicomDataSet.PixelDataContainer containing check transfer syntax of evaluated data.</param>
        /// <param name="tempList">List of the DicomDataSet.PixelDataContainer containing disposable containers.</param>
        /// <returns>The full size of the array.</returns>
        protected int PreparePixelData(IList list, List<DicomDataSet.PixelDataContainer> dataList, List<DicomDataSet.PixelDataContainer> tempList)
        {
            // Each container's Size is cast to int before summing, so the total stays within int
            // range only while the sum does.
            int fullSize = 0;

            foreach (DicomDataSet.PixelDataContainer container in list)
            {
                // A container in a mismatched syntax throws here before any of its bytes are
                // written.
                var data = CheckTransferSyntaxOfImageData(container, TransferSyntax);
                if (data != container) tempList.Add(data);

                dataList.Add(data);
                fullSize += (int)data.Size;
            }

            return fullSize;
        }

        //=================================================================================
        protected void WriteCodedPixelData(IList list /* DicomDataSet.PixelDataContainer */)
        {
            var dataList = new List<DicomDataSet.PixelDataContainer>();
            var tempList = new List<DicomDataSet.PixelDataContainer>();

            try
            {
                // Encapsulated layout: an undefined length, then an empty first item, one item per
                // container, and a sequence delimitation item.
                WriteLen4(-1);
                WriteDelim(DicomLib.Tag.Signature.Item, 0);

                PreparePixelData(list, dataList, tempList);

                foreach (DicomDataSet.PixelDataContainer data in dataList)
                {
                    // Each fragment is padded on its own; for example, a 7-byte container is
                    // written as an 8-byte item ending in 0x00.
                    bool needPadding = (data.Size % 2 != 0);
                    WriteDelim(DicomLib.Tag.Signature.Item, needPadding ? data.Size + 1 : data.Size);
                    data.CopyTo(BaseStream);

                    if (needPadding)
                    {
                        BaseStream.WriteByte(0x0);
                    }
                }

                WriteDelim(DicomLib.Tag.Signature.SequenceDelimitationItem, 0);
            }
            finally
            {

                foreach (var container in tempList)
                {
                    ((IDisposable)container).Dispose();
                }

            }
        }

        //=================================================================================
        protected void WriteValue(DicomElement elem, bool explicitVR, byte[] s)
        {
            // The callback sees the unpadded bytes before the length is written, and any exception
            // it throws is discarded so the write continues.
            if (WriteValueDelegate != null)
            {

                lock (WriteValueDelegate)
                {
                    try
                    {
                        WriteValueDelegate(elem, explicitVR, s);
                    }
                    catch
                    {
                    }
                }
            }

            // A null value means length 0 and no bytes.
            int len = (s == null) ? 0 : s.Length;
            bool needPadding = (len % 2 != 0);

            if (needPadding) len++;

            // The length already includes the pad byte added below.
            WriteLen(elem, explicitVR, len);

            if (len <= 0) return;

            _binaryWriter.Write(s);

            if (needPadding)
            {
                // For OW, OF and OD an odd length raises NotEvenDataLength instead of being
                // padded.
                if (elem.VR == DicomLib.VR.OW || elem.VR == DicomLib.VR.OF || elem.VR == DicomLib.VR.OD)
                {
                    throw new DicomException(DicomExceptionType.NotEvenDataLength);
                }
                // UI and OB values are padded with NUL and all others with a space; for example,
                // the 5-byte UID "1.2.3" is written with length 6 and a trailing 0x00.
                if (elem.VR == DicomLib.VR.UI || elem.VR == DicomLib.VR.OB || elem.VR == DicomLib.VR.OBorOW)
                {
                    _binaryWriter.Write((byte)0x0);
                }
                else
                {
                    _binaryWriter.Write((byte)' ');
                }
            }
        }

        //=================================================================================
        protected void WriteValues(DicomElement elem, bool explicitVR, byte[][] v)
        {
            // The callback is called once per value with each value's unjoined bytes, and its
            // exceptions are discarded.
            if (WriteValueDelegate != null)
            {

                lock (WriteValueDelegate)
                {
                    try
                    {
                        foreach (byte[] s in v)
                        {
                            WriteValueDelegate(elem, explicitVR, s);
                        }
                    }
                    catch
                    {
                    }
                }
            }

            int len = 0;
            bool needPadding = false;

            if (v != null)
            {

                // A ValueLen of -1 marks a variable-length VR whose values are joined with
                // backslashes; any other result is the fixed byte size of one value, and those
                // values are written back to back.
                int fullLen = DicomLib.ValueLen(elem.VR);

                if (v.Length == 1)
                {

                    // A single value of a fixed-size VR must match that size exactly; for example,
                    // a 3-byte US value throws InvalidLen.
                    if (fullLen != -1 && fullLen != v[0].Length)
                    {
                        throw new DicomException(DicomExceptionType.InvalidLen);
                    }

                    len = v[0].Length;
                    needPadding = (len % 2 != 0);
                    WriteLen(elem, explicitVR, needPadding ? len + 1 : len);
                    _binaryWriter.Write(v[0]);
                }
                else
                {
                    for (int i = 0; i < v.Length; i++)
                    {
                        len += v[i].Length;
                    }
                    if (fullLen == -1)
                    {
                        // One separator is added between each pair of values; for example, values
                        // of 2, 3 and 4 bytes give 9 + 2 = 11, padded to 12.
                        len += v.Length - 1;
                    }

                    needPadding = (len % 2 != 0);

                    WriteLen(elem, explicitVR, needPadding ? len + 1 : len);
                    if (fullLen == -1)
                    {
                        _binaryWriter.Write(v[0]);
                        for (int i = 1; i < v.Length; i++)
                        {
                            _binaryWriter.Write((byte)'\\');
                            _binaryWriter.Write(v[i]);
                        }

                    }
                    else
                    {
                        for (int i = 0; i < v.Length; i++)
                        {
                            _binaryWriter.Write(v[i]);
                        }
                    }
                }
            }
            else
            {
                // A null array is written as an empty value.
                WriteLen(elem, explicitVR, 0);
            }

            if (needPadding)
            {
                if (elem.VR == DicomLib.VR.UI || elem.VR == DicomLib.VR.OB || elem.VR == DicomLib.VR.OBorOW)
                {
                    _binaryWriter.Write((byte)0x0);
                }
                else
                {
                    _binaryWriter.Write((byte)' ');
                }
            }
        }

        //=================================================================================
        protected void WriteLen(DicomElement elem, bool explicitVR, int len)
        {
            // Implicit VR always uses a 4-byte length; explicit VR uses the VR's length width from
            // DicomLib.
            if (!explicitVR || DicomLib.VLenght(elem.VR) == 4)
            {
                WriteLen4(len);
            }
            else
            {
                WriteLen2(len);
            }
        }

        //=================================================================================
        // Converts image pixel data from the container, checking 
        // the compliance of the tranfer syntax.
        //
        protected DicomDataSet.PixelDataContainer CheckTransferSyntaxOfImageData(DicomDataSet.PixelDataContainer container, string transferSyntax)
        {
            // Pixel data passes when its syntax equals the target or when both are little-endian,
            // so raw data moves between implicit and explicit little-endian without change;
            // anything else throws.
            if (container.TransferSyntax == transferSyntax || (DicomLib.TransferSyntax.IsLittleEndian(container.TransferSyntax) && DicomLib.TransferSyntax.IsLittleEndian(transferSyntax)))
            {
                return container;
            }
            else
            {
                throw new InvalidDataException(String.Format("Supplied pixel data for writing has transfer syntax '{0}' ({1}). Requared transfer syntax is '{2}' ({3}).", container.TransferSyntax, DicomLib.TransferSyntax.Description(container.TransferSyntax), transferSyntax, DicomLib.TransferSyntax.Description(transferSyntax)));
            }
        }

        //=================================================================================
        protected class Context
        {
            /// <summary>
            /// The attributes tie these fields to the BitsAllocated and PixelRepresentation tags;
            /// Check fills them as those elements pass.
            /// </summary>
            [DicomElement(DicomLib.Tag.Signature.BitsAllocated, DicomLib.VR.US, DicomLib.ReqType.Type1)]
            public int? _bitsAllocated;

            [DicomElement(DicomLib.Tag.Signature.PixelRepresentation, DicomLib.VR.US, DicomLib.ReqType.Type1)]
            public int? _pixelRepresentation;

            public int BitsAllocated
            {
                // An absent BitsAllocated counts as 8, which makes explicit-VR pixel data OB.
                get { return _bitsAllocated == null ? 8 : _bitsAllocated.Value; }
            }

            public bool IsSigned
            {
                // Signed only when PixelRepresentation was seen with value 1.
                get { return _pixelRepresentation != null && _pixelRepresentation.Value == 1; }
            }

            internal void Check(DicomElement elem)
            {
                // The first occurrence of each tag wins and later ones are ignored; the element's
                // Data must be a boxed int.
                if (_bitsAllocated == null && elem.Tag == DicomLib.Tag.Signature.BitsAllocated)
                {
                    _bitsAllocated = (int)elem.Data;
                }
                else
                    if (_pixelRepresentation == null && elem.Tag == DicomLib.Tag.Signature.PixelRepresentation)
                    {
                        _pixelRepresentation = (int)elem.Data;
                    }
            }
        }

        //=================================================================================
        // Delegate called for each value written by the DicomWriter.
        //
        public delegate void WriteValueDelegateFunc(DicomElement elem, bool explicitVR, byte[] s);
    }
}
