using System.IO;

namespace Welsario.Framework
{
	/// <summary>
	/// CRC-32 as in zip and Ethernet (polynomial 0xEDB88320, reflected, start and final xor
	/// 0xFFFFFFFF).
	/// </summary>
	public static class CRC32
	{
		private static readonly uint[] table = MakeTable();

		private static uint[] MakeTable()
		{
			var t = new uint[256];
			for (uint n = 0; n < 256; n++)
			{
				uint c = n;
				for (int k = 0; k < 8; k++)
					c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
				t[n] = c;
			}
			return t;
		}

		/// <summary>
		/// The checksum of the stream's bytes from its current position to its end.
		/// </summary>
		public static uint ComputeChecksum(Stream stream)
		{
			uint crc = 0xFFFFFFFF;
			byte[] block = new byte[64 * 1024];
			int n;
			while ((n = stream.Read(block, 0, block.Length)) > 0)
				for (int i = 0; i < n; i++)
					crc = table[(crc ^ block[i]) & 0xFF] ^ (crc >> 8);
			return crc ^ 0xFFFFFFFF;
		}
	}
}
