/*
 * Fills a caller's ImageBuffer with pixel data from one of several storage layouts. Each static
 * factory fixes one StoreType together with the state that type needs, and Restore then picks the
 * matching reader from storeType; BinaryBoxByXml has no factory and makes Restore throw. A custom
 * store opens its file stream when it is created and keeps it until Dispose, while a binary box
 * built from a file name opens a new stream on every restore. CopyStreams does the exact-length
 * copies for these readers, and DecodeJpeg16 decodes signed 16-bit JPEG data that may carry a
 * trailing shift/offset block.
 */
namespace Welsario.Imaging.Store
{
	using System;
	using System.IO;
	using System.Xml;
    using System.Text;

	using Microsoft.Win32;

	using Welsario.Framework;
	using Welsario.IPP6;
    using Welsario.Codecs.Imaging;

	#region enums

	public class ImageBufferStore : IImageBufferStore, IDisposable
	{
		/// <summary>
		/// Opens streams by file name, both for the custom store at creation and for the file-based
		/// binary box on each restore.
		/// </summary>
		private readonly IReadonlyStreamFactory readStreamFactory;

		public enum StoreType
		{
			BinaryBoxByGuid,
			MvxBoxByImageGuid,
			BinaryBoxByXml,
			CustomStore
		}

		public enum DataStoreType
		{
			RAW,
			GZIP
		}

		#endregion

		#region fields

		private MvxReader  mvxReader = null;
		private BinaryBox  binaryBox = null;

		#region file

		private Stream	    fileStream = null;
		private string      fileName;

		#endregion

		private string storeXMLInfo = "";

		private StoreType      storeType;
		private DataStoreType  dataStoreType;

		private Guid		   guid;

		/// <summary>
		/// The root element's Offset, Compression and PLUKSIGNEDJPEG attributes drive
		/// RestoreCustomStore; only CreateCustomBufferStore sets this field.
		/// </summary>
		private XmlDocument customStoreElement;

		#endregion

		#region Properties

		public string FileName
		{
			get { return fileName; }
		}

		public Guid Guid
		{
			get { return guid; }
		}

		public MvxReader MvxReader
		{
			get { return mvxReader; }
		}

		public StoreType Type
		{
			get { return storeType; }
		}

		public string StoreXMLInfo
		{
			get { return storeXMLInfo; }
            set { storeXMLInfo = value; }
		}

		#endregion

		#region constructors

        public ImageBufferStore(IReadonlyStreamFactory readStreamFactory)
        {
            this.readStreamFactory = readStreamFactory;
        }

		/// <summary>
		/// The XML is parsed before the file is opened, so a malformed description throws before
		/// any stream exists; once opened, the stream stays open until Dispose.
		/// </summary>
		internal static IImageBufferStore CreateCustomBufferStore(IReadonlyStreamFactory readStreamFactory, string fileName, string xmlStoreDescription)
		{
			ImageBufferStore ibs = new ImageBufferStore(readStreamFactory);

            // Custom store
			ibs.customStoreElement = new XmlDocument();
			ibs.customStoreElement.LoadXml(xmlStoreDescription);

			ibs.fileName   = fileName;
			ibs.fileStream = readStreamFactory.CreateStream(fileName);
			
			ibs.storeType = StoreType.CustomStore;

			return ibs;
		}

		internal static IImageBufferStore CreateMvxBoxByGuid(IReadonlyStreamFactory readStreamFactory, MvxReader mvx_reader, Guid guid)
		{
			ImageBufferStore ibs = new ImageBufferStore(readStreamFactory);

			ibs.mvxReader       = mvx_reader;
			ibs.guid            = guid;
			ibs.storeType       = StoreType.MvxBoxByImageGuid;

			return ibs;
		}

		/// <summary>
		/// The box may be shared with other stores, which is why RestoreBinaryBoxByGuid locks on it
		/// for the whole read.
		/// </summary>
		internal static IImageBufferStore CreateBinaryBoxByGuid(IReadonlyStreamFactory readStreamFactory, BinaryBox box, Guid guid, DataStoreType dataStoreType)
		{
			ImageBufferStore ibs = new ImageBufferStore(readStreamFactory);
			
			ibs.dataStoreType = dataStoreType;
			ibs.guid          = guid;
			ibs.storeType     = StoreType.BinaryBoxByGuid;
			ibs.binaryBox     = box;
			
			return ibs;
		}

        /// <summary>
        /// With no BinaryBox instance set, Restore takes the file path, opening fileName again on
        /// each call; the data is always read as RAW.
        /// </summary>
        public static IImageBufferStore CreateBinaryBoxByGuid(IReadonlyStreamFactory readStreamFactory, string fileName, Guid guid)
        {
            ImageBufferStore ibs = new ImageBufferStore(readStreamFactory);

            ibs.dataStoreType = ImageBufferStore.DataStoreType.RAW;
            ibs.fileName = fileName;
            ibs.guid = guid;
            ibs.storeType = StoreType.BinaryBoxByGuid;

            return ibs;
        }

