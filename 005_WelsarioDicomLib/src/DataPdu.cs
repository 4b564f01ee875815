/*
 * Reads and writes DICOM P-DATA-TF PDUs, which carry command and data sets split into PDV items.
 * ReadDataPdus reads PDU type codes and parses control PDUs into their own classes. For data PDUs
 * it calls ContinueReadSingleDataPdu, which walks each item through ReadPdvItem and appends its
 * payload to the caller's command or data stream until an item flagged last arrives. WriteDataPdus
 * and DataPduWriterStream split a payload into items no larger than the negotiated maximum, all
 * built by WritePdvItem. WriteDataPdusTest packs a command set and a data set together.
 */
using System;
using System.IO;
using System.Diagnostics;

namespace Welsario.Dicom.Lib
{
    //Pdu item type 0x04
    public class DataPdu : DimsePdu
    {
        /// <summary>
        /// Values are the PDV message control header byte: bit 0 marks a command, and bit 1 marks
        /// the last fragment.
        /// </summary>
        public enum PdvItemType : byte
        {
            DataFraction = 0x00,
            CommandFraction = 0x01,
            DataLast = 0x02,
            CommandLast = 0x03
        }

        #region Fields ******************
        /// <summary>
        /// Set from each PDV item read, so after a read it holds the flag of the final item and
        /// tells the caller whether a command or data set completed.
        /// </summary>
        public PdvItemType LastItemType;
        /// <summary>
        /// Overwritten by every PDV item, so it reflects the last item read when items carry
        /// different context IDs.
        /// </summary>
        public int PresentationContextID;
        /// <summary>
        /// Set to the caller's stream once a command item arrives; it stays null if the read saw
        /// only data items.
        /// </summary>
        public Stream CommandSetStream;
        public Stream DataSetStream;
        #endregion

        #region ctor ********************

        public DataPdu()
            : base(DimsePduType.Data)
        {
        }
        #endregion

        #region static public methods ***

        //
        // читает данные из stream фрагментами и записывает их в commandSetStream или dataSetStream
        //
        // Исключения:
        //  System.IO.IOException: Исключение ввода-вывода.
        //  DimsePdu.InvalidDataException:
        //
        public static DimsePdu ReadDataPdus(Stream stream, Stream commandSetStream, Stream dataSetStream, int maxDataLen)
        {
            return ReadDataPdus(stream, commandSetStream, dataSetStream, maxDataLen, -1);
        }

        //
        // читает данные из stream фрагментами и записывает их в commandSetStream или dataSetStream
        //
        // Исключения:
        //  System.IO.IOException: Исключение ввода-вывода.
        //  DimsePdu.InvalidDataException:
        //
        public static DimsePdu ReadDataPdus(Stream stream, Stream commandSetStream, Stream dataSetStream, 
            int maxDataLen, int waitMilliseconds)
        {
            // waitMilliseconds is passed to the wrapper for both of its timeouts; the shorter
            // overload passes -1.
            ProxyStream proxyStream = ProxyStream.ToProxyStream(stream, waitMilliseconds, waitMilliseconds);
            // A single DataPdu collects items across several P-DATA PDUs, so a command or data set
            // split over many PDUs comes back as one result.
            DataPdu result = new DataPdu(); 

            while (true)
            {
                // With a zero wait, TryReadByte is called instead of ReadByte; a -1 from either
                // returns null instead of a PDU.
                int type = waitMilliseconds == 0 ? proxyStream.TryReadByte() : proxyStream.ReadByte();
                if (type == -1)
                    return null;

                // Skips the reserved byte after the type. This leaves the stream at the length
                // field, which every PDU constructor and ContinueReadSingleDataPdu read first.
                proxyStream.ReadByte();

                switch ((byte)type)
                {
                    case 0x01:
                        // Any non-data PDU returns at once; data already copied into the caller's
                        // streams stays there, but the partly filled result is dropped.
                        return new AssociateRQPdu(proxyStream);

                    case 0x02:
                        return new AssociateACPdu(proxyStream);

                    case 0x03:
                        return new AssociateRJPdu(proxyStream);

                    case 0x05:
                        return new ReleaseRQPdu(proxyStream);

                    case 0x06:
                        return new ReleaseRPPdu(proxyStream);

                    case 0x07:
                        return new AbortPdu(proxyStream);

                    case 0x04:
                        // The flag of the PDU's final item decides what happens next: a Fraction
                        // flag loops back for the next PDU, and a Last flag returns the
                        // accumulated result.
                        ContinueReadSingleDataPdu(proxyStream, result, commandSetStream, dataSetStream, maxDataLen);
                        if (result.LastItemType == PdvItemType.CommandLast || result.LastItemType == PdvItemType.DataLast)
                            return result;
                        break;

                    default:
                        // Codes other than 1 to 7 throw, so an unrecognized PDU ends the read.
                        throw new InvalidDataException(string.Format("Unknown PDU type (type code: {0}).", (byte)type));
                }

            }
        }

