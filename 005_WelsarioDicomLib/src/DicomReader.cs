/*
 * Parses a DICOM byte stream into DicomDataSet trees. Elements are read one at a time as tag, VR,
 * length and value. Sequences, items and encapsulated pixel data are handled by recursing through
 * ReadDataSet, ReadSQ and ReadItem. One binary reader and one stream position are shared by every
 * method, so each peek must seek back before the next read. The text encoding is also shared: it
 * is reset for each top-level data set and changed by a Specific Character Set element. Pixel data
 * is loaded at once or kept as a stream offset for a later load, and a caller can stop reading at
 * a chosen tag and resume from the recorded cursor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Collections;
using Welsario.Framework.IO;
using Welsario.Framework;
using Welsario.Framework.TypeExtensions;

namespace Welsario.Dicom.Lib
{
	/*************************************************************************/
	/// <summary>
	/// Читатель DICOM-файлов.
	/// </summary>
	public class DicomReader : IDisposable
	{
		#region Internal
		/*---------------------------------------------------------------------*/
		private readonly IMemoryPool _pixelMemoryPool;

		/// <summary>
		/// Little- or big-endian reader chosen once in the constructor; every tag, length and
		/// binary value goes through it, and it shares the position of BaseStream.
		/// </summary>
		protected BinaryReaderEx _binaryReader;

		/// <summary>
		/// Fixed at construction from the transfer syntax argument; the TransferSyntax setter does
		/// not change it, so byte order for binary values in ConvertToObject always follows the
		/// constructor argument.
		/// </summary>
		protected bool _littleEndianCoding = true;
		/// <summary>
		/// Used by ToTextString for text VRs; ReadDataSet resets it for each top-level data set,
		/// and SetEncoding replaces it when a Specific Character Set element is read, so it applies
		/// to all later text, including nested items.
		/// </summary>
		protected Encoding _encoding = DefaultEncoding;

		// считывать только заигнорованные теги
		// (значения в свойстве игнорируемые),
		// а если не задано, то только ЗАДАННЫЕ теги,
		public uint[] TagList;
		/// <summary>
		/// When true, only tags listed in TagList are kept; when false, listed tags are dropped.
		/// Dropped elements still have their value read so the stream advances past them.
		/// </summary>
		public bool IncludeTagList;

		/// <summary>
		/// Called with each tag just after it is read. Returning Stop rewinds to the tag start,
		/// records the cursor and ends reading of the current data set.
		/// </summary>
		public Func<DicomReader, uint, OnDataTagResult> OnDataTagDelegate;

		/// <summary>
		/// When set, private elements are dropped, except under the transfer syntax UID tested in
		/// CanSkipIfPrivate.
		/// </summary>
		public bool SkipPrivateData;
		/// <summary>
		/// Stops reading before the pixel data tag of the top-level data set only; pixel data
		/// inside nested items is still read.
		/// </summary>
		public bool StopOnPixelData;

		/// <summary>
		/// When true, each element is passed to CheckDicomElement and dropped if it fails.
		/// </summary>
		private bool _checkDataContent = true;
		
		/// <summary>
		/// Получает управление для базового потока.
		/// </summary>
		/// <remarks>
		/// Читатель данных не минует буфера базового потока,
		/// поэтому его позиционирование не допускается, пока он активен.
		/// </remarks>
		public Stream BaseStream
		{
			get { return _binaryReader.BaseStream; }
		}

		/// <summary>
		/// A stream offset paired with the element found there; a null element means no position
		/// has been recorded.
		/// </summary>
		[Serializable]
		public struct StreamPos
		{
			public long Position;
			public DicomTaggedItem Elem;

			public StreamPos(long position, DicomTaggedItem elem)
			{
				Position = position;
				Elem = elem;
			}
		}

		/// <summary>
		/// Set by SetCursor when reading stops on a tag; GotoCursor uses it to return to that tag
		/// so reading can resume.
		/// </summary>
		private StreamPos cursor = new StreamPos(0, null);

		protected StreamPos Cursor
		{
			get { return cursor; }
		}

		/// <summary>
		/// Stores the current stream position, so callers first seek back to the tag start before
		/// calling it.
		/// </summary>
		protected void SetCursor(DicomTaggedItem item)
		{
			cursor = new StreamPos(BaseStream.Position, item);
		}

		/// <summary>
		/// Does nothing while no element is recorded, so a reset cursor never moves the stream to
		/// offset 0.
		/// </summary>
		protected void GotoCursor()
		{
			if (cursor.Elem != null)
				BaseStream.Position = cursor.Position;
		}

		protected void ResetCursor()
		{
			cursor = new StreamPos(0, null);
		}

		/// <summary>
		/// Кодировка текстовых строк по умолчанию.
		/// </summary>
		public static Encoding DefaultEncoding
		{
			// Returns code page 1251; ReadDataSet restores this for each top-level data set, and
			// ToCodeString always decodes with it regardless of any character set element.
			get { return Encoding.GetEncoding(1251); }
		}

		/// <summary>
		/// Defaults to BaseStream.CanSeek; when true, CreatePixelDataContainer records an offset
		/// and skips the pixel bytes instead of reading them.
		/// </summary>
		private bool _delayPixelDataAllocation;

		/// <summary>
		/// Holds the absolute offset and size of pixel bytes in a stream, so they can be read later
		/// by CopyTo, ReadPackedPixelData or ReadMemBuffer. Each of these locks the stream, seeks
		/// to the data, reads it and then restores the earlier position, or closes a stream that
		/// CheckPosition had to reopen.
		/// </summary>
		[Serializable]
		public class PixelDataPointer
		{
			private Stream _stream;

			private uint _dataPos;
			private uint _dataSize;

			/// <summary>
			/// A per-thread copy buffer held weakly, so CopyTo calls on the same thread reuse it
			/// until the garbage collector reclaims it.
			/// </summary>
			[ThreadStatic]
			private static WeakReference _copyToBuffer;

			[NonSerialized]
			private readonly IMemoryPool _memoryPool;

			public PixelDataPointer(Stream stream, uint dataPos, uint dataSize, IMemoryPool memoryPool)
			{
				_memoryPool = memoryPool;
				_stream = stream;
				_dataPos = dataPos;
				_dataSize = dataSize;
			}

			public uint DataPos
			{
				get { return _dataPos; }
			}

			public uint DataSize
			{
				get { return _dataSize; }
			}

			/// <summary>
			/// Copies the pixel bytes to another stream in segments and returns the total byte
			/// count. Reading at _dataPos while other readers may share the stream is why the
			/// position is saved, and the whole copy runs under a lock on the stream.
			/// </summary>
			internal int CopyTo(Stream stream)
			{
				lock (_stream)
				{
					var savePos = CheckPosition();
					_stream.Seek(_dataPos, SeekOrigin.Begin);
					try
					{
						uint count = _dataSize;
						// Segments are at most 262144 bytes; for example a 600000-byte block is
						// copied as 262144, 262144 and then 75712 bytes.
						uint segmentLength = Math.Min(262144u, count);
						// Reuses the cached buffer only if it is still alive and at least one
						// segment long; otherwise a new one is allocated and cached.
						byte[] buffer = (byte[])((_copyToBuffer == null) ? null : _copyToBuffer.Target);
						if (buffer == null || buffer.Length < segmentLength)
						{
							buffer = new byte[segmentLength];
							_copyToBuffer = new WeakReference(buffer, true);
						}

						// Full segments are copied while more than one segment remains; the final
						// partial segment is handled after the loop.
						while (count > segmentLength)
						{
							_stream.Read(buffer, 0, (int)segmentLength);
							stream.Write(buffer, 0, (int)segmentLength);
							count -= segmentLength;

						}

						if (count > 0)
						{
							_stream.Read(buffer, 0, (int)count);
							stream.Write(buffer, 0, (int)count);
						}

						// Returns the declared size, not a count of bytes actually read.
						return (int)_dataSize;
					}
					finally
					{
						// A null saved position means CheckPosition reopened the file, so that
						// private stream is closed instead of being repositioned.
						if (savePos == null)
							_stream.Close();
						else
							_stream.Seek(savePos.Value, SeekOrigin.Begin);
					}
				}
			}
			
			/// <summary>
			/// Reads the whole block into one array and wraps it with the given transfer syntax as
			/// packed (compressed) pixel data.
			/// </summary>
			internal DicomDataSet.PackedPixelData ReadPackedPixelData(string transferSyntax)
			{
				lock (_stream)
				{
					var savePos = CheckPosition();
					_stream.Seek(_dataPos, SeekOrigin.Begin);
					try
					{
						var buffer = new byte[_dataSize];
						_stream.Read(buffer, 0, (int)_dataSize);

						return new DicomDataSet.PackedPixelData(transferSyntax, buffer);
					}
					finally
					{
						if (savePos == null)
							_stream.Close();
						else
							_stream.Seek(savePos.Value, SeekOrigin.Begin);
					}
				}
			}

			/// <summary>
			/// Builds a MemBuffer from the block using the pool given at construction, with the
			/// same seek-and-restore pattern as CopyTo.
			/// </summary>
			internal MemBuffer ReadMemBuffer()
			{
				lock (	_stream )
				{
					var savePos = CheckPosition( );
					_stream.Seek( _dataPos, SeekOrigin.Begin );
					try
					{
						// Arguments follow the MemBuffer.FromStream signature used in
						// CreatePixelDataContainer, here with the memory pool added.
						return MemBuffer.FromStream( _stream, -1, (int)_dataSize, _memoryPool );
					}
					finally
					{
						if ( savePos == null )
							_stream.Close(  );
						else
							_stream.Seek( savePos.Value, SeekOrigin.Begin );
					}
				}
			}

			/// <summary>
			/// Returns the position to restore afterwards. If the stream was disposed and is a
			/// FileStream, the same file is reopened read-only, _stream is replaced and null is
			/// returned so that the caller closes it when done. Any other disposed stream rethrows.
			/// </summary>
			[DebuggerNonUserCode]
			private long? CheckPosition()
			{
				try
				{
					return _stream.Position;
				}
				catch (ObjectDisposedException)
				{
					if (_stream is FileStream)
					{
						var fs = (FileStream)_stream;
						_stream = new FileStream(fs.Name, FileMode.Open, FileAccess.Read);
					}
					else
						throw;
				}

				// Reached only after a reopen; callers treat null as the signal to close.
				return null;
			}
		}

		/// <summary>
		/// Set by the QueryDataStream option; it lets UI values hold several values and makes DA
		/// and TM values parse "A-B" ranges into arrays.
		/// </summary>
		private readonly bool _queryDataStream;

		/// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="stream">
		/// Поток входных данных - должен быть открыт для чтения.
		/// </param>
		/// <param name="transferSyntax">
		/// Синтаксис кодирования данных в потоке.
		/// Передача <i>null</i> активизирует автоопределение синтаксиса кодирования
		/// при вызове ReadDataSet(...).
		/// </param>
		/// <param name="options">
		/// Опции создания <see cref="DicomReader"/>: <see cref="ReadOptionsEnum.CloseInputStream"/> - 
		/// закрывать поток чтения (параметр _stream_) при уничтожении <see cref="DicomReader"/>,
		/// </param>
		public DicomReader(Stream stream, string transferSyntax, ReadOptionsEnum options, IMemoryPool pixelMemoryPool)
		{
			// Memory pool passed on to every PixelDataPointer for delayed loading.
			_pixelMemoryPool = pixelMemoryPool;

			// Only this one transfer syntax UID selects big-endian reading; null (auto-detect) and
			// every other syntax read little-endian.
			_littleEndianCoding = transferSyntax != "1.2.840.10008.1.2.2";
			bool closeInputStream = ((options & ReadOptionsEnum.CloseInputStream) != 0);
			// Both reader kinds receive the CloseInputStream flag, which decides whether closing
			// the reader also closes the input stream.
			_binaryReader = _littleEndianCoding
				? new BinaryReaderEx(stream, closeInputStream)
				: new BigEndianBinaryReader(stream, closeInputStream);
			_transferSyntax = transferSyntax;
			// Delayed pixel loading needs seeking back later, so it is on by default only for
			// seekable streams.
			_delayPixelDataAllocation = stream.CanSeek;
			_queryDataStream = (options & ReadOptionsEnum.QueryDataStream) != 0;
		}

		public DicomReader(Stream stream, string transferSyntax, ReadOptionsEnum options)
			: this(stream, transferSyntax, options, new HeapMemoryPool())
		{
		}

		public DicomReader(Stream stream, string transferSyntax)
			: this( stream, transferSyntax, ReadOptionsEnum.None )
		{
		}

		public DicomReader(Stream stream, IMemoryPool memoryPool)
			: this(stream, Constants.TransferSyntax.ExplicitVRLittleEndian, ReadOptionsEnum.None, memoryPool)
		{
		}

		public DicomReader(Stream stream)
			: this(stream, Constants.TransferSyntax.ExplicitVRLittleEndian, ReadOptionsEnum.None)
		{
		}

		private string _transferSyntax = Constants.TransferSyntax.ExplicitVRLittleEndian;
		public string TransferSyntax
		{
			get { return _transferSyntax; }
			// Changing this does not switch byte order, which was fixed by the constructor.
			set { _transferSyntax = value; }
		}

		public bool DelayPixelDataAllocation
		{
			get { return _delayPixelDataAllocation; }
			set
			{
				// Refuses to enable delayed loading on a stream that cannot seek, because a
				// PixelDataPointer must seek back to its offset later.
				if (value && !BaseStream.CanSeek)
					throw new ArgumentException("Can't delay pixel data allocation because seek operation not allowed for used stream.");

				_delayPixelDataAllocation = value;
			}
		}
		
		public bool CheckDataContent
		{
			get { return _checkDataContent; }
			set { _checkDataContent = value; }
		}
		
		/// <summary>
		/// Validates pixel-spacing style elements; other tags always pass. A missing or
		/// non-positive value returns false so ReadDataSet and ReadGroup drop the element, and a
		/// single value is doubled, for example [0.5] becomes [0.5, 0.5].
		/// </summary>
		public bool CheckDicomElement(DicomElement elem)
		{
			if (elem.Tag == 0x00280030 // Pixel Spacing
					|| elem.Tag == 0x00181164 // Imager Pixel Spacing
					|| elem.Tag == 0x00182010 // Nominal Scanned Pixel Spacing
					|| elem.Tag == 0x30020011 // Image Plane Pixel Spacing
					|| elem.Tag == 0x300A00E9 // Compensator Pixel Spacing
					|| elem.Tag == 0x00187022 // Detector Element Spacing
					|| elem.Tag == 0x00700101 // Presentation Pixel Spacing
					|| elem.Tag == 0x20100376 // Printer Pixel Spacing
					|| elem.Tag == 0x00189404) // Object Pixel Spacing in Center of Beam
			{
				// The cast assumes these tags were parsed as a double array, which holds when
				// their VR is DS and VM is above 1.
				var ds = (double[])elem.Data;
				if (ds == null)
					return false;

				if (ds == null || ds[0] <= 0 || (ds.Length > 1 && ds[1] <= 0))
					return false;

				// Row and column spacing are both expected later, so a one-value list is padded
				// with a copy of the first value.
				if (ds.Length == 1)
					elem.Data = new[] { ds[0], ds[0] };
			}

			return true;
		}

		public int CheckDataSet(DicomDataSet dataset, DicomDataSet rootDataSet)
		{
			return 0;
		}
		#endregion

		/// <summary>
		/// Every relative seek in the parsing code goes through this virtual method, so a subclass
		/// can change how seeking is done.
		/// </summary>
		protected virtual long Seek(long offset, SeekOrigin origin)
		{
			return BaseStream.Seek(offset, origin);
		}
 
		/// <summary>
		/// Decodes with code page 1251 and trims trailing NUL and space padding; used for code-like
		/// VRs (AE, AS, CS, UI, IS, DA, TM, DS, UR).
		/// </summary>
		public static string ToCodeString(byte[] data)
		{
			return Encoding.GetEncoding(1251).GetString(data).TrimEnd(new char[] { '\0', ' ' });
		}

		/// <summary>
		/// Decodes with the current character set and trims padding. If any control character other
		/// than tab, LF, FF, CR or ESC is present, the text "unknown coding" is returned instead,
		/// so a wrong encoding does not yield garbled text.
		/// </summary>
		public string ToTextString(byte[] data)
		{
			string s0 = _encoding.GetString(data).TrimEnd(new char[] { '\0', ' ' });
			// ESC is kept because ISO 2022 character set switching uses escape sequences inside
			// the text.
			var s1 = new string(
					s0.ToCharArray().Where(c => c >= 0x20 || c == '\t' || c == '\n' || c == '\f' || c == '\r' || c == '\x1b').ToArray()
				);
			if (s0 != s1)
			{
				return "unknown coding";
			}

			return s0;
		}

		#region Методы чтения расширенные

		protected string ReadCodeString(int len)
		{
			var bytes = _binaryReader.ReadBytes(len);
			return ToCodeString(bytes);
		}

		protected string ReadTextString(int len)
		{
			var chars = _binaryReader.ReadBytes(len);
			return ToTextString(chars);
		}

		/// <summary>
		/// Чтение тэга.
		/// </summary>
		/// <returns>Объединённый тэг 32-х битный и обменом местами 16-ти битных частей.</returns>
		protected uint ReadTag()
		{
			// The group number is read first, the element number second, and the group goes in the
			// high half; for example bytes 08 00 16 00 give lo 0x0008, hi 0x0016 and tag
			// 0x00080016.
			ushort lo = _binaryReader.ReadUInt16();
			ushort hi = _binaryReader.ReadUInt16();
			return ((uint)lo << 16) + hi;
		}

		#region Trace functions
		/// <summary>
		/// Conditional methods: calls to them are removed entirely unless the TraceDicomReader
		/// symbol is defined, and even then they write only when the switch is on.
		/// </summary>
		[Conditional("TraceDicomReader")]
		private void TRACETag(uint tag)
		{
			if (!TraceSwitchers.DicomReaderTrace)
				return;

			var standardTag = DicomLib.StandardItems.FindItem(tag);
			if (standardTag != null)
				Trace.WriteLine(string.Format("-->\t{0}", standardTag));
			else
				Trace.WriteLine(string.Format("-->\t{0}\t{1}", DicomTaggedItem.PrintTag(tag), ((tag >> 16) % 2 == 0) ? "Not found" : "Private"));
		}

		[Conditional("TraceDicomReader")]
		private void TRACEPosition()
		{
			Trace.WriteIf(TraceSwitchers.DicomReaderTrace, string.Format("[DicomReaderTrace] {0:D7}\t", BaseStream.Position));
		}

		[Conditional("TraceDicomReader")]
		private void TRACETagLen(int len)
		{
			Trace.WriteLineIf(TraceSwitchers.DicomReaderTrace, string.Format("\tLen:\t{0}", len));
		}

		[Conditional("TraceDicomReader")]
		private void TRACEVR(DicomLib.VR vr)
		{
			Trace.WriteLineIf(TraceSwitchers.DicomReaderTrace, string.Format("\tVR:\t\t{0}", vr));
		}

		[Conditional("TraceDicomReader")]
		private void TRACEValue(DicomElement elem)
		{
			Trace.WriteLineIf(TraceSwitchers.DicomReaderTrace, string.Format("\tValue:\t{0}", DicomElement.PrintValue(elem.Data, elem.VR, elem.Error, 256)));
		}

		[Conditional("TraceDicomReader")]
		private void TRACEData(byte[] data)
		{
			if (!TraceSwitchers.DicomReaderTrace)
				return;

			// Only the first 128 bytes are printed as hex, followed by "..." when the value is
			// longer.
			int dataTraceLen = 128;
			var sb = new System.Text.StringBuilder();
			for (int k = 0; k < data.Length && k < dataTraceLen; k++)
				sb.AppendFormat("{0:X2} ", data[k]);
			Trace.WriteLine(string.Format("\tData:\t{0}{1} [len: {2}]", sb, (data.Length > dataTraceLen) ? "..." : "", data.Length));
		}
		#endregion

		/// <summary>
		/// Чтение информации о длине дескриптора или элемента данных.
		/// </summary>
		/// <returns>Длина в байтах.</returns>
		protected int ReadTagLen(DicomLib.VR vr)
		{
			// Implicit VR always uses a 4-byte length right after the tag.
			if (vr == DicomLib.VR.Undefined)
			{
				return ReadLen4();
			}

			// For explicit UN the two bytes after the VR are read first; when they are zero they
			// are the reserved field, so the real 4-byte length follows.
			if (vr == DicomLib.VR.UN)
			{
				int len = ReadLen2();
				if (len == 0)
					len = ReadLen4();
				return len;
			}

			// Explicit VRs with a 4-byte length field have two reserved bytes first, which are
			// skipped; for example OB is VR, 00 00, then a 4-byte length.
			if (DicomLib.VLenght(vr) == 4)
			{
				Seek(2, SeekOrigin.Current);
				return ReadLen4();
			}
			else
			{
				return ReadLen2();
			}
		}

		protected int ReadLen2()
		{
			return _binaryReader.ReadUInt16();
		}

		/// <summary>
		/// Maps the undefined-length marker 0xFFFFFFFF to -1, which every caller treats as
		/// undefined length. Other values above int.MaxValue cannot be held in an int and throw.
		/// </summary>
		protected int ReadLen4()
		{
			uint len = _binaryReader.ReadUInt32();
			if (len == 0xffffffff)
				return -1;

			if (len > 2147483647)
				throw new NotSupportedException("DicomReader.ReadLen4() > 0x7fffffff");

			return (int)len;
		}
		#endregion

		#region Методы чтения DICOM

		/// <summary>
		/// Чтение набора данных из потока.
		/// </summary>
		/// <returns>Набор данных.</returns>
		public virtual DicomDataSet ReadDataSet()
		{
			// A null transfer syntax (auto-detect) is resolved here, once, before the first
			// element is read.
			if (_transferSyntax == null)
				_transferSyntax = DetectTransferSyntax();

			// Stays -1 for streams whose length is unknown, which makes the data set loop run
			// until the stream ends or a delimiter ends it.
			int len = -1;
			try
			{
				// The remaining byte count becomes the data set length, so reading stops exactly
				// at the end of the stream.
				len = (int)(BaseStream.Length - BaseStream.Position);
			}
			catch(NotSupportedException)
			{}

			return ReadDataSet(len);
		}

		/// <summary>
		/// Reads the first tag and two bytes as a VR, then always seeks back. Explicit VR little
		/// endian is reported only if the tag is known and those bytes match its dictionary VR,
		/// with US or SS accepted for a US-or-SS entry. An unknown tag or a bad VR means implicit
		/// VR little endian; big endian is never detected here.
		/// </summary>
		private string DetectTransferSyntax()
		{
			var save = BaseStream.Position;
			try
			{
				// Read without a known VR, so IdentifyItem can look up the dictionary entry by tag
				// alone.
				var elem = new DicomElement(ReadTag(), DicomLib.VR.Undefined);
				var item = IdentifyItem(elem);
				try
				{
					if (item != null)
					{
						// In implicit VR these two bytes are the start of the length, so parsing
						// them usually fails and the catch falls through to the implicit result.
						elem.VR = DicomLib.ParseVR(ReadCodeString(2));
						if (item.VR == elem.VR || (item.VR == DicomLib.VR.USorSS && (elem.VR == DicomLib.VR.SS || elem.VR == DicomLib.VR.US)))
							return Constants.TransferSyntax.ExplicitVRLittleEndian;
					}
				}
				catch
				{}

				// VR READ ERROR
				return Constants.TransferSyntax.ImplicitVRLittleEndian;
			}
			finally
			{
				// Restores the start position in every case, so the next real read sees the first
				// tag again.
				Seek(save, SeekOrigin.Begin);
			}
		}

		/// <summary>
		/// Чтение набора данных из потока.
		/// </summary>
		/// <param name="len">Разсчитанная общая длина тегов набора данных.</param>
		/// <returns>Набор данных.</returns>
		protected DicomDataSet ReadDataSet(int len)
		{
            // Wraps the recursive reader to handle streams of unknown length.
            try
            {
                return ReadDataSet(len, null);
            }
            catch (EndOfStreamException e)
            {
                // With a known length, running out of data is an error; with len -1 it is the
                // normal end of an unknown-length stream, so null is returned instead.
                if (len >= 0)
                    throw e;
            }

            return null;
        }

		/// <summary>
		/// One entry per data set being read; Count 1 means the top-level data set, which is how
		/// pixel-data stops and delayed loading are limited to the outer level.
		/// </summary>
		protected Stack<DicomDataSet> DataSetsStack = new Stack<DicomDataSet>(5);

		/// <summary>
		/// Reads elements into a new data set until len bytes are used or, with len -1, until a
		/// delimiter, trailing padding or a stop. Nested calls pass the parent as rootDataSet; the
		/// new set inherits the parent's info and keeps the current encoding, while a top-level
		/// call resets the encoding.
		/// </summary>
		protected DicomDataSet ReadDataSet(int len, DicomDataSet rootDataSet)
		{
			// Only top-level data sets start from the default encoding; nested items keep the
			// character set of the data set that holds them.
			if (rootDataSet == null)
				ResetEncoding();


			var ds = new DicomDataSet();
			DataSetsStack.Push(ds);
			try
			{
				if (rootDataSet != null)
					ds.SetInfo(rootDataSet.Info);

				long dataSetEnd = -1;
				// For a nested set of known length, the end offset allows recovery: after a read
				// error the stream can jump to it.
				if (rootDataSet != null && len != -1)
					dataSetEnd = BaseStream.Position + len;

				long startPos = BaseStream.Position;
				// With len -1 the loop runs until a break or an exception.
				while (len == -1 || BaseStream.Position - startPos < len)
				{
					DicomElement elem = null;
					try
					{
						elem = ReadDicomElement( ds );

						// An element that fails CheckDicomElement is not added to the data set.
						if (this._checkDataContent && elem != null)
						{
							if (!CheckDicomElement(elem))
								continue;
						}
					}
					catch (StopOnDataTagException)
					{
						// внешний пользователь принудил прекратить чтение
						break;
                    }
                    catch (FatalDicomReaderException ex)
                    {
                        throw ex;
                    }
					catch (Exception e)
					{
						// Any other error is recoverable only once per known end: the stream jumps
						// to dataSetEnd and the rest of that range is skipped, while a second
						// error, or one with no known end, is rethrown.
						if (dataSetEnd != -1)
						{
							// используем механизм считывания тегов согласно длине набора
							Seek(dataSetEnd, SeekOrigin.Begin);
							dataSetEnd = -1;
						}
						else
						{
							throw e;
						}
					}

					// A null element is one filtered out by TagList or lost after recovery.
					if (elem == null || CanSkipIfPrivate(elem))
						continue;

					// A group length element is not stored. Its value gives the end offset of its
					// group, which then serves as the recovery point; for example a value of 200
					// read at offset 1000 gives 1200.
					if (elem.GroupLength)
					{
						if (elem.Data != null)
						{
							dataSetEnd = BaseStream.Position + (uint)elem.Data;
						}
						continue;
					}

					// Trailing padding always ends the set; item and sequence delimiters end it
					// only when the length is undefined, since a defined length ends by byte
					// count.
					if (elem.TrailPadding || (len == -1 && (elem.ItemDelim || elem.SQDelim)))
						break;

					ds.Add(elem);

					// Collect parameters
					if (elem.Tag == (uint)DicomTags.SpecificCharacterSet && !elem.Error)
					{
						// Changes how all later text values are decoded, in this data set and in
						// nested ones.
						SetEncoding(elem.Data as string[]);
					}
					else if (elem.Tag == (uint)DicomTags.PixelRepresentation && !elem.Error)
					{
						// (0028,0103) is the last of the pixel description elements that the info
						// reads; the pixel data and the US/SS elements after it rely on the info.
						ds.SetInfo(this.TransferSyntax);
					}
				}

				// Runs after the loop, so the check sees the complete data set.
				if (_checkDataContent)
					CheckDataSet(ds, rootDataSet);

				return ds;
			}
			finally
			{
				// Popped in finally, so the depth count stays right even when a stop or error ends
				// reading.
				DataSetsStack.Pop();
			}
		}

		/// <summary>
		/// The named transfer syntax is never treated as skippable, so its private elements,
		/// including the pixel data read by ReadPixelDataELSCINT1, are kept.
		/// </summary>
		private bool CanSkipIfPrivate(DicomElement elem)
		{
			return SkipPrivateData && elem.Private && TransferSyntax != "1.3.46.670589.33.1.4.1";
		}

		/// <summary>
		/// Чтение группы тегов из потока.
		/// </summary>
		/// <param name="grnum">
		/// Номер группы тегов, которые должны быть прочитаны.
		/// Чтение тегов прекращается, как только будет встречен тег,
		/// не принадлежащий запрошенной группе.
		/// </param>
		public DicomDataSet ReadGroup(uint grnum)
		{
			var ds = new DicomDataSet();
			// Set once a group length element appears after elements have been collected; from
			// then on no further element is added.
			bool groupLengthOverride = false;

			while (true)
			{
				uint tag = ReadTag();
				// The tag is only peeked: seeking back lets ReadDicomElement read the whole
				// element from its start.
				Seek(-4, SeekOrigin.Current);
				uint gr = DicomTaggedItem.GetGroupNum(tag);
				if (gr == grnum)
				{
					var elem = ReadDicomElement( ds );
					if (elem == null)
						continue;
					if (_checkDataContent)
					{
						if (!CheckDicomElement(elem))
							continue;
					}

					// Group length elements are never stored; one met when the set is empty is
					// simply skipped.
					if (groupLengthOverride || elem.GroupLength)
					{
						if (ds.Count > 0)
							groupLengthOverride = true;
					}
					else
					{
						ds.Add(elem);
					}
				}
				else if (gr > grnum || ds.Count > 0)
				{
					// окончание считывания группы
					break;
				}
				else
				{
					// Elements of lower groups are read and discarded to move forward to the
					// requested group; a higher group, or any other group once elements are
					// collected, ends the loop.
					ReadDicomElement( ds );
				}
			}

			return ds;
		}

		/// <summary>
		/// Reads one element's tag and value. It returns null for an element excluded by TagList
		/// and an element marked as an error for invalid data or an unexpected element. It throws
		/// StopOnDataTagException to stop, and rethrows other DicomExceptions.
		/// </summary>
		protected DicomElement ReadDicomElement( DicomDataSet ds )
		{
			var elem = new DicomElement( ds );

			try
			{
				elem.Tag = ReadTag();

				// The delegate sees the tag before anything else is read, so on Stop only the 4
				// tag bytes must be undone.
				if ( OnDataTagDelegate != null )
				{
					var onDataTagResult = OnDataTagDelegate( this, elem.Tag );
					if ( onDataTagResult == OnDataTagResult.Stop )
					{
						Seek( -4, SeekOrigin.Current );
						SetCursor( elem );
						throw new StopOnDataTagException( elem );
					}
					else if ( onDataTagResult == OnDataTagResult.Skip )
					{
						throw new NotImplementedException( "Skipping of data not emplemented." );
					}
				}

				// Stops only at top level, leaving the stream at the pixel data tag so the caller
				// can read the header and pixel data separately later.
				if ( this.StopOnPixelData && elem.PixelData )
				{
					if ( this.DataSetsStack.Count == 1 )
					{
						// теперь встречены теги пиксельных данных
						// не забыть вернуться в начало тега
						Seek( -4, SeekOrigin.Current );
						SetCursor( elem );
						throw new StopOnDataTagException( elem );
					}
				}
			
				// Without a TagList every element is kept.
				if ( this.TagList == null )
				{
					ReadData( elem, ds );
				}
				else
				{
					// For example with TagList {A} and IncludeTagList false, A is read and dropped
					// while all other tags are kept.
					bool isInList = this.TagList.Contains( elem.Tag );
					if ( ( isInList && this.IncludeTagList ) || ( !isInList && !this.IncludeTagList ) )
					{
						ReadData( elem, ds );
					}
					else
					{
						// The value is still read so the stream moves past the element, and null
						// tells the caller to drop it.
						ReadData( elem, ds );
						return null;
					}
				}

				return elem;
			}
			catch (DicomException e)
			{
				// Only invalid data and unexpected elements are absorbed; the element then has no
				// data and the Error flag, so it is kept but marked.
				if (e.Type != DicomExceptionType.InvalidData && e.Type != DicomExceptionType.UnexpectedElem)
					throw e;

				// тег с некорректным значением пропускаем
				elem.Data = null;
				elem.Error = true;
				return elem;
			}
		}

		/// <summary>
		/// Looks up a dictionary entry for the tag. Group length tags get a UL entry, and odd
		/// groups with element 0x10 to 0xFF get an LO Private Creator entry. Any other unknown tag
		/// returns null.
		/// </summary>
		internal static DicomTableItem IdentifyItem(DicomTaggedItem elem)
		{
			DicomTableItem item = DicomLib.StandardItems.FindItem(elem.Tag);
			if (item != null)
				return item;

			// Group length entries are built here so every group, including private ones, gets a
			// UL VR.
			if (elem.GroupLength)
				return new DicomTableItem(elem.Tag, "Group Length", DicomLib.VR.UL, 1, 1);

			// For example tag 0x00290010 has odd group 0x0029 and element 0x10, so it gets an LO
			// entry.
			if ((elem.GroupNum % 2) != 0 && elem.ElementNum >= 0x10 && elem.ElementNum <= 0xff)
				return new DicomTableItem(elem.Tag, "Private Creator", DicomLib.VR.LO, 1, 1);

			return null;
		}

		/// <summary>
		/// Reads VR, length and value for an element whose tag is already read, and sets the
		/// element's VR and data. On a DicomException after a known length, the stream is moved to
		/// the element end before the exception is rethrown, so ReadDicomElement can keep the
		/// element as an error and reading continues with the next tag.
		/// </summary>
		protected void ReadData(DicomElement elem, DicomDataSet ds)
		{
			var tableItem = IdentifyItem(elem);

			// Items and delimiters never carry a VR, even in explicit VR syntax.
			bool explicitVR = !elem.Item && !elem.ItemDelim && !elem.SQDelim && _transferSyntax != Constants.TransferSyntax.ImplicitVRLittleEndian;
			if (explicitVR)
			{
				try
				{
					// The two VR bytes are consumed whether or not parsing succeeds.
					elem.VR = DicomLib.ParseVR(ReadCodeString(2));
				}
				catch
				{
					// A VR that does not parse falls back to the dictionary VR; with no entry the
					// element cannot be read and the error goes up.
					if (tableItem != null)
						elem.VR = tableItem.VR;
					else
						throw;
				}
			}

			// Implicit VR and item headers use a plain 4-byte length; explicit VR uses the layout
			// of the parsed VR.
			int len = ReadTagLen(explicitVR ? elem.VR : DicomLib.VR.Undefined);

			if (!elem.Item && !elem.ItemDelim && !elem.SQDelim)
			{
				// если для элемента VR не задан (implicit) или задан как UN, берём из таблицы тегов
				if (tableItem == null)
				{
					elem.Unknown = true;
					if (elem.VR == DicomLib.VR.Undefined)
						elem.VR = DicomLib.VR.UN;
				}
				else 
				{
					// The dictionary fills in a missing or UN VR. The US-or-SS case needs ds.Info,
					// which is set when Pixel Representation is read, so elements of this kind
					// must follow that element.
					if (elem.VR == DicomLib.VR.Undefined || elem.VR == DicomLib.VR.UN)
						elem.VR = tableItem.VR;
					
					// обработка некоторых нюансов
					if (elem.VR == DicomLib.VR.USorSS)
						elem.VR = ds.Info.IsSigned ? DicomLib.VR.SS : DicomLib.VR.US;
					else if (tableItem.VR == DicomLib.VR.USorOW)
						elem.VR = DicomLib.VR.OW;
					// implicit VR: pixel, overlay and LUT data of the dictionary's OB/OW kinds are OW (PS3.5 A.1)
					else if (elem.VR == DicomLib.VR.OBorOW || elem.VR == DicomLib.VR.USorSSorOW)
						elem.VR = DicomLib.VR.OW;
				}
			}

			long dataEnd = -1;
			if (len != -1)
			{
				// Private elements of known length are skipped in place and marked as errors;
				// ReadDataSet then drops them.
				if (this.CanSkipIfPrivate(elem))
				{
					this.Seek(len, System.IO.SeekOrigin.Current);
					elem.Error = true;
					return;
				}

				// The element end offset, used to recover after a value fails to parse.
				dataEnd = this.BaseStream.Position + len;
			}

			try
			{
				// Undefined length is accepted only for items, delimiters and VRs with a 4-byte
				// length field, such as SQ, UN, OB or OW.
				if (len == -1)
				{
					// зарезервирована для элементов Sequence / Item
					if (elem.VR == DicomLib.VR.Undefined && !elem.Item && !elem.ItemDelim && !elem.SQDelim)
						throw new DicomException(DicomExceptionType.General);

					// элементы с неопределённой длиной, могут обрабатываться только на верхнем уровне
					if (elem.VR != DicomLib.VR.Undefined && DicomLib.VLenght(elem.VR) != 4)
						throw new DicomException(DicomExceptionType.InvalidLen);
				}
				else if (len == 0)
				{
					elem.Data = null;
				}
				else if (elem.ItemDelim || elem.SQDelim)
				{
					// элементы Item и SQ Delimiter должны иметь неопределённую длину
					throw new DicomException(DicomExceptionType.InvalidLen);
				}

				// A sequence value becomes an array of data sets read by ReadSQ.
				if (elem.VR == DicomLib.VR.SQ)
				{
					elem.Data = ReadSQ(len, ds);
				}
				else if (elem.VR == DicomLib.VR.UN && len == -1)
				{
					// элемент с неизвестным VR и длиной в data set можно перепоручить сборщику SQ (DCMTK)
					elem.Data = ReadSQ(len, ds);
					// An undefined-length UN element is parsed as a sequence, and its VR is
					// changed to SQ to match.
					elem.VR = DicomLib.VR.SQ;
				}
				else if (elem.Item)
				{
					// An empty item becomes an empty data set; otherwise the item is read as a
					// nested data set with the current set as parent.
					if (len != 0)
					{
						elem.Data = ReadDataSet(len, ds);
					}
					else
					{
						elem.Data = new DicomDataSet();
					}
				}
				else if (elem.PixelData)
				{
					// Pixel data becomes a list of containers, one per frame or fragment.
					elem.Data = this.ReadPixelData(ds, elem.VR, len);
				}
				else if (this.TransferSyntax == "1.3.46.670589.33.1.4.1" && elem.Tag == 0x07A1100A)
				{
					// Pixel data under this syntax is kept but flagged as an error, so it is not
					// treated as a normal element value.
					elem.Data = this.ReadPixelDataELSCINT1(ds, elem.VR, len);
					elem.Error = true;
				}
				else
				{
					// обработка всех остальных типов данных
					if (len == -1)
						throw new DicomException(DicomExceptionType.InvalidLen);

					if (len > 0)
					{
						// All remaining VRs need a defined length: the bytes are read, then turned
						// into typed values when the VR is known.
						elem.Data = _binaryReader.ReadBytes(len);
						// UN and undefined VRs keep their raw byte array.
						if (elem.VR != DicomLib.VR.Undefined && elem.VR != DicomLib.VR.UN)
						{
							// для явного указания VR преобразуем значение массива байт
							// в данные с соответствующем формате
							if (tableItem == null)
								elem.Data = GetValues(elem.VR, (byte[])elem.Data, len, 1, -1);
							else
								elem.Data = GetValues(elem.VR, (byte[])elem.Data, len, tableItem.VMmin, tableItem.VMmax);
						}
					}
				}
			}
			catch (DicomException e)
			{
				// обрезаем поток и выкидываем элемент целиком
				if (dataEnd != -1)
				{
					// Skips whatever part of the value was left unread, so the next element starts
					// at the right offset.
					this.Seek(dataEnd, System.IO.SeekOrigin.Begin);

					if (elem.VR == DicomLib.VR.Undefined)
						elem.VR = DicomLib.VR.UN;

					elem.Data = null;
					elem.Error = true;
				}

				// Rethrown even after recovery; the catch in ReadDicomElement decides whether the
				// element is kept as an error.
				throw e;
			}
		}

		/// <summary>
		/// Reads one item header inside a sequence. Delimiters return with no data, and any other
		/// tag throws ItemTagExpected, which ReadSQ uses to spot a sequence with no item wrapper.
		/// </summary>
		internal void ReadItem(DicomElement elem, DicomDataSet ds)
		{
			elem.Tag = ReadTag();
			if (!elem.Item && !elem.SQDelim && !elem.ItemDelim)
				throw new DicomException(DicomExceptionType.ItemTagExpected, elem.PrintTag());

			// Items and delimiters always use a 4-byte length, in any transfer syntax.
			int len = ReadLen4();

			// Delimiters carry no value, so the call ends after their length field.
			if (!elem.Item)
				return;

			var dicomData = new DicomDataSet();
			if (len != 0)
			{
				dicomData = ReadDataSet(len, ds);
			}

			elem.Data = dicomData;
		}

		/// <summary>
		/// Reads one fragment header of encapsulated pixel data. A fragment of non-zero length
		/// becomes a pixel data container; a sequence delimiter leaves Data unset.
		/// </summary>
		protected void ReadPixelDataItem(DicomElement elem)
		{
			elem.Tag = ReadTag();
			// Inside a nested data set an unexpected tag is a recoverable UnexpectedElem; at top
			// level a FatalDicomReaderException is thrown, which ReadDataSet never absorbs.
			if (!elem.Item && !elem.SQDelim)
			{
				// Идеальная структура dicom файла с фрагментированными пиксельными данными,
				// но есть ещё что-то. То, что-то нужно проигнорировать.
				if (this.DataSetsStack.Count > 1)
					throw new DicomException(DicomExceptionType.UnexpectedElem, elem.PrintTag());

				// Если чтение пиксельных данных не удалось (с потоком проблема), продолжать опасно.
				throw new FatalDicomReaderException(String.Format("Ошибка кодирования пиксельных данных. Для синтаксиса '{0}' ожидается 'Item Tag' или 'SQ Delimiter Tag' как для кодированных данных"
					, this.TransferSyntax));
			}

			// A fragment must have a defined length, since fragment data cannot be delimited.
			long len = ReadLen4();

			// длина элемента пиксельных данных всегда задана
			if (len == -1)
				throw new DicomException(DicomExceptionType.UndefinedLen);

			if (len != 0)
			{
				// The container takes ownership of exactly len bytes, read now or recorded for
				// later.
				elem.Data = this.CreatePixelDataContainer((uint)len, 1, this.TransferSyntax);
			}
		}

		/// <summary>
		/// Collects the items of a sequence. With undefined length it reads until a delimiter; with
		/// a defined length it reads until the item bytes reach len. If the first element is not an
		/// item, the rest is read as one unwrapped data set.
		/// </summary>
		protected DicomDataSet[] ReadSQ(int len, DicomDataSet ds)
		{
			var items = new List<DicomDataSet>();

			try
			{
				// A zero length gives an empty array without touching the stream.
				if (len > 0 || len == -1)
				{
					// Start offset of the sequence value, used to measure how many bytes have been
					// read.
					long endPos = BaseStream.Position;
					while (true)
					{
						DicomElement itemDelim = new DicomElement( items );
						ReadItem(itemDelim, ds);

						// With undefined length only a delimiter ends the sequence.
						if (len == -1)
						{
							// чтение прекращается только по Dilimiter'ам
							if (itemDelim.SQDelim || itemDelim.ItemDelim)
								break;

							if (!itemDelim.Item)
								throw new DicomException(DicomExceptionType.UnexpectedElem, itemDelim.PrintTag());

							items.Add((DicomDataSet)itemDelim.Data);
						}
						else
						{
							items.Add((DicomDataSet)itemDelim.Data);
							// For example len 40 with items of 16 and 24 bytes, each including its
							// 8-byte header, stops after the second item at 40.
							if ((BaseStream.Position - endPos) >= len)
								break;
						}
					}
				}
			}
			catch (DicomException e)
			{
				// The tag read by ReadItem was not an item or delimiter, so the value is taken as
				// one data set without an item wrapper.
				if (e.Type == DicomExceptionType.ItemTagExpected)
				{
					// SQ структура представлена одним непоследовательным набором данных
					// такое допускается для тегов визкого уровня (напр. яйдоголовый DCMTK)

					// тег DataSet никем не читался, поэтому вернёмся
					Seek(-4, SeekOrigin.Current);

					// Read with undefined length, so it ends at the next delimiter.
					items.Add(ReadDataSet(-1, ds));
				}
				else
					throw e;
			}

			return items.ToArray();
		}

		/// <summary>
		/// Reads encapsulated pixel data as a list of fragment containers. The first item is
		/// consumed but not added, since under DICOM encapsulation it is the offset table.
		/// Fragments follow until a sequence delimiter or, with a known length, until the length is
		/// used up.
		/// </summary>
		protected IEnumerable<DicomDataSet.PixelDataContainer> ReadPixelDataSQEnum(DicomDataSet ds, int len)
		{
			// -1 means only the sequence delimiter can end the fragment list.
			long endPos = len == -1 ? -1 : BaseStream.Position + len;
			var items = new List<DicomDataSet.PixelDataContainer>( 1 );

			DicomElement itemDelim = new DicomElement(ds);
			// A delimiter right away means there are no fragments; any other tag is an unexpected
			// element.
			ReadPixelDataItem(itemDelim);
			if (!itemDelim.SQDelim && itemDelim.Item)
			{
				do
				{
					itemDelim = new DicomElement(ds);
					ReadPixelDataItem(itemDelim);

					if (itemDelim.SQDelim)
						break;

					if (!itemDelim.Item)
						throw new DicomException(DicomExceptionType.UnexpectedElem, itemDelim.PrintTag());

					// Each item's Data holds the container built in ReadPixelDataItem.
					items.Add( (DicomDataSet.PixelDataContainer)itemDelim.Data );
				}
				while (endPos == -1 || BaseStream.Position < endPos);
			}
			else if (!itemDelim.Item)
			{
				throw new DicomException(DicomExceptionType.UnexpectedElem, itemDelim.PrintTag());
			}

			return items;
		}

		/// <summary>
		/// Splits native (unencapsulated) pixel data into one container per frame, using the image
		/// info of the data set. The computed size must fit in len, and any extra bytes after the
		/// frames are skipped.
		/// </summary>
		protected IEnumerable<DicomDataSet.PixelDataContainer> ReadPixelDataEnum(DicomDataSet ds, DicomLib.VR dataVR, int len)
		{
			var items = new List<DicomDataSet.PixelDataContainer>( 1 );

			if (ds.Info == null)
				throw new ArgumentException("ds.Info == null", "ds").SetEventUID( "c7e176e1-aba4-49a0-ad95-be9edbb9ca9b" );

			// Worked example: BitsAllocated 12 gives (12+7)/8 = 2 bytes per sample; with 3 samples
			// that is 6 bytes per pixel; 512 by 512 pixels give 1572864 bytes per frame; 2 frames
			// need 3145728 bytes, which must not exceed len.
			var info = ds.Info;

			// число байт на один отсчёт
			// заметка: элементы PixelData не могут быть закодированы в ASCII string (см. DCM3 11.1.9.)
			// но элементы DataSet для подсчёта числа отсчётов — могут (см. DCM3 11.1.6.)
			uint valueLength = (info.BitsAllocated + 7) / (uint)8;

			// число байт на "один пиксель"
			uint pixelLength = info.SamplesPerPixel * valueLength;

			// число байт в изображении
			ulong imageDataLength = (ulong)info.Rows * info.Columns * pixelLength;

			// число байт всех пиксельных данных
			ulong pixelDataLength = imageDataLength * info.NumberOfFrames;

			// данных не может быть больше, чем сказано в синаксисном теге пиксельных данных,
			// или PixelData тег в Dicom-файле в таком случае повреждён
			if (pixelDataLength > (ulong)len)
				throw new DicomException(DicomExceptionType.InvalidData);

			// для каждого кадра создаём отдельный пиксельных данных и отдельный считываем
			for (ulong i = 0; i < info.NumberOfFrames; i++)
			{
				// Each frame's container consumes its bytes in order, so frames are read back to
				// back.
				items.Add( CreatePixelDataContainer( (uint)imageDataLength, (int)valueLength, info.TransferSyntax ) );
			}

			// чтение медиа файлов, составленных по спецификации,
			// не прерываются по Item и SQ Delimiter'ам,
			// поэтому нужно перейти в конец пиксельных данных
			if ( len != -1 && pixelDataLength < (ulong)len )
				this.BaseStream.Seek( len - (long)pixelDataLength, SeekOrigin.Current );

			// With len -1 no extra bytes are skipped.
			return items;
		}

		/// <summary>
		/// Создаёт контейнер для пиксельных данных.
		/// Ранее, контейнер содержал поток и размер данных при их ленивом считывании.
		/// Сейчас,
		/// - отложенное чтение реализуется сохранением абсолютной позиции в потоке в контейнере;
		/// - в конструктор всегда передаётся байтовое смещение данных в потоке, которое возвращается для кодированного потока.
		/// </summary>
		/// <param name="valuesSize">Число байт на один отсчёт.</param>
		/// <param name="transferSyntax">Синтаксисный класс пиксельных данных, возвращаемый функцией.</param>
		/// <returns>Контейнер пиксельных данных.</returns>
		protected DicomDataSet.PixelDataContainer CreatePixelDataContainer(uint dataSize, int valuesSize, string transferSyntax)
		{
			// размер данных не может превышать остаток потока
			if (BaseStream.CanSeek && dataSize > BaseStream.Length - BaseStream.Position)
				throw new DicomException(DicomExceptionType.InvalidData);

			// A data size larger than what is left of a seekable stream is invalid data, checked
			// before any read.
			if (_delayPixelDataAllocation)
			{
				// The offset is stored as uint, and the stream is moved past the data so parsing
				// goes on with the next element.
				uint startPos = (uint)BaseStream.Position;
				BaseStream.Seek(dataSize, SeekOrigin.Current);
				
				return new DicomDataSet.PixelDataContainer(
					transferSyntax,
					new PixelDataPointer(BaseStream, startPos, dataSize, _pixelMemoryPool),
					valuesSize);
			}

			// Compressed syntaxes keep the bytes packed; native data is read straight into a
			// memory buffer.
			if ( DicomLib.TransferSyntax.IsCompressed( transferSyntax ) )
			{
				// реализация сохранения пиксельных данных в потоке при чтении потока Dicom
				var dataBytes = ReadPixelDataBytes( dataSize );
				return new DicomDataSet.PixelDataContainer(
					transferSyntax,
					new DicomDataSet.PackedPixelData( this.TransferSyntax, dataBytes ),
					valuesSize );
			}
			else
			{
				// This immediate-read path does not use the pixel memory pool.
				return new DicomDataSet.PixelDataContainer(
					transferSyntax,
					MemBuffer.FromStream( this.BaseStream, -1, (int)dataSize ),
					valuesSize );
			}
		}

		/// <summary>
		/// Reads exactly dataSize bytes. A seekable stream was already checked for enough data, so
		/// one read is used. A non-seekable stream is read in chunks of at most 262144 bytes, and
		/// an early end throws EndOfStreamException.
		/// </summary>
		private byte[] ReadPixelDataBytes(uint dataSize)
		{
			if (BaseStream.CanSeek)
			{
				var dataBytes = new byte[dataSize];
				_binaryReader.Read(dataBytes, 0, (int)dataSize);
				return dataBytes;
			}

			// длина потока неизвестна, поэтому данные читаются частями
			using (var ms = new MemoryStream())
			{
				var buffer = new byte[Math.Min(262144u, dataSize)];
				uint remaining = dataSize;
				while (remaining > 0)
				{
					int read = _binaryReader.Read(buffer, 0, (int)Math.Min((uint)buffer.Length, remaining));
					// A zero-byte read before the count is reached means the stream ended early.
					if (read <= 0)
						throw new EndOfStreamException();
					ms.Write(buffer, 0, read);
					remaining -= (uint)read;
				}

				return ms.ToArray();
			}
		}

		public bool HasItemOrSQDelimInPixelData()
		{
			// заглядывание за пиксельные данные
			Seek( 12, SeekOrigin.Current );
			// Peeks past a 12-byte explicit VR header with a 4-byte length (tag 4, VR 2, reserved
			// 2, length 4) to see whether the value starts with an item or a sequence delimiter;
			// both seeks cancel out.
			bool hasItemOrSQDelimInPixelData = this.HasItemOrSQDelimNext();
			Seek( -12, SeekOrigin.Current );
			return hasItemOrSQDelimInPixelData;
		}

		/// <summary>
		/// Reads the next tag and seeks back, so the stream position does not change.
		/// </summary>
		protected bool HasItemOrSQDelimNext()
		{
			var nextElem = new DicomElement( null );
			nextElem.Tag = this.ReadTag();
			this.Seek( -4, SeekOrigin.Current );
			return nextElem.Item || nextElem.SQDelim;
		}

		/// <summary>
		/// Chooses how to read pixel data. Nested data sets declared compressed are checked for
		/// item framing and read as native when it is absent. Native data of known length is split
		/// into frames; anything else is read as fragments. Delayed pointers are kept only at top
		/// level.
		/// </summary>
		protected IEnumerable<DicomDataSet.PixelDataContainer> ReadPixelData( DicomDataSet ds, DicomLib.VR dataVR, int len )
		{
			// An empty pixel data element gives an empty list.
			if (len == 0)
			{
				return new DicomDataSet.PixelDataContainer[0];
			}


			IEnumerable<DicomDataSet.PixelDataContainer> pixelDataItems = null;

			// Fuji stores ENCAPSULATED pixel data in 1.2.840.10008.1.2.1
			if ( DataSetsStack.Count > 1 && DicomLib.TransferSyntax.IsCompressed( this.TransferSyntax ) )
			{
				// Peek without consuming: the following seek rewinds the tag, and
				// HasItemOrSQDelimNext peeks again.
				var itemDelim = new DicomElement( null );
				itemDelim.Tag = this.ReadTag();

				// если просто при объявленной кодированной передаче данных
				// передаётся первый Item или конец SQ,
				// это оскрбительно для тега утверждённой передачи данных,
				// тгда
				this.Seek( -4, SeekOrigin.Current );
				// No item framing means the data is stored native despite the syntax, so the data
				// set info is switched to explicit VR little endian before frame sizes are
				// computed.
				if ( !this.HasItemOrSQDelimNext() )
				{
					// переключаемся на НЕкодированную передачу данных
					ds.SetInfo( Constants.TransferSyntax.ExplicitVRLittleEndian );
					pixelDataItems = ReadPixelDataEnum( ds, dataVR, len );
				}
			}

			if ( pixelDataItems == null )
			{
				// Native data with undefined length cannot be split by size, so it goes through
				// the fragment reader.
				if ( !DicomLib.TransferSyntax.IsCompressed( TransferSyntax ) && len != -1 )
					pixelDataItems = ReadPixelDataEnum( ds, dataVR, len );
				else
					pixelDataItems = ReadPixelDataSQEnum( ds, len );
			}

			// Only top-level pixel data keeps stream pointers; the list copy keeps the containers
			// unloaded for later access.
			if ( _delayPixelDataAllocation && DataSetsStack.Count == 1 )
				return new List<DicomDataSet.PixelDataContainer>( pixelDataItems );

			// Nested or non-delayed pixel data is loaded through each container before returning.
			foreach ( var i in pixelDataItems )
			{
				i.LoadFromPixelDataPointer();
			}

			return pixelDataItems;
		}

		/// <summary>
		/// Treats all len bytes as one container. If no info exists yet, it is built from the
		/// current transfer syntax. Loading follows the same top-level delay rule as ReadPixelData.
		/// </summary>
		protected IEnumerable<DicomDataSet.PixelDataContainer> ReadPixelDataELSCINT1(DicomDataSet ds, DicomLib.VR dataVR, int len)
		{
			if (len == 0)
			{
				return new DicomDataSet.PixelDataContainer[0];
			}

			var items = new List<DicomDataSet.PixelDataContainer>( 1 );
			
			// Info may still be missing here, and BitsAllocated below needs it.
			if (ds.Info == null)
			{
				ds.SetInfo(TransferSyntax);
			}

			// число байт на один отсчёт
			uint valueLength = (ds.Info.BitsAllocated + 7) / (uint)8;
			
			var container = this.CreatePixelDataContainer(
				(uint)len, (int)valueLength, this.TransferSyntax);

			items.Add(container);

			if (_delayPixelDataAllocation && DataSetsStack.Count == 1)
				return items;

			foreach ( var i in items )
			{
				i.LoadFromPixelDataPointer();
			}

			return items;
		}

		/// <summary>
		/// Reads a fragment header and returns its data offset and length as a two-element array,
		/// for example {2048, 1000}, then moves past the fragment.
		/// </summary>
		protected long[] GetPixelDataPosItem(DicomElement elem)
		{
			// считывание первого Item'а с пиксельными данными
			elem.Tag = ReadTag();
			if (!elem.Item && !elem.SQDelim)
				throw new DicomException(DicomExceptionType.UnexpectedElem, elem.PrintTag());

			int len = ReadLen4();
			if (len == -1)
				throw new DicomException(DicomExceptionType.UndefinedLen);

			// The offset is taken after the header, so it points to the first data byte.
			var pos = new long[] { BaseStream.Position, len };
			Seek(len, SeekOrigin.Current);
			return pos;
		}

		/// <summary>
		/// Splits a multi-valued text value on backslashes. For example "1\2\34" gives offsets -1,
		/// 1, 3, 6 and lengths 1, 1 and 2, so the values are "1", "2" and "34". With no backslash
		/// the original array is returned as the only value.
		/// </summary>
		private static byte[][] SplitDelimitedValues(byte[] data)
		{
			using (var stream = new System.IO.MemoryStream(data))
			{
				var offsets = new System.Collections.ArrayList();
				// The -1 sentinel makes the first length formula start at byte 0.
				offsets.Add(-1);

				for (int i = 0; i < data.Length; i++)
				{
					if (data[i] == '\\')
						offsets.Add(i);
				}

				offsets.Add(data.Length);

				if (offsets.Count > 2)
				{
					byte[][] values = new byte[offsets.Count - 1][];

					for (int i = 1; i < offsets.Count; i++)
					{
						int len = (int)offsets[i] - (int)offsets[i - 1] - 1;

						var value = new byte[len];
						stream.Read(value, 0, len);

						// Skips the backslash between values; there is none after the last value.
						if (i < offsets.Count - 1)
							stream.Seek(1, System.IO.SeekOrigin.Current);

						values[i - 1] = value;
					}

					return values;
				}
				else
				{
					return new byte[][] { data };
				}
			}
		}

		/// <summary>
		/// Cuts data into vlen-sized values; any leftover bytes are ignored, which GetValues
		/// prevents by rejecting lengths that are not a multiple of vlen.
		/// </summary>
		private static byte[][] SplitFixedLenValues(byte[] data, int vlen)
		{
			using (var stream = new System.IO.MemoryStream(data))
			{
				int vcount = data.Length / vlen;

				var values = new byte[vcount][];

				for (int i = 0; i < vcount; i++)
				{
					var value = new byte[vlen];
					stream.Read(value, 0, vlen);
					values[i] = value;
				}

				return values;
			}
		}

		/// <summary>
		/// Turns raw value bytes into a typed value or array. A single value is produced when VM
		/// max is 1, for UN and for VRs read as byte arrays. Otherwise text VRs (ValueLen -1) are
		/// split by backslash and binary VRs into fixed-size pieces. A length that doesn't fit the
		/// VR size is invalid data.
		/// </summary>
		protected object GetValues(DicomLib.VR vr, byte[] data, int len, int vmmin, int vmmax)
		{
			object val = null;

			if (len == -1)
				throw new DicomException(DicomExceptionType.UndefinedLen, "len");

			// In query mode a UI may carry a list of UIDs, so it is always treated as
			// multi-valued.
			if (_queryDataStream && vr == DicomLib.VR.UI)
			{
				vmmax = -1;
			}

			int vlen = DicomLib.ValueLen(vr);

			if (vmmax == 1 || vr == DicomLib.VR.UN || DicomLib.ReadVRAsByteArray(vr))
			{
				// A fixed-size single value must match exactly; for example FD has 8 bytes, so a
				// len of 16 with VM max 1 is invalid data.
				if (vlen != -1 && len != vlen)
					throw new DicomException(DicomExceptionType.InvalidData);

				val = ConvertToObject(vr, data);
			}
			else
			{
				if (vlen == -1)
				{
					val = ConvertToObjects(vr, SplitDelimitedValues(data));
				}
				else
				{
					// For example UL has 4 bytes: len 12 gives 3 values, while len 10 is rejected.
					if (len % vlen != 0)
						throw new DicomException(DicomExceptionType.InvalidData);
					val = ConvertToObjects(vr, SplitFixedLenValues(data, vlen));
				}
			}

			return val;
		}

		protected object ConvertToObjects<T>(DicomLib.VR vr, byte[][] arr)
		{
			var vals = new T[arr.Length];
			for (int i = 0; i < arr.Length; i++)
			{
				var val = ConvertToObject(vr, arr[i]);
				// A null conversion leaves default(T) in that slot.
				if (val != null)
					vals[i] = (T)val;
			}

			return vals;
		}

		/// <summary>
		/// Maps each multi-valued VR to an array element type and converts every piece. VRs not in
		/// the switch throw InvalidVR, and any other conversion failure becomes an InvalidData
		/// DicomException.
		/// </summary>
		protected object ConvertToObjects(DicomLib.VR vr, byte[][] arr)
		{
			try
			{
				switch (vr)
				{
					case DicomLib.VR.AE:
					case DicomLib.VR.AS:
					case DicomLib.VR.CS:
					case DicomLib.VR.LO:
					case DicomLib.VR.PN:
					case DicomLib.VR.SH:
					case DicomLib.VR.ST:
					case DicomLib.VR.UI:
						return ConvertToObjects<string>(vr, arr);

					case DicomLib.VR.LT:
						return ConvertToObjects<string>(vr, arr);

					case DicomLib.VR.UT:
						return ConvertToObjects<string>(vr, arr);

					case DicomLib.VR.AT:
						return ConvertToObjects<uint>(vr, arr);

					case DicomLib.VR.SL:
						return ConvertToObjects<int>(vr, arr);

					case DicomLib.VR.UL:
						return ConvertToObjects<uint>(vr, arr);

					// SS and US arrays hold int, matching the int values produced by
					// ConvertToObject.
					case DicomLib.VR.SS:
						return ConvertToObjects<int>(vr, arr);

					case DicomLib.VR.US:
						return ConvertToObjects<int>(vr, arr);

					case DicomLib.VR.IS:
						return ConvertToObjects<int>(vr, arr);

					case DicomLib.VR.DA:
					case DicomLib.VR.DT:
						return ConvertToObjects<DateTime>(vr, arr);

					case DicomLib.VR.TM:
						return ConvertToObjects<TimeSpan>(vr, arr);

					case DicomLib.VR.DS:
						return ConvertToObjects<double>(vr, arr);

					case DicomLib.VR.FL:
						return ConvertToObjects<float>(vr, arr);

					case DicomLib.VR.FD:
						return ConvertToObjects<double>(vr, arr);

					default:
						throw new DicomException(DicomExceptionType.InvalidVR, vr.ToString());
				}
			}
			catch (DicomException e)
			{
				throw e;
			}
			catch (Exception e)
			{
				// Parse and cast failures are wrapped so ReadDicomElement can absorb them as
				// invalid data.
				throw new DicomException(DicomExceptionType.InvalidData, e);
			}
		}

		/// <summary>
		/// Converts one value. Byte-array VRs return the bytes unchanged, text VRs are decoded, and
		/// binary numbers use the byte order fixed at construction. Parse failures are wrapped as
		/// InvalidData DicomExceptions.
		/// </summary>
		protected object ConvertToObject(DicomLib.VR VR, byte[] data)
		{
			if (DicomLib.ReadVRAsByteArray(VR))
				return data;

			object val = null;

			try
			{
				switch (VR)
				{
					case DicomLib.VR.AE:
					case DicomLib.VR.AS:
					case DicomLib.VR.CS:
					case DicomLib.VR.UI:
						// Code-like strings always use the default code page, not the current
						// character set.
						val = ToCodeString(data);
						break;

					case DicomLib.VR.LO:
					case DicomLib.VR.LT:
					case DicomLib.VR.PN:
					case DicomLib.VR.SH:
					case DicomLib.VR.ST:
					case DicomLib.VR.UT:
					case DicomLib.VR.UC:
						// Free-text VRs use the current character set, so a Specific Character Set
						// element must come before them.
						val = ToTextString(data);
						break;

					case DicomLib.VR.UR:
						val = Uri.UnescapeDataString(ToCodeString(data));
						break;

					case DicomLib.VR.AT:
						// An AT value is read as one 32-bit number in stream byte order, without
						// the group and element swap that ReadTag does.
						val = BitConverterEx.ToUInt32(data, 0, _littleEndianCoding);
						break;

					case DicomLib.VR.SL:
						val = BitConverterEx.ToInt32(data, 0, _littleEndianCoding);
						break;

					case DicomLib.VR.UL:
						val = BitConverterEx.ToUInt32(data, 0, _littleEndianCoding);
						break;

					case DicomLib.VR.SS:
						// 16-bit values are widened to int so SS and US elements share one value
						// type.
						val = (int)BitConverterEx.ToInt16(data, 0, _littleEndianCoding);
						break;

					case DicomLib.VR.US:
						val = (int)BitConverterEx.ToUInt16(data, 0, _littleEndianCoding);
						break;

					// US-or-SS must already have been resolved to US or SS in ReadData using
					// ds.Info.
					case DicomLib.VR.USorSS:
						// должно быть определено ранее
						throw new DicomException(DicomExceptionType.InvalidVR, "не должно быть в принципе");

					case DicomLib.VR.IS:
						val = Int32.Parse(ToCodeString(data));
						break;

					case DicomLib.VR.DA:
					{
						var s = ToCodeString(data);
						// In query mode a date may be a range: "X-" gives [X, DateTime.MaxValue],
						// "-Y" gives [DateTime.MinValue, Y], and a single date gives a one-element
						// array.
						if (!this._queryDataStream)
						{
							val = StringHelper.ParseDicomDateString(s);
						}
						else
						{
							var dates = s.Split(new[] { '-' });
							if (dates.Length == 1)
							{
								val = new[] { StringHelper.ParseDicomDateString(dates[0]) };
							}
							else if (dates[0].Length == 0)
							{
								val = new[] { DateTime.MinValue, StringHelper.ParseDicomDateString(dates[1]) };
							}
							else if (dates[1].Length == 0)
							{
								val = new[] { StringHelper.ParseDicomDateString(dates[0]), DateTime.MaxValue };
							}
							else
							{
								val = new[] { StringHelper.ParseDicomDateString(dates[0]), StringHelper.ParseDicomDateString(dates[1]) };
							}
						}

						break;
					}

					case DicomLib.VR.DT:
						val = StringHelper.ParseDicomDateTimeString(ToCodeString(data));
						break;

					case DicomLib.VR.TM:
					{
						var s = ToCodeString(data);
						if (!this._queryDataStream)
						{
							val = StringHelper.ParseDicomTimeString(s);
						}
						else
						{
							var dates = s.Split(new[] { '-' });
							if (dates.Length == 1)
							{
								val = new[] { StringHelper.ParseDicomTimeString(dates[0]) };
							}
							else if (dates[0].Length == 0)
							{
								val = new[] { TimeSpan.Zero, StringHelper.ParseDicomTimeString(dates[1]) };
							}
							else if (dates[1].Length == 0)
							{
								// An open-ended time range ends at 23:59:59, and an open start
								// begins at zero.
								val = new[] { StringHelper.ParseDicomTimeString(dates[0]), new TimeSpan(23, 59, 59) };
							}
							else
							{
								val = new[] { StringHelper.ParseDicomTimeString(dates[0]), StringHelper.ParseDicomTimeString(dates[1]) };
							}
						}

						break;
					}

					case DicomLib.VR.DS:
					{
						var s = ToCodeString(data);
						// A leading zero is added before a bare decimal point: ".5" becomes 0.5,
						// "+.5" becomes 0.5 and "-.5" becomes -0.5; any other text is parsed as
						// is, with the invariant culture.
						if (s.Length > 1 && s.Substring(0, 1) == ".")
							val = Double.Parse("0" + s, System.Globalization.CultureInfo.InvariantCulture);
						else if (s.Length > 2 && s.Substring(0, 2) == "+.")
							val = Double.Parse("0" + s.Substring(1, s.Length - 1), System.Globalization.CultureInfo.InvariantCulture);
						else if (s.Length > 2 && s.Substring(0, 2) == "-.")
							val = Double.Parse("-0" + s.Substring(1, s.Length - 1), System.Globalization.CultureInfo.InvariantCulture);
						else
							val = Double.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
						break;
					}

					case DicomLib.VR.FL:
						val = BitConverterEx.ToSingle(data, 0, _littleEndianCoding);
						break;

					case DicomLib.VR.FD:
						val = BitConverterEx.ToDouble(data, 0, _littleEndianCoding);
						break;

					default:
						throw new DicomException(DicomExceptionType.InvalidVR, VR.ToString());
				}
			}
			catch (DicomException e)
			{
				throw e;
			}
			catch (Exception e)
			{
				throw new DicomException(DicomExceptionType.InvalidData, e);
			}

			return val;
		}
		#endregion

		#region Internal

		/// <summary>
		/// Thrown to stop reading at a tag; ReadDataSet catches it and returns what has been read
		/// so far. Item holds the element where reading stopped.
		/// </summary>
		public class StopOnDataTagException : Exception
		{
			private DicomTaggedItem _item;
			public DicomTaggedItem Item
			{
				get { return _item; }
			}
			
			public StopOnDataTagException(DicomTaggedItem item)
			{
				_item = item;
			}

			public override string Message
			{
				get
				{
					return String.Format("Чтение потока прервано по запросу на теге {0} (См. свойство DicomReader.StopOnDataTag).", _item.PrintTag());
				}
			}
		}

		/// <summary>
		/// Вариант реакции читателя на тег з.5.
		/// </summary>
		public enum OnDataTagResult
		{
			/// <summary>
			/// The reader keeps reading the element as usual.
			/// </summary>
			Continue,
			Skip,
			/// <summary>
			/// The reader rewinds to the tag start, records the cursor and ends reading.
			/// </summary>
			Stop
		}


		/// <summary>
		/// Flag values can be combined, for example QueryDataStream | CloseInputStream.
		/// </summary>
		[Flags]
		public enum ReadOptionsEnum
		{
			None				= 0x0,
			/// <summary>
			/// Enables query-style parsing: multiple UIDs and date or time ranges.
			/// </summary>
			QueryDataStream		= 0x1,
			/// <summary>
			/// Passed to the binary reader so that closing the reader also closes the input stream.
			/// </summary>
			CloseInputStream	= 0x2,
		}
		
		/*===========================================================================*/
		[Serializable]
		public enum StreamPosType
		{
			None		= 0,
			PixelDataTag	= 0x1,
			PixelDataItem	= 0x2
		}
		#endregion

		#region Методы чтения атрибутов
		/// <summary>
		/// Switches text decoding to the encoding named by the character set values. It returns
		/// false, keeping the current encoding, for empty input or an unknown code.
		/// </summary>
		private bool SetEncoding(string[] charCodes)
		{
			if (charCodes == null || charCodes.Length == 0)
				return false;

			// All values are combined into one code, so several character set terms resolve to a
			// single encoding.
			var encoding = DicomLib.GetEncoding(DicomLib.GetEncodingCode(charCodes));
			if (encoding == null)
				return false;

			_encoding = encoding;
			return true;
		}

		/// <summary>
		/// Called at the start of each top-level data set, so one file's character set never
		/// carries over into the next.
		/// </summary>
		private void ResetEncoding()
		{
			_encoding = DefaultEncoding;
		}
		#endregion

		/// <summary>
		/// Same as disposing: closes the binary reader, and the input stream too when
		/// CloseInputStream was given.
		/// </summary>
		public void Close()
		{
			((IDisposable)this).Dispose();
		}

		#region IDisposable Members
		/// <summary>
		/// Explicit implementation, so outside code disposes through the IDisposable interface or
		/// calls Close.
		/// </summary>
		void IDisposable.Dispose()
		{
			_binaryReader.Close();
		}
		#endregion
	}
}