		#endregion

		#region methods

		public void Restore(ImageBuffer buffer)
		{
			switch (storeType)
			{
				case StoreType.BinaryBoxByGuid:
					RestoreBinaryBoxByGuid(buffer);
					break;
				case StoreType.MvxBoxByImageGuid:
					RestoreMvxBoxByGuid(buffer);
					break;
				case StoreType.CustomStore:
					RestoreCustomStore(buffer);
					break;
				default:
					throw new Exception("This StoreType not supported yet");
			}
		}

		private void RestoreCustomStore(ImageBuffer buffer)
		{
			// GetAttribute returns an empty string when Offset is absent, and long.Parse then
			// throws; an offset equal to the file length is still accepted.
			long offsetData = long.Parse(customStoreElement.DocumentElement.GetAttribute("Offset"));
			if (offsetData < 0 || offsetData > fileStream.Length)
				throw new InvalidDataException("Offset in store description is outside of the data file.");
			switch(customStoreElement.DocumentElement.GetAttribute("Compression"))
			{
				case "None":
                    fileStream.Seek(offsetData, System.IO.SeekOrigin.Begin);
                    using(MemBufferStream mstream = new MemBufferStream(buffer.MemBuffer))
					{
						// Copies exactly buffer.Length bytes, so a file with fewer bytes after the
						// offset ends in CopyStreams' IOException.
						CopyStreams(fileStream, mstream, buffer.Length);
					}
					break;
                case "Jpeg":
                case "JpegLS":
                    fileStream.Seek(offsetData, System.IO.SeekOrigin.Begin);

                    // Reads everything from the offset to the end of the file, so a 10000-byte
                    // file with offset 512 gives a 9488-byte array.
                    byte[] jpegBytes = new byte[fileStream.Length - offsetData];
                    fileStream.Read(jpegBytes, 0, jpegBytes.Length);

                    // The signed path needs both the flag "1" and an sY2 buffer; otherwise the
                    // plain JPEG decoder is used.
                    if (customStoreElement.DocumentElement.GetAttribute("PLUKSIGNEDJPEG") == "1" && buffer.Format == PixelFormat.sY2)
                    {
                        DecodeJpeg16(jpegBytes, buffer);
                        break;
                    }

                    using (var decoder = new JpegBaseDecoder())
                        decoder.Decode(jpegBytes, buffer);
					break;
				default:
					throw new Exception(string.Format("Compression type {0} not supported yet", customStoreElement.DocumentElement.GetAttribute("Compression")));
			}
		}

        /// <summary>
        /// When the data ends in "ADDONS" plus an Int16 block size, tags are read backwards from
        /// the end: SN takes no value, while SH and OF each take an Int16. For an SN, SH, OF block
        /// the size is 18, so reading starts at length-18 and stops at length-8.
        /// </summary>
        public static ImageBuffer DecodeJpeg16(byte[] buffer, ImageBuffer ibuffer)
        {
            if (ibuffer != null && ibuffer.Format != PixelFormat.sY2)
                throw new ArgumentException("Supplied buffer must be in sY2 format.");

            int length = buffer.Length;

            int sh = 0;
            int of = 0;

            // Do we have a JPEG+ added block?
            bool containsAddons = length >= 8 &&
                                  buffer[length - 8] == 'A' &&
                                  buffer[length - 7] == 'D' &&
                                  buffer[length - 6] == 'D' &&
                                  buffer[length - 5] == 'O' &&
                                  buffer[length - 4] == 'N' &&
                                  buffer[length - 3] == 'S';

            if (containsAddons)
            {
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer, false))
                {
                    using (System.IO.BinaryReader br = new System.IO.BinaryReader(ms, System.Text.Encoding.ASCII))
                    {
                        // After ReadInt16 the position is the full length, so subtracting
                        // addonsSize puts it at the first tag, and the size check keeps that
                        // position from going negative.
                        ms.Position = length - 2;

                        int addonsSize = br.ReadInt16();
                        if (addonsSize < 0 || addonsSize > ms.Position)
                            throw new System.IO.InvalidDataException("Invalid addon block size found when decoding Jpeg16 data.");
                        ms.Position -= addonsSize;

                        while (ms.Position < ms.Length - 8)
                        {
                            string tag = new String(br.ReadChars(2));

                            switch (tag)
                            {
                                case "SN": // Addonheader, do nothing
                                    continue;
                                case "SH":
                                    sh = br.ReadInt16();
                                    break;
                                case "OF":
                                    of = br.ReadInt16();
                                    break;
                                default:
                                    throw new System.IO.InvalidDataException("Invalid addon tag found when decoding Jpeg16 data.");
                            }
                        }
                    }
                }
            }