        private static DataPdu ContinueReadSingleDataPdu(Stream stream, DataPdu result, Stream commandSetStream, Stream dataSetStream, 
            int maxDataLen)
        {
            // Only the input and command-set streams are checked; the data-set stream is first
            // used when a data item arrives.
            if (stream == null || commandSetStream == null)
                throw new NullReferenceException();

            // len is the PDU body length, and the loop below subtracts each PDV item's full size
            // from it.
            int len = ReadLen4(stream);
            if (len < 4)
                throw new InvalidDataException(string.Format("PDataPdu length == {0} < 4", len));

            // With a positive maxDataLen, one buffer is allocated per PDU and reused for every
            // item; otherwise ReadPdvItem allocates an exact-size array per item.
            byte[] buffer = maxDataLen > 0 ? new byte[maxDataLen] : null;

            ProxyStream proxyStream = ProxyStream.ToProxyStream(stream);
            while (len > 0)
            {
                // Bytes consumed are measured through the wrapper's counter, so each item's 4-byte
                // length field and 2 header bytes are counted too.
                long startPos = proxyStream.BytesReaded;
                PdvItemReadResult rs = ReadPdvItem(proxyStream, buffer);
                result.PresentationContextID = rs.PresentationContextID;

                if (rs.DataType == PdvItemType.CommandFraction || rs.DataType == PdvItemType.CommandLast)
                {
                    result.CommandSetStream = commandSetStream;
                    // The payload starts at index 2, after the context ID and flag bytes, and
                    // BytesReaded already excludes those two bytes.
                    commandSetStream.Write(rs.Data, 2, rs.BytesReaded);
                }
                else if ((byte)rs.DataType == 0 || rs.DataType == PdvItemType.DataLast)
                {
                    result.DataSetStream = dataSetStream;
                    dataSetStream.Write(rs.Data, 2, rs.BytesReaded);
                }
                // Any other flag byte writes nothing but still becomes LastItemType.
                result.LastItemType = rs.DataType;

                // Example: two items whose length fields are 6 each take 4 + 6 = 10 bytes, so len
                // goes 20, 10, 0.
                len -= (int)(proxyStream.BytesReaded - startPos);
            }
            // An item that runs past the PDU body drives len below zero, ends the loop and is
            // rejected here.
            if (len != 0)
                throw new InvalidDataException("Wrong len.");

            return result;
        }

        /// <summary>
        /// Result of one PDV item: Data holds the whole item, starting with its two header bytes,
        /// and BytesReaded is the payload count after them.
        /// </summary>
        private struct PdvItemReadResult
        {
            public byte PresentationContextID;
            public PdvItemType DataType;
            public int BytesReaded;
            public byte[] Data;

            public override string ToString()
            {
                return string.Format("PdvItemReadResult Presentation Context ID: {0}; Fraction type: {1}; Bytes readed: {2}",
                    PresentationContextID, DataType.ToString(), BytesReaded);
            }
        }
        //
        // Исключения:
        //  System.NullReferenceException:
        //  System.IO.IOException: Исключение ввода-вывода.
        //  DimsePdu.InvalidDataException:
        //  System.ArgumentException: Possible Max. PDATA Length not synchronized.
        //  System.Exception: Размер фатически прочитанных данных не равен кол. байт заданных в PDU-заголовке.
        static private PdvItemReadResult ReadPdvItem(Stream stream, byte[] buffer)
        {
            if (stream == null)
                throw new NullReferenceException();

            int len = ReadLen4(stream);
            // An item must hold at least the context ID and flag bytes.
            if (len < 2)
                throw new InvalidDataException(string.Format("PdvItem length == {0} < 2", len));

            PdvItemReadResult result = new PdvItemReadResult();
            result.BytesReaded = len;
            if (buffer == null)
                buffer = ReadPdvData(stream, result.BytesReaded);
            else
            {
                // A reused buffer must fit the whole item, including its two header bytes; it is
                // never grown.
                if (buffer.Length < result.BytesReaded)
                    throw new ArgumentException("Supplied buffer to small. Possible Max. PDATA Length not synchronized.");
                // Reads are repeated until the whole item has arrived; a stream that ends early
                // throws.
                int l = 0, r;
                while (l < result.BytesReaded && (r = stream.Read(buffer, l, result.BytesReaded - l)) > 0)
                    l += r;
                if (l != result.BytesReaded)
                    throw new Exception(string.Format("Read {0} bytes for PDV Item. Expected {1} bytes len. Possible input buffer size to small.",
                        l, result.BytesReaded));
            }
            result.Data = buffer;

            // Example: an item length of 1002 puts the ID at Data[0] and the flag at Data[1], and
            // gives BytesReaded 1000 for Data[2..1001].
            result.PresentationContextID = buffer[0];
            result.DataType = (PdvItemType)buffer[1];
            result.BytesReaded -= 2;
            return result;
        }

