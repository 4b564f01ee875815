/*
 * Reads primitive values from a stream through a reader built with big-endian UTF-16 encoding.
 * Each fixed-width numeric and char read takes exactly that many bytes and decodes them with
 * BitConverterEx, passing false as its third argument. The private ReadExactBytes helper turns a
 * short read into EndOfStreamException, so a numeric read either consumes its full width or fails.
 * ReadString and ReadSByte always throw NotImplementedException.
 */
using System;
using System.IO;
using System.Text;

namespace Welsario.Framework.IO
{
	public class BigEndianBinaryReader : BinaryReaderEx
	{
		public BigEndianBinaryReader(Stream stream)
			: base(stream, Encoding.BigEndianUnicode)
		{
		}

		public BigEndianBinaryReader(Stream stream, bool closeStreamOnDispose)
			: base(stream, Encoding.BigEndianUnicode, closeStreamOnDispose)
		{
		}

		/// <summary>
		/// ReadBytes can return fewer bytes than asked near the end of the stream; checking the
		/// length here keeps the decoders from indexing past a short array.
		/// </summary>
		private byte[] ReadExactBytes(int count)
		{
			var data = ReadBytes(count);
			if (data.Length != count)
				throw new EndOfStreamException();

			return data;
		}

		public override short ReadInt16()
		{
			return BitConverterEx.ToInt16(ReadExactBytes(2), 0, false);
		}

		public override int ReadInt32()
		{
			return BitConverterEx.ToInt32(ReadExactBytes(4), 0, false);
		}

		public override long ReadInt64()
		{
			return BitConverterEx.ToInt64(ReadExactBytes(8), 0, false);
		}

		public override ushort ReadUInt16()
		{
			return BitConverterEx.ToUInt16(ReadExactBytes(2), 0, false);
		}

		public override uint ReadUInt32()
		{
			return BitConverterEx.ToUInt32(ReadExactBytes(4), 0, false);
		}

		public override ulong ReadUInt64()
		{
			return BitConverterEx.ToUInt64(ReadExactBytes(8), 0, false);
		}

		public override char ReadChar()
		{
			return BitConverterEx.ToChar(ReadExactBytes(2), 0, false);
		}

		public override float ReadSingle()
		{
			return BitConverterEx.ToSingle(ReadExactBytes(4), 0, false);
		}

		public override double ReadDouble()
		{
			return BitConverterEx.ToDouble(ReadExactBytes(8), 0, false);
		}

		public override int PeekChar()
		{
			return base.PeekChar();
		}

		/// <summary>
		/// Each char consumes two bytes, so a count of 3 reads six bytes; a character outside the
		/// basic plane comes back as two separate chars.
		/// </summary>
		public override char[] ReadChars(int count)
		{
			var data = new char[count];
			var buff = new byte[2];
			for (int i = 0; i < count; i++)
			{
				if (Read(buff, 0, buff.Length) != buff.Length)
					throw new EndOfStreamException();

				data[i] = BitConverterEx.ToChar(buff, 0, false);
			}

			return data;
		}


		#region Overriden
		public override string ReadString()
		{
			throw new NotImplementedException("Specific for .NET system.");
		}

		public override sbyte ReadSByte()
		{
			throw new NotImplementedException("Specific for .NET system.");
		}
		#endregion
	}
}
