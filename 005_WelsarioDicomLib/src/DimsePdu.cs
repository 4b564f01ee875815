using System;
using System.IO;
using Welsario.Framework;
using System.Net.Sockets;
using System.Diagnostics;

namespace Welsario.Dicom.Lib
{
    /// <summary>
    /// Базовый класс для PDU
    /// </summary>
    public class DimsePdu
    {
        /// <summary>
        /// Тип PDU
        /// </summary>
        public readonly DimsePduType Type;

        /// <summary>
        /// Создает экземпляр класса
        /// </summary>
        public DimsePdu(DimsePduType type)
        {
            Type = type;
        }

        /// <summary>
        /// Записывает PDU в поток
        /// </summary>
        /// <param name="stream">Поток</param>
        public virtual void Write(Stream stream)
        {
            // The base type cannot be serialized; every PDU type that is sent must override Write.
            throw new InvalidOperationException();
        }

        /// <summary>
        /// Проверяет корректность данных PDU
        /// </summary>
        protected virtual void Validate()
        {
        }

        /// <summary>
        /// Исключение, возникающее когда полученный PDU не распознан
        /// </summary>
        public class UnknownPduException : Exception
        {
            /// <summary>
            /// Создает экземпляр <see cref="UnknownPduException"/>
            /// </summary>
            /// <param name="typeCode">Код типа PDU</param>
            public UnknownPduException(byte typeCode)
                : base(String.Format("Unknown PDU (type code: {0}).", typeCode))
            { }
        }

        /// <summary>
        /// Исключение, возникающее когда полученный PDU неожиданного типа
        /// </summary>
        public class UnexpectedPduException : Exception
        {
            /// <summary>
            /// Создает экземпляр <see cref="UnexpectedPduException"/>
            /// </summary>
            /// <param name="pduType">Тип PDU</param>
            public UnexpectedPduException(DimsePduType pduType)
                : base(String.Format("Unexpected PDU (type: {0}).", pduType))
            { }
        }

        /// <summary>
        /// Исключение, возникающее когда полученные данные типов PDU содержат ошибочные данные
        /// </summary>
        public class InvalidDataException : Exception
        {
            /// <summary>
            /// Создает экземпляр <see cref="InvalidDataException"/>
            /// </summary>
            /// <param name="message">Собщение</param>
            public InvalidDataException(string message)
                : base(message)
            { }

            /// <summary>
            /// Создает экземпляр <see cref="InvalidDataException"/>
            /// </summary>
            /// <param name="pduType">Тип PDU</param>
            /// <param name="ex">Вызванное исключение</param>
            public InvalidDataException(DimsePduType pduType, Exception ex)
                : base(String.Format("Invalid data while reading sub-item of PDU '{0}'.", pduType), ex)
            { }

            /// <summary>
            /// Создает экземпляр <see cref="InvalidDataException"/>
            /// </summary>
            /// <param name="pduType">Тип PDU</param>
            public InvalidDataException(DimsePduType pduType)
                : base(String.Format("Invalid data for PDU '{0}'.", pduType))
            { }

            /// <summary>
            /// Создает экземпляр <see cref="InvalidDataException"/>
            /// </summary>
            /// <param name="pduType">Тип PDU</param>
            /// <param name="message">Собщение</param>
            public InvalidDataException(DimsePduType pduType, string message)
                : base(String.Format("Invalid data for PDU '{0}'. {1}", pduType, message))
            { }
        }

        /// <summary>
        /// Возвращает значение длины из сетевого потока
        /// </summary>
        /// <param name="stream">Поток при помощи которого доступен сеть</param>
        /// <returns>Cодержимое этого поле</returns>
        public static int ReadLen2(Stream stream)
        {
            byte[] buffer = new byte[2];
            // One Read call must return all bytes. ProxyStream.Read loops until the count is
            // reached, but other streams may return fewer bytes and fail here.
            if (stream.Read(buffer, 0, 2) != 2)
                throw new Exception().SetEventUID("8767d700-e6f5-4e7a-b359-8d37a4e2f2ed");
            // Big-endian (network order): bytes 0x01 0x02 give 258.
            return BitConverterEx.ToUInt16(buffer, 0, false);
        }