        // читает len байт частями, память выделяется по мере поступления данных
        static private byte[] ReadPdvData(Stream stream, int len)
        {
            // Memory grows with the bytes actually received, so a large declared length allocates
            // at most 64 KiB up front.
            byte[] chunk = new byte[Math.Min(len, 65536)];
            using (MemoryStream ms = new MemoryStream(chunk.Length))
            {
                int total = 0;
                while (total < len)
                {
                    int l = stream.Read(chunk, 0, Math.Min(chunk.Length, len - total));
                    // A stream that ends before len bytes throws rather than returning a short
                    // array.
                    if (l <= 0)
                        throw new Exception(string.Format("Read {0} bytes for PDV Item. Expected {1} bytes len. Possible input buffer size to small.",
                            total, len));
                    ms.Write(chunk, 0, l);
                    total += l;
                }
                return ms.ToArray();
            }
        }

        #endregion

        /// <summary>
        /// Sends the command set and the data set of one message. Full command fragments go in one
        /// PDU, the final command item shares the next PDU with the first data item, and each later
        /// data fragment gets its own PDU, with at most maxDataLen payload bytes per item.
        /// </summary>
        public static void WriteDataPdusTest(Stream stream, byte presentationContextID, 
            byte[] commandSet, byte[] dataSet, int maxDataLen)
        {
            int allDataSetLength = commandSet.Length;
            int writingOffset = 0;

            // Counts full-size command fragments to send as CommandFraction, holding back one when
            // the length is an exact multiple so the final item is never empty. Example: length
            // 100 with maxDataLen 40 gives 2 (80 bytes) and a 20-byte last item; length 80 gives 1
            // and a 40-byte last item.
            int numberOfMaxLengthFrags = allDataSetLength / maxDataLen;
            if (numberOfMaxLengthFrags != 0 && (allDataSetLength % maxDataLen) == 0)
                numberOfMaxLengthFrags--;

            byte[] pdvItemDataBuffer;
            using (MemoryStream memStream = new MemoryStream())
            {
                for (int i = 0; i < numberOfMaxLengthFrags; i++)
                {
                    int fragmentLength = maxDataLen;
                    WritePdvItem(memStream, presentationContextID, PdvItemType.CommandFraction, commandSet, writingOffset, fragmentLength);
                    writingOffset += fragmentLength;
                }
                // Skipped when no fraction items were written, so a short command set produces no
                // separate PDU.
                if (memStream.Length > 0)
                {
                    WriteHead(stream, DimsePduType.Data, (int)memStream.Length);
                    memStream.WriteTo(stream);
                }
            }
            using (MemoryStream memStream = new MemoryStream())
            {
                // At most maxDataLen bytes remain here, so this writes one CommandLast item into a
                // buffer held for the next PDU, or none for an empty command set.
                while (writingOffset < allDataSetLength)
                {
                    int fragmentLength = (allDataSetLength - writingOffset) >= maxDataLen ? maxDataLen : allDataSetLength - writingOffset;
                    WritePdvItem(memStream, presentationContextID, PdvItemType.CommandLast, commandSet, writingOffset, fragmentLength);

                    writingOffset += fragmentLength;
                }
                pdvItemDataBuffer = memStream.ToArray();
            }
            // commandset записан

            allDataSetLength = dataSet.Length;
            writingOffset = 0;

            numberOfMaxLengthFrags = allDataSetLength / maxDataLen;
            if (numberOfMaxLengthFrags != 0 && (allDataSetLength % maxDataLen) == 0)
                numberOfMaxLengthFrags--;


            using (MemoryStream memStream = new MemoryStream())
            {
                // The first data item is always written; for an empty data set it becomes a
                // zero-length DataLast item.
                int fragmentLength = Math.Min(maxDataLen, allDataSetLength);
                WritePdvItem(memStream, presentationContextID, 
                    (writingOffset + fragmentLength < allDataSetLength) ? PdvItemType.DataFraction : PdvItemType.DataLast,
                    dataSet, writingOffset, fragmentLength);
                writingOffset += fragmentLength;

                // The PDU length covers both the held command item and this data item, written in
                // that order.
                WriteHead(stream, DimsePduType.Data, (int)(memStream.Length + pdvItemDataBuffer.Length));
                stream.Write(pdvItemDataBuffer, 0, pdvItemDataBuffer.Length);
                memStream.WriteTo(stream);
            }

            while (writingOffset < allDataSetLength)
            {
                int fragmentLength = (allDataSetLength - writingOffset) >= maxDataLen ? maxDataLen : allDataSetLength - writingOffset;

                // Body length is the 4-byte item length field plus 2 header bytes plus the
                // payload.
                WriteHead(stream, DimsePduType.Data, fragmentLength + 4 + 2);
                WritePdvItem(stream, presentationContextID, 
                    (writingOffset + fragmentLength < allDataSetLength) ? PdvItemType.DataFraction : PdvItemType.DataLast,
                    dataSet, writingOffset, fragmentLength);

                writingOffset += fragmentLength;
            }
        }