            JpegBaseDecoder jbd = new JpegBaseDecoder();
            ImageBaseInfo ibi = jbd.GetImageBaseInfo(buffer);

            // With no buffer supplied, one is allocated from the width and height in the JPEG
            // header.
            if (ibuffer == null)
                ibuffer = new ImageBuffer(ibi.Width, ibi.Height, new PixelFormat(2, ColorCoding.sY, true, false));
            // Turned off before decoding into the sY2 buffer.
            jbd.CheckSuppliedBufferFormat = false;

            ImageBuffer res = jbd.Decode(buffer, ibuffer);

            // The shift is applied before the offset, so with sh=4 and of=-2048 a raw 100 becomes
            // 1600 and then -448; a zero or negative shift and a non-negative offset are ignored.
            if (sh > 0 || of < 0)
            {
                var ipa = new Ipp16sArray(res.MemBuffer);
                if (sh > 0)
                    ipa.LShift(sh);
                if (of < 0)
                    ipa.Add(of);
            }

            return res;

        }

		private void RestoreMvxBoxByGuid(ImageBuffer buffer)
		{
			mvxReader.ReadImageBuffer(guid, buffer);
		}

		/// <summary>
		/// With a shared box, RAW lengths must lie between 1 and buffer.Length; the file path
		/// instead requires the stored length to equal buffer.Length exactly.
		/// </summary>
		private void RestoreBinaryBoxByGuid(ImageBuffer buffer)
		{
			if (binaryBox != null) // Ниже тоже самое, но без блокировки
			{
				lock (binaryBox)
				{
					// Determine the block length
					int length = (int)binaryBox.BeginBinary(guid);
					if(length == 0)
						throw new Exception("BinaryBox data corrupted");
					if(dataStoreType == DataStoreType.RAW && (length < 0 || length > buffer.Length))
						throw new Exception("BinaryBox data corrupted");

					// load and unpack the image
					if(dataStoreType == DataStoreType.GZIP)
						using(System.IO.Compression.GZipStream stream = new System.IO.Compression.GZipStream(binaryBox.Stream, System.IO.Compression.CompressionMode.Decompress, true))
							using(MemBufferStream mstream = new MemBufferStream(buffer.MemBuffer)) 
							CopyStreams(stream, mstream, buffer.Length);

					if(dataStoreType == DataStoreType.RAW)
						using(MemBufferStream mstream = new MemBufferStream(buffer.MemBuffer))
						CopyStreams(binaryBox.Stream, mstream, length);

					// Called inside the lock, so no other store can begin a block until this one
					// is closed.
					binaryBox.EndBinary();
				}
			}
			else
			{
				// Recreate mode on a newly opened stream, disposed after one restore, so nothing
				// is kept between calls.
				using (Stream stream = readStreamFactory.CreateStream(fileName))
				{
					using (BinaryBox box = new BinaryBox(BinaryBox.BinaryBoxMode.Recreate, stream))
					{
						int length = (int)box.BeginBinary(guid);

						if (length != buffer.Length)
							throw new Exception("Length in BinaryBox not equals with buffer.Length");

						// Чтение
						using (MemBufferStream mstream = new MemBufferStream(buffer.MemBuffer))
						CopyStreams(box.Stream, mstream, length);

						box.EndBinary();
					}
				}
			}
		}

		/// <summary>
		/// Returns as soon as exactly length bytes are written, and throws IOException if a read
		/// returns 0 bytes first. For length 100000 it reads 65536 bytes, then 34464 bytes; for
		/// length 0 it reads and writes nothing and returns.
		/// </summary>
		public static void CopyStreams(Stream source, Stream dest, int length)
		{
			// Буфер 64Кбайт
			byte[] BUFSIZE = new byte[1024 * 64]; 

			int nTotalBytes = 0;
			int nBytes = 0;

			do
			{
				nBytes = 0;
				// Never asks for more than the bytes still needed, so nothing past length is taken
				// from source.
				if (BUFSIZE.Length < length - nTotalBytes)
				{
					nBytes = source.Read(BUFSIZE, 0, BUFSIZE.Length);
				}
				else
				{
					nBytes = source.Read(BUFSIZE, 0, length - nTotalBytes);
				}
				dest.Write(BUFSIZE, 0, nBytes);
				nTotalBytes += nBytes;
				if (nTotalBytes == length)
				{
					// total length readed
					return;
				}
			} while (nBytes != 0);
			// stream is empty
			throw new IOException("CopyStreams exception");
		}

		/// <summary>
		/// Releases only the custom store's file stream; binaryBox and mvxReader are not disposed
		/// here.
		/// </summary>
		public void Dispose()
		{
			if (fileStream != null)
			{
				fileStream.Dispose();
				fileStream = null;
			}
		}

		#endregion
	}
}