        /// <summary>
        /// Возвращает значение длины из сетевого потока
        /// </summary>
        /// <param name="stream">Поток при помощи которого доступен сеть</param>
        /// <returns>Cодержимое этого поле</returns>
        public static int ReadLen4(Stream stream)
        {
            byte[] buffer = new byte[4];
            if (stream.Read(buffer, 0, 4) != 4)
                throw new Exception().SetEventUID("7e39435a-fff6-40fb-9065-986b93fa8b7c");

            // Values above int.MaxValue wrap to negative numbers after the cast.
            return (int)BitConverterEx.ToUInt32(buffer, 0, false);
        }

        /// <summary>
        /// Записывает значение поля 'длина' в сетевой поток в 2-х байтном представлении с сетевым порядком следования байт
        /// </summary>
        /// <param name="stream">Поток при помощи которого доступен сеть</param>
        /// <param name="len">Значение для записи в поток</param>
        public static void WriteLen2(Stream stream, int len)
        {
            // The cast keeps only the low 16 bits: 70000 is written as 4464.
            byte[] buffer = BitConverterEx.GetBytes((ushort)len, false);
            stream.Write(buffer, 0, 2);
        }

        /// <summary>
        /// Записывает значение поля 'длина' в сетевой поток в 4-х байтном представлении с сетевым порядком следования байт
        /// </summary>
        /// <param name="stream">Поток при помощи которого доступен сеть</param>
        /// <param name="len">Значение для записи в поток</param>
        public static void WriteLen4(Stream stream, int len)
        {
            byte[] buffer = BitConverterEx.GetBytes((uint)len, false);
            stream.Write(buffer, 0, 4);
        }

        /// <summary>
        /// Записывает заголовок поля для PDU
        /// </summary>
        /// <param name="stream">Поток при помощи которого доступен сеть</param>
        /// <param name="type">Тип поля</param>
        /// <param name="len">Длина искомого поля в PDU</param>
        /// <exception cref="ArgumentException">'len' - отрицательное число</exception>
        public static void WriteHead(Stream stream, DimsePduType type, int len)
        {
            // Negative lengths are rejected because the uint cast would turn them into huge
            // values.
            if (len < 0)
                throw new ArgumentException("Negative pdu lenght.", "len");

            // The PDU header is the type byte, a reserved zero byte, then a 4-byte big-endian
            // length, 6 bytes in all.
            stream.WriteByte((byte)type);
            stream.WriteByte(0);
            WriteLen4(stream, len);
        }

        /// <summary>
        /// Cчитывает PDU из сетевого потока
        /// </summary>
        /// <param name="stream">Поток при помощи которого доступен сеть</param>
        /// <returns>Если сетевой поток пуст, то возвращается null, иначе PDU</returns>
        /// <exception cref="UnknownPduException">Полученный PDU не распознан</exception>
        [DebuggerNonUserCode]
        public static DimsePdu ReadPdu(Stream stream)
        {
            // -1 is not positive, so ToProxyStream uses the default 30-second timeouts.
            return ReadPdu(stream, -1);
        }

        /// <summary>
        /// Cчитывает PDU из сетевого потока, позволяет указать максимальное время ожидания PDU в потоке
        /// </summary>
        /// <param name="stream">Поток при помощи которого доступен сеть</param>
        /// <param name="waitMilliseconds">Максимальное время ожидания PDU в потоке</param>
        /// <returns>Если сетевой поток пуст, то возвращается null, иначе PDU</returns>
        /// <exception cref="UnknownPduException">Полученный PDU не распознан</exception>
        [DebuggerNonUserCode]
        public static DimsePdu ReadPdu(Stream stream, int waitMilliseconds)
        {
            // The timeouts are applied to the wrapped stream, and an existing ProxyStream keeps
            // the new values after this call.
            var ps = ProxyStream.ToProxyStream(stream, waitMilliseconds, waitMilliseconds);
            // A wait of 0 polls: null comes back at once if no byte is buffered. Otherwise
            // ReadByte throws at end of stream instead of returning -1.
            int typeCode = waitMilliseconds == 0 ? ps.TryReadByte() : ps.ReadByte();
            if (typeCode == -1) 
                return null;
            // Skips the reserved byte that follows the type code.
            ps.ReadByte();

            switch ((byte)typeCode)
            {
                case 0x01: return new AssociateRQPdu(ps);
                case 0x02: return new AssociateACPdu(ps);
                case 0x03: return new AssociateRJPdu(ps);
                // P-DATA is rejected here; data PDUs must not reach this reader.
                case 0x04: throw new UnexpectedPduException(DimsePduType.Data);
                case 0x05: return new ReleaseRQPdu(ps);
                case 0x06: return new ReleaseRPPdu(ps);
                case 0x07: return new AbortPdu(ps);
                case 0xFF: return new UnknownType255Pdu(ps);
                default: throw new UnknownPduException((byte)typeCode);
            }
        }