        //
        // maxPDataLen  -  максимальная длина данных PDU включая заголовок
        // 
        public static void WriteDataPdus(Stream stream, byte presentationContextID, bool fCommandSet, byte[] data, int maxPDataLen)
        {
            // Wraps the array so the stream overload does the splitting, with the array length as
            // dataLen.
            using (MemoryStream ms = new MemoryStream(data))
            {
                WriteDataPdus(stream, presentationContextID, fCommandSet, ms, data.Length, maxPDataLen);
            }
        }

        //
        // maxPDataLen  -  максимальная длина данных PDU включая заголовок
        // 
        public static void WriteDataPdus(Stream stream, byte presentationContextID, bool fCommandSet, Stream data, int dataLen, int maxPDataLen)
        {
            // Each PDV item adds 6 bytes, so fragLen is the payload per item. Example: maxPDataLen
            // 16384 gives 16378, and 40000 bytes go out as two 16378-byte fraction PDUs and a
            // 7244-byte last PDU.
            int headLen = 4 /* length */+ 1 /* PresentationContextID */+ 1 /* Flag */;
            int fragLen = maxPDataLen - headLen;

            int bytesToRead = dataLen;
            int actualyReadBytes = 0;

            byte[] buffer = new byte[fragLen];
            PdvItemType fragmentType = fCommandSet ? PdvItemType.CommandFraction : PdvItemType.DataFraction;

            // The test is strictly greater, so a payload that is an exact multiple ends with a
            // full-size last item, and a payload of 0 still sends one empty last item.
            while (bytesToRead > fragLen)
            {
                // The PDU header goes out before the data is read, so a short read throws after a
                // header has already been written.
                DimsePdu.WriteHead(stream, DimsePduType.Data, fragLen + 6);
                actualyReadBytes = data.Read(buffer, 0, fragLen);
                // A single Read must return the whole fragment; a source that returns fewer bytes
                // per call makes this throw.
                if (actualyReadBytes != fragLen)
                    throw new Exception();

                WritePdvItem(stream, presentationContextID, fragmentType, buffer, 0, fragLen);
                bytesToRead -= actualyReadBytes;
            }

            fragmentType = fCommandSet ? PdvItemType.CommandLast : PdvItemType.DataLast;
            DimsePdu.WriteHead(stream, DimsePduType.Data, bytesToRead + 6);
            actualyReadBytes = data.Read(buffer, 0, bytesToRead);

            if (actualyReadBytes != bytesToRead)
                throw new Exception();
            WritePdvItem(stream, presentationContextID, fragmentType, buffer, 0, bytesToRead);
        }

        [Conditional("TraceDimsePdu")]
        static void TRACEDimsePdu(string trace)
        {
            Trace.WriteLineIf(Welsario.Dicom.Lib.TraceSwitchers.DimsePduTrace, trace);
        }

