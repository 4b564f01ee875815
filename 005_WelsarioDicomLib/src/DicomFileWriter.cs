/*
 * Writes a DICOM file to a stream in a fixed order: a 128-byte preamble, four signature bytes, and
 * the file meta information group encoded in explicit little endian with its group length. The
 * data set or raw bytes then follow through the wrapped DicomWriter. Each Write overload runs all
 * these steps, so every call produces one complete file at the stream's current position. The SOP
 * class and instance UIDs come from the data set or the caller, the transfer syntax from the
 * writer, and the implementation UID and name from settable properties.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Welsario.Dicom.Lib
{
    /// <summary>
    /// Логический писатель данных в dicom-файл
    /// </summary>
    public class DicomFileWriter : IDisposable
    {
        public const int PreambleLen = 128;

        /// <summary>
        /// Used by every step: the transfer syntax recorded in the meta group is taken from it, and
        /// the preamble, signature and raw bytes go to its BaseStream.
        /// </summary>
        DicomWriter _writer;

        byte[] _preamble = null;
        public readonly byte[] Signature = new byte[] { 0x44, 0x49, 0x43, 0x4D };
        /// <summary>
        /// Written into the meta group as Implementation Class UID and Implementation Version Name;
        /// both can be changed through properties before Write.
        /// </summary>
        string _implementorClassUID = "1.2.643.18619941.3";
        string _implementorName = "ALDADICOM 03.01";

        /// <summary>
        /// Инициализирует, явно задавая ID synatax-передачи
        /// </summary>
        public DicomFileWriter(Stream stream, string transferSyntax)
        {
            // The transfer syntax given here applies to the data set and is recorded in the meta
            // group; the meta group itself is always explicit little endian.
            _writer = new DicomWriter(stream, transferSyntax);
        }

        /// <summary>
        /// Инициализация с помощью потока, кодировка - явная litte-endian
        /// </summary>
        public DicomFileWriter(Stream stream)
            : this(stream, DicomLib.TransferSyntaxUID.iExplicitLittleEndianUnencoded)
        { }

        #region Properties
        /// <summary>
        /// Базовый Writer
        /// </summary>
        public DicomWriter BaseWriter
        {
            get { return _writer; }
            // Replacing the writer changes both the target stream and the syntax recorded in later
            // meta groups.
            set { _writer = value; }
        }

        /// <summary>
        /// Немой заголовек dicom-файла
        /// </summary>
        public byte[] Preamble
        {
            get { return _preamble; }
            set { _preamble = value; }
        }

        /// <summary>
        /// Класс реализации
        /// </summary>
        public string ImplementorClassUID
        {
            get { return _implementorClassUID; }
            set { _implementorClassUID = value; }
        }

        /// <summary>
        /// Имя реализации
        /// </summary>
        public string ImplementorName
        {
            get { return _implementorName; }
            set { _implementorName = value; }
        }
        #endregion

        /// <summary>
        /// A null or short preamble is padded with zeros to 128 bytes, so a null one gives 128 zero
        /// bytes; an array of 128 bytes or more is written in full.
        /// </summary>
        private void WritePreamble()
        {
            byte[] p;
            if (_preamble == null || _preamble.Length < PreambleLen)
            {
                p = new byte[PreambleLen];
                if (_preamble != null)
                {
                    _preamble.CopyTo(p, 0);
                }
            }
            else
            {
                p = _preamble;
            }
            _writer.BaseStream.Write(p, 0, p.Length);
        }

        private void WriteSignature()
        {
            _writer.BaseStream.Write(Signature, 0, Signature.Length);
        }

        /// <summary>
        /// The elements go into a data set sorted by tag, so they are written in tag order whatever
        /// the order of the Add calls.
        /// </summary>
        private DicomDataSet CreateFileMetaInfo(string sopClassUID, string sopInstanceUID)
        {
            DicomDataSet ds = new DicomDataSet();
            ds.Add(
                new DicomElement(
                    DicomLib.FileMetaInformationVersion,
                    DicomLib.VR.OB,
                    new byte[] { 0, 1 })
                { });
            ds.Add(
                new DicomElement(
                    DicomLib.MediaStorageSOPClassUID,
                    DicomLib.VR.UI,
                    sopClassUID)
                { });
            ds.Add(
                new DicomElement(
                    DicomLib.MediaStorageSOPInstanceUID,
                    DicomLib.VR.UI,
                    sopInstanceUID)
                { });
            ds.Add(
                new DicomElement(
                    DicomLib.TransferSyntaxUIDTagName,
                    DicomLib.VR.UI,
                    _writer.TransferSyntax)
                { });
            ds.Add(
                new DicomElement(
                    DicomLib.ImplementationClassUID,
                    DicomLib.VR.UI,
                    _implementorClassUID)
                { });
            ds.Add(
                new DicomElement(
                    (uint)DicomTags.ImplementationVersionName,
                    DicomLib.VR.SH,
                    _implementorName)
                { });
            return ds;
        }

        /// <summary>
        /// Writes a zero group length first, encodes the meta elements after it and measures them.
        /// It then seeks back and rewrites the group length with that count. The UL element is the
        /// same size both times, so the rewrite overwrites only itself. If the elements take 180
        /// bytes, the length is 180, not counting the group length element.
        /// </summary>
        private void WriteMetaInfo(string sopClassUID, string sopInstanceUID)
        {
            DicomDataSet ds = CreateFileMetaInfo(sopClassUID, sopInstanceUID);

            using (MemoryStream inmem = new MemoryStream())
            using (DicomWriter inwriter = new DicomWriter(inmem))
            {
                // Meta information is always explicit little endian, whatever the main writer's
                // syntax.
                inwriter.TransferSyntax = DicomLib.TransferSyntaxUID.iExplicitLittleEndianUnencoded;
                inwriter.Write(
                    new DicomElement(
                        DicomLib.FileMetaInformationGroupLength,
                        DicomLib.VR.UL,
                        0u)
                    { });
                long start = inmem.Position;
                inwriter.Write(ds);
                long finish = inmem.Position;
                long length = finish - start;
                inmem.Position = 0;
                inwriter.Write(
                    new DicomElement(
                        DicomLib.FileMetaInformationGroupLength,
                        DicomLib.VR.UL,
                        (uint)length)
                    { });

                // The finished buffer is copied to the target stream in one piece.
                inmem.WriteTo(_writer.BaseStream);
            }
        }

        private void WriteMetaInfo(DicomDataSet dataset)
        {
            // A UID whose element is missing from the data set is passed on as null.
            WriteMetaInfo(
                (string)dataset.GetData((uint)DicomTags.SopClassUID),
                (string)dataset.GetData((uint)DicomLib.Tags.SOPInstanceUID));
        }

        /// <summary>
        /// Записывает набор данных, заголовок dicom-файла и meta-данные в конец потока.
        /// </summary>
        public void Write(DicomDataSet dataset)
        {
            WritePreamble();
            WriteSignature();
            WriteMetaInfo(dataset);
            _writer.Write(dataset);
        }

        public void Write(DicomDataSet dataset, string sopClassUID, string sopInstanceUID)
        {
            WritePreamble();
            WriteSignature();
            WriteMetaInfo(sopClassUID, sopInstanceUID);
            _writer.Write(dataset);
        }

        /// <summary>
        /// Writes the header and meta group, then copies exactly dataLen bytes from dataStream as
        /// already encoded data. A stream that ends early throws after part of the data has been
        /// written.
        /// </summary>
        public void Write(Stream dataStream, int dataLen, string sopClassUID, string sopInstanceUID)
        {
            WritePreamble();
            WriteSignature();
            WriteMetaInfo(sopClassUID, sopInstanceUID);

            byte[] buf = new byte[128 * 1024];
            // Each read is limited to the bytes still left, so no more than dataLen is written.
            while (dataLen > 0)
            {
                int count = dataStream.Read(buf, 0, Math.Min(buf.Length, dataLen));
                if (count == 0)
                {
                    throw new Exception("DicomFileWriter::Write(...) fail. No data in input stream.");
                }
                _writer.BaseStream.Write(buf, 0, count);
                dataLen -= count;
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Освобождает ресурсы и закрывает поток
        /// </summary>
        private void Close()
        {
            ((IDisposable)this).Dispose();
        }
        /// <summary>
        /// Closes the wrapped writer; the private Close calls this as well.
        /// </summary>
        void IDisposable.Dispose()
        {
            if (_writer != null)
                _writer.Close();
        }
        #endregion
    }
}
