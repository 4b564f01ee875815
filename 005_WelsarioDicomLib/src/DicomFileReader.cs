/*
 * Reads a DICOM file from a seekable stream in two stages. First, ReadMetaInfo consumes the
 * preamble and signature, or rewinds when there are none. It then decodes group 0002 with
 * short-lived readers and passes the resulting transfer syntax to the long-lived _reader.
 * ReadDataSet runs that stage itself before _reader decodes the rest of the stream, so it expects
 * the stream to be at the start of the file.
 */
using System;
using System.IO;
using System.Text;
using Welsario.Framework;

namespace Welsario.Dicom.Lib
{
    /// <summary>
    /// A class for reading DICOM files.
    /// </summary>
    public class DicomFileReader : IDisposable
    {
        private byte[] _preamble;
        private DicomDataSet _metaInfo;
        private bool _hasSignature;
        protected DicomReader _reader;
        private Stream _stream;
        private bool _checkDataContent = true;

        public const int PreambuleLen = 128;

        public const string Signature = "DICM";

        /// <summary>
        /// Creates a new DicomFileReader object with specified read options.
        /// </summary>
        /// <param name="stream">A source stream</param>
        /// <param name="options">Read options</param>
        public DicomFileReader(Stream stream, DicomReader.ReadOptionsEnum options, IMemoryPool pixelMemoryPool)
        {
            if(pixelMemoryPool == null)
                pixelMemoryPool = new HeapMemoryPool();

            _hasSignature = true;
            _preamble = null;
            _metaInfo = null;
            _stream = stream;
            // Explicit little endian is only a starting value; ReadMetaInfo replaces it with the
            // file's own transfer syntax.
            _reader = new DicomReader(_stream, DicomLib.TransferSyntax.ExplicitLittle, options, pixelMemoryPool);
            _reader.CheckDataContent = _checkDataContent;
        }

        public DicomFileReader(Stream stream, IMemoryPool pixelMemoryPool)
            : this(stream, DicomReader.ReadOptionsEnum.None, pixelMemoryPool)
        {
        }


        public DicomFileReader(Stream stream)
            : this(stream, new HeapMemoryPool())
        {
        }

        public DicomReader BaseReader
        {
            get
            {
                if (_reader == null)
                    throw new InvalidOperationException("You can't call this property here because reader is not constructed yet.");
                return _reader;
            }
        }

        public Stream BaseStream
        {
            get { return _stream; }
        }

        public byte[] Preamble
        {
            get { return _preamble; }
        }

        public bool CheckDataContent
        {
            get { return _checkDataContent; }
            // Changes only this field, because _reader received its copy of the flag in the
            // constructor.
            set { _checkDataContent = value; }
        }

        void ReadPreamble()
        {
            //Read the preamble: 128 bytes
            using (MemoryStream memory = new MemoryStream(PreambuleLen))
            {
                byte[] preamble = new byte[PreambuleLen];
                
                // A stream shorter than 128 bytes cannot hold a preamble, so reading fails at
                // once.
                if (_stream.Read(preamble, 0, PreambuleLen) < PreambuleLen)
                    throw new EndOfStreamException("End of stream while reading DICOM file preambule.");

                // Keeps the leading non-zero bytes. A preamble that starts with 'AB' followed by a
                // zero yields a 2-byte array, and one whose first byte is zero leaves _preamble
                // null.
                int value = preamble[0];
                for (int i = 1; i < PreambuleLen && value != 0; i++)
                {
                    memory.WriteByte((byte)value);
                    value = preamble[i];
                }

                if (memory.Position > 0)
                    _preamble = memory.ToArray();
            }

            //Read the Signature label: 4 bytes
            byte[] sig = new byte[4];
            _stream.Read(sig, 0, 4);

            // Any four bytes other than the ASCII text DICM mark the file as headerless and
            // discard the preamble just read.
            if (Encoding.ASCII.GetString(sig).CompareTo(Signature) != 0)
            {
                _hasSignature = false;
                _preamble = null;
            }

            if (!_hasSignature)
            {
                // Headerless input is accepted only if its first 128 bytes, read as ASCII, contain
                // the UID prefix text below; otherwise InvalidFile is thrown.
                _stream.Seek(0, SeekOrigin.Begin);
                byte[] test = new byte[PreambuleLen];
                _stream.Read(test, 0, PreambuleLen);

                //The file is not a DICOM file.
                if (System.Text.Encoding.ASCII.GetString(test).IndexOf("1.2.840.10008.") == -1) 
                    throw new DicomException(DicomExceptionType.InvalidFile).SetEventUID("e7923b66-8a4c-44a9-96e3-ed08707a43a2");

                // Rewinding makes the following reads start at the very first byte, since no
                // preamble comes before the elements.
                _stream.Seek(0, SeekOrigin.Begin);
            }
        }

        public bool HasSignature
        {
            get { return _hasSignature; }
        }

        public DicomDataSet MetaInfo
        {
            get { return _metaInfo; }
        }

        public FileMetaInformationModule MetaInfoModule
        {
            get { return _metaInfo == null ? null : new FileMetaInformationModule(MetaInfo); }
        }

        /// <summary>
        /// Reads the file meta information.
        /// Preamble and signature are not validated.
        /// </summary>
        /// <returns>The transfer syntax that will be used to decode dataset</returns>
        public string ReadMetaInfo()
        {
            ReadPreamble();

            // Records the position just after the signature, or 0 for a headerless file, so the
            // second attempt restarts from the same place.
            long pos = _stream.Position;

            DicomDataSet  metaInfo;

            // Explicit little endian is tried first. Only a DicomException triggers the implicit
            // retry; other exceptions propagate.
            try
            {
                //Try reading the meta info in explicit little endian transfer syntax
                using (DicomReader reader = new DicomReader(_stream, DicomLib.TransferSyntax.ExplicitLittle))
                    metaInfo = reader.ReadGroup(0x0002);
            }
            catch (DicomException)
            {
                _stream.Seek(pos, SeekOrigin.Begin);
                
                //Try with Implicit little endian encoding
                using (DicomReader reader = new DicomReader(_stream, DicomLib.TransferSyntax.ImplicitLittle))
                    metaInfo = reader.ReadGroup(0x0002);
            }

            _metaInfo = metaInfo;
            // A missing TransferSyntaxUid gives null, which becomes both the reader's transfer
            // syntax and the return value.
            _reader.TransferSyntax = _metaInfo.GetData((uint) DicomTags.TransferSyntaxUid) as string;
    
            return _reader.TransferSyntax;
        }

        public DicomDataSet ReadDataSet()
        {
            string transferSyntax = ReadMetaInfo();

            _reader.TransferSyntax = transferSyntax;

            string mediaType = _metaInfo.GetData((uint)DicomTags.MediaStorageSopClassUid) as string;
            // The media storage class compared here is refused with DicomDirNotAllowed unless this
            // object's type is DicomDirReader or derives from it.
            if (mediaType != null && mediaType == "1.2.840.10008.1.3.10"
                && !typeof(DicomDirReader).IsAssignableFrom(GetType()))
                throw new DicomException(DicomExceptionType.DicomDirNotAllowed, "DICOMDIR files must be readed with DicomDirReader");
             
            // _reader continues from where the meta group ended, using the transfer syntax set
            // above.
            return _reader.ReadDataSet();
        }

        public void Close()
        {
            ((IDisposable)this).Dispose();
        }

        void IDisposable.Dispose()
        {
            // Closes only the reader; this method does not touch the stream directly.
            if(_reader != null)
                _reader.Close();
        }
    }
}