        /// <summary>
        /// Writes one item: a length field of count + 2, the context ID, the flag byte, then count
        /// payload bytes, 6 + count bytes in all.
        /// </summary>
        public static void WritePdvItem(Stream stream, byte presentationContextID, PdvItemType dataType,
            byte[] data, int offset, int count)
        {
            WriteLen4(stream, count + 2);
            stream.WriteByte(presentationContextID);
            stream.WriteByte((byte)dataType);
            stream.Write(data, offset, count);            
        }

        #region Formating ***************

        public override string ToString()
        {
            return string.Format("P-DATA-TF PDU Last fragment type: {0}", LastItemType.ToString());
        }
        #endregion

        #region DataPduWriterStream ***************

        /// <summary>
        /// Write-only stream that turns arbitrary writes into P-DATA PDUs with one PDV item each.
        /// Bytes collect in a buffer of maxPDataLen - 6. A full buffer is sent as a Fraction item
        /// only when more bytes arrive, and Dispose sends the remainder as a Last item, so the
        /// final item is the one marked last. Example: maxPDataLen 16 with 25 bytes written gives
        /// items of 10, 10 and 5 bytes, the last flagged Last.
        /// </summary>
        public class DataPduWriterStream : Stream
        {
            Stream _outStream;
            byte _presentationContextID;
            bool _fCommandSet;
            int _maxPDataLen;
            MemoryStream _buffer;

            public DataPduWriterStream(Stream outStream, byte presentationContextID, bool fCommandSet, int maxPDataLen)
            {
                _outStream = outStream;
                _presentationContextID = presentationContextID;
                _fCommandSet = fCommandSet;
                _maxPDataLen = maxPDataLen;
                _buffer = new MemoryStream(maxPDataLen - 6);
            }

            public override bool CanRead { get { return false; } }
            public override bool CanSeek { get { return false; } }
            public override bool CanWrite { get { return true; } }
            /// <summary>
            /// Does nothing; data leaves only through a full buffer, FlushBuffer or Dispose.
            /// </summary>
            public override void Flush() { }
            public override long Length { get { throw new InvalidOperationException(); } }

            public override long Position
            {
                get { throw new InvalidOperationException(); }
                set { throw new InvalidOperationException(); }
            }

            public override int Read(byte[] buffer, int offset, int count) { throw new InvalidOperationException(); }
            public override long Seek(long offset, SeekOrigin origin) { throw new InvalidOperationException(); }
            public override void SetLength(long value) { throw new InvalidOperationException(); }

            public void FlushBuffer(bool lastFragment)
            {
                // An empty or released buffer writes nothing. Disposing a stream that was never
                // written therefore sends no Last item, and a second Dispose writes nothing.
                if (_buffer == null || _buffer.Length == 0)
                    return;

                PdvItemType dataType;
                if (lastFragment)
                    dataType = _fCommandSet ? PdvItemType.CommandLast : PdvItemType.DataLast;
                else
                    dataType = _fCommandSet ? PdvItemType.CommandFraction : PdvItemType.DataFraction;

                DimsePdu.WriteHead(_outStream, DimsePduType.Data, (int)_buffer.Length + 6);
                DataPdu.WritePdvItem(_outStream, _presentationContextID, dataType, _buffer.ToArray(), 0, (int)_buffer.Length);
                // Resets the buffer for reuse while keeping its capacity.
                _buffer.SetLength(0);
            }

            public override void Write(byte[] buffer, int offset, int count)
            {
                int maxDataLen = _maxPDataLen - 6;

                while (count > 0)
                {
                    // Room left in the buffer; at zero, the buffer is sent as a fraction before
                    // more bytes are copied.
                    int l = maxDataLen - (int)_buffer.Length;
                    if (l <= 0)
                    {
                        if (l < 0)
                            throw new InternalBufferOverflowException("Buffer overflow maxDataLen < _buffer.Length");
                        FlushBuffer(false);
                    }

                    l = Math.Min(count, l);

                    if (l > 0)
                    {
                        _buffer.Write(buffer, offset, l);
                        offset += l;
                        count -= l;
                    }
                }
            }
            /// <summary>
            /// FlushBuffer(true) runs regardless of disposing, so pending bytes reach the output
            /// stream before the buffer is released.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                FlushBuffer(true);

                if (disposing && _buffer != null)
                {
                    _buffer.Dispose();
                    _buffer = null;
                }

                base.Dispose(disposing);
            }

        }

        #endregion
    }
}
