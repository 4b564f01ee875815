/*
 * Reads and writes numbers in a chosen byte order by wrapping BitConverter, which uses the
 * machine's order. Each reader copies just the bytes it needs into a new array. It reverses the
 * copy when the wanted order differs from the machine's, then decodes the copy at index 0. Each
 * writer reverses BitConverter's output in the same case. The caller's input array is never
 * modified.
 */
using System;

namespace Welsario.Framework
{
	/// <summary>
	/// BitConverter with the byte order given: littleEndian true reads/writes the lowest byte
	/// first, false the highest first, whatever the machine's order.
	/// </summary>
	public static class BitConverterEx
	{
		private static byte[] Ordered(byte[] value, int startIndex, int count, bool littleEndian)
		{
			if (value == null)
				throw new ArgumentNullException("value");
			// The whole field must fit, not just its start. For example, ToInt32 at startIndex 6
			// of an 8-byte array fails here, since 6 + 4 > 8.
			if (startIndex < 0 || startIndex + count > value.Length)
				throw new ArgumentOutOfRangeException("startIndex");
			byte[] bytes = new byte[count];
			Array.Copy(value, startIndex, bytes, 0, count);
			// Example: bytes 12 34 read by ToUInt16 with littleEndian false on a little-endian
			// machine become 34 12, which BitConverter decodes as 0x1234.
			if (BitConverter.IsLittleEndian != littleEndian)
				Array.Reverse(bytes);
			return bytes;
		}

		/// <summary>
		/// Reverses in place, so the array must belong to the caller; BitConverter.GetBytes returns
		/// a new array on each call.
		/// </summary>
		private static byte[] Ordered(byte[] bytes, bool littleEndian)
		{
			if (BitConverter.IsLittleEndian != littleEndian)
				Array.Reverse(bytes);
			return bytes;
		}

		public static short ToInt16(byte[] value, int startIndex, bool littleEndian) { return BitConverter.ToInt16(Ordered(value, startIndex, 2, littleEndian), 0); }
		public static int ToInt32(byte[] value, int startIndex, bool littleEndian) { return BitConverter.ToInt32(Ordered(value, startIndex, 4, littleEndian), 0); }
		public static long ToInt64(byte[] value, int startIndex, bool littleEndian) { return BitConverter.ToInt64(Ordered(value, startIndex, 8, littleEndian), 0); }
		public static ushort ToUInt16(byte[] value, int startIndex, bool littleEndian) { return BitConverter.ToUInt16(Ordered(value, startIndex, 2, littleEndian), 0); }
		public static uint ToUInt32(byte[] value, int startIndex, bool littleEndian) { return BitConverter.ToUInt32(Ordered(value, startIndex, 4, littleEndian), 0); }
		public static ulong ToUInt64(byte[] value, int startIndex, bool littleEndian) { return BitConverter.ToUInt64(Ordered(value, startIndex, 8, littleEndian), 0); }
		public static char ToChar(byte[] value, int startIndex, bool littleEndian) { return BitConverter.ToChar(Ordered(value, startIndex, 2, littleEndian), 0); }
		public static float ToSingle(byte[] value, int startIndex, bool littleEndian) { return BitConverter.ToSingle(Ordered(value, startIndex, 4, littleEndian), 0); }
		public static double ToDouble(byte[] value, int startIndex, bool littleEndian) { return BitConverter.ToDouble(Ordered(value, startIndex, 8, littleEndian), 0); }

		public static byte[] GetBytes(char value, bool littleEndian) { return Ordered(BitConverter.GetBytes(value), littleEndian); }
		public static byte[] GetBytes(ushort value, bool littleEndian) { return Ordered(BitConverter.GetBytes(value), littleEndian); }
		public static byte[] GetBytes(uint value, bool littleEndian) { return Ordered(BitConverter.GetBytes(value), littleEndian); }
	}
}