        /// <summary>
        /// DIMSE PDU types.
        /// </summary>
        public enum DimsePduType : byte
        {
            /// <summary>
            /// Associate RQ PDU
            /// </summary>
            AssociateRQ = 0x01,
            /// <summary>
            /// Associate AC PDU
            /// </summary>
            AssociateAC = 0x02,
            /// <summary>
            /// Associate RJ PDU
            /// </summary>
            AssociateRJ = 0x03,
            /// <summary>
            /// P-DATA PDU
            /// </summary>
            Data = 0x04,
            /// <summary>
            /// A-RELEASE-RQ PDU
            /// </summary>
            ReleaseRQ = 0x05,
            /// <summary>
            /// A-RELEASE-RP PDU
            /// </summary>
            ReleaseRP = 0x06,
            /// <summary>
            /// A-ABORT PDU
            /// </summary>
            Abort = 0x07,
            /// <summary>
            /// Invalid value
            /// </summary>
            /// <remarks>
            /// This value is prohibited in Part 8. Can only occur on the left
            /// side of assigment operator.
            /// </remarks>
            UnknownType255Pdu = 0xFF,
        }

        /// <summary>
        /// Исключение, возникающее от класса <see cref="DimsePdu.ProxyStream"/>
        /// </summary>
        public class DimseProxyStreamException : IOException
        {
            /// <summary>
            /// Создает экземпляр <see cref="DimseProxyStreamException"/>
            /// </summary>
            /// <param name="message">Сообщение об ошибке</param>
            public DimseProxyStreamException(string message)
                : base(message)
            { }

            /// <summary>
            /// Создает экземпляр <see cref="DimseProxyStreamException"/>
            /// </summary>
            /// <param name="message">Сообщение об ошибке</param>
            /// <param name="ex">Вызвавшее исключение</param>
            public DimseProxyStreamException(string message, Exception ex)
                : base(message, ex)
            { }
        }

        /// <summary>
        /// Обертка над сетевым потоком, подсчитывающая прочитанные и записанные байты
        /// </summary>
        public class ProxyStream : Stream
        {
            NetworkStream _stream;
            long _bytesReaded;
            long _bytesWrited;

            /// <summary>
            /// Таймаут на операцию чтения, в миллисекундах, по умолчанию
            /// </summary>
            public const int DefaultReadTimeOut = 30 * 1000;

            /// <summary>
            /// Создает экземпляр класса
            /// </summary>
            /// <param name="stream">Поток</param>
            /// <param name="readTimeOut">Таймаут на операцию чтения, в миллисекундах</param>
            /// <param name="writeTimeOut">Таймаут на операцию записи, в миллисекундах</param>
            protected ProxyStream(NetworkStream stream, int readTimeOut, int writeTimeOut)
            {
                if (stream == null)
                    throw new NullReferenceException();

                _stream = stream;
                ReadTimeout = readTimeOut;
                WriteTimeout = writeTimeOut;
            }

            /// <summary>
            /// Создает экземпляр класса со стандартными таймаутами
            /// </summary>
            /// <param name="stream">Поток</param>
            protected ProxyStream(NetworkStream stream)
                : this(stream, 30000, 30000)
            {
            }

            public Stream BaseStream { get { return _stream; } }

            public long BytesReaded { get { return _bytesReaded; } }
            public long BytesWrited { get { return _bytesWrited; } }

            public override int ReadTimeout
            {
                get { return _stream.ReadTimeout; }
                set { _stream.ReadTimeout = value; }
            }

            public override int WriteTimeout
            {
                get { return _stream.WriteTimeout; }
                set { _stream.WriteTimeout = value; }
            }

            public override bool CanRead
            {
                get { return _stream.CanRead; }
            }

            public override bool CanSeek
            {
                get { return _stream.CanSeek; }
            }

            public override bool CanWrite
            {
                get { return _stream.CanWrite; }
            }

            public override void Flush()
            {
                _stream.Flush();
            }

            public override long Length
            {
                get { return _stream.Length; }
            }

            public override long Position
            {
                get { return _stream.Position; }
                set { _stream.Position = value; }
            }

            [DebuggerNonUserCode]
            public bool DataAvailable()
            { 
                return _stream.DataAvailable; 
            }

            /// <summary>
            /// These statistics are static and shared by every stream, and are updated without
            /// synchronization.
            /// </summary>
            public static Stopwatch ReadByteWatch = new Stopwatch();
            public static int ReadByteCount = 0;
            public static long MaxReadByteTime = 0;

            [DebuggerNonUserCode]
            public override int ReadByte()
            {
                long time = ReadByteWatch.ElapsedMilliseconds;
                ReadByteWatch.Start();
                int val = _stream.ReadByte();
                ReadByteCount++;
                ReadByteWatch.Stop();
                long difference = ReadByteWatch.ElapsedMilliseconds - time;
                if (difference > MaxReadByteTime)
                    MaxReadByteTime = difference;

                // End of stream is turned into an exception, so callers never see -1 from
                // ReadByte.
                if (val == -1)
                    throw new DimseProxyStreamException("Не удалось прочитать из транспортного потока");

                _bytesReaded++;
                return val;
            }

            public class ProxyStreamException : Exception
            {
                public ProxyStreamException(string message)
                    : base(message)
                { }
            }

            [DebuggerNonUserCode]
            public int TryReadByte()
            {
                // Returns -1 without blocking when nothing is buffered; otherwise the read blocks
                // as usual.
                if (!_stream.DataAvailable)
                    return -1;

                return ReadByte();
            }

            public override int Read(byte[] buffer, int offset, int count)
            {
                int readBytes = 0;
                try
                {
                    int timeOut = _stream.ReadTimeout;
                    // A negative timeout (infinite) is replaced by 30000 for the retry budget.
                    if (timeOut < 0)
                        timeOut = DefaultReadTimeOut;
                    int tout = timeOut;

                    while (count > readBytes)
                    {
                        // A timed-out socket read throws and ends the loop; the finally block
                        // still counts the bytes already read.
                        int len = _stream.Read(buffer, offset + readBytes, count - readBytes);
                        // The budget counts idle rounds of about 1 ms sleep. It is reset whenever
                        // data arrives, so a 30000 budget gives up after roughly 30 s with no
                        // bytes, and returns a short count.
                        if (len == 0 && tout == 0)
                            break;

                        if (len > 0)
                            tout = timeOut; 
                        readBytes += len;
                        if (count > readBytes)
                        {
                            System.Threading.Thread.Sleep(1);
                            tout--;
                        }
                    }
                }
                finally 
                {
                    // Counted in finally so that partial reads are included even when an exception
                    // ends the loop.
                    _bytesReaded += readBytes; 
                }

                return readBytes;
            }

            public override long Seek(long offset, SeekOrigin origin)
            {
                return _stream.Seek(offset, origin);
            }

            public override void SetLength(long value)
            {
                _stream.SetLength(value);
            }

            public override void WriteByte(byte b)
            {
                _stream.WriteByte(b);
                _bytesWrited++;
            }

            public override void Write(byte[] buffer, int offset, int count)
            {
                _stream.Write(buffer, offset, count);
                _bytesWrited += count;
            }

            /// <summary>
            /// Перетведит поток в <see cref="ProxyStream"/>
            /// </summary>
            /// <param name="stream">Поток</param>
            /// <param name="readTimeOut">Таймаут на операцию чтения, в миллисекундах</param>
            /// <param name="writeTimeOut">Таймаут на операцию записи, в миллисекундах</param>
            /// <returns>Поток типа <see cref="ProxyStream"/></returns>
            public static ProxyStream ToProxyStream(Stream stream, int readTimeOut, int writeTimeOut)
            {
                ProxyStream res = null;
                // Any stream that is not a ProxyStream must be a NetworkStream, or the cast
                // throws.
                if (stream is ProxyStream)
                    res = stream as ProxyStream;
                else
                    res = new ProxyStream((NetworkStream)stream);
                // A zero or negative timeout becomes 30000 ms; the write timeout falls back to the
                // read default as well.
                res.ReadTimeout = (readTimeOut > 0) ? readTimeOut : DefaultReadTimeOut;
                res.WriteTimeout = (writeTimeOut > 0) ? writeTimeOut : DefaultReadTimeOut;
                return res;
            }

            /// <summary>
            /// Перетведит поток в <see cref="ProxyStream"/>, со стандартными таймаутами
            /// </summary>
            /// <param name="stream">Поток</param>
            /// <returns>Поток типа <see cref="ProxyStream"/></returns>
            public static ProxyStream ToProxyStream(Stream stream)
            {
                return ToProxyStream(stream, -1, -1);
            }
        }
    }
}
