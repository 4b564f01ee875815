using System.IO;
using System.Text;

namespace Welsario.Framework.IO
{
	/// <summary>
	/// A BinaryReader that may leave its stream open when disposed.
	/// </summary>
	public class BinaryReaderEx : BinaryReader
	{
		public BinaryReaderEx(Stream stream)
			: base(stream)
		{
		}

		public BinaryReaderEx(Stream stream, bool closeStreamOnDispose)
			: base(stream, new UTF8Encoding(), !closeStreamOnDispose)
		{
		}

		public BinaryReaderEx(Stream stream, Encoding encoding)
			: base(stream, encoding)
		{
		}

		public BinaryReaderEx(Stream stream, Encoding encoding, bool closeStreamOnDispose)
			: base(stream, encoding, !closeStreamOnDispose)
		{
		}
	}

	/// <summary>
	/// A BinaryWriter that may leave its stream open when disposed.
	/// </summary>
	public class BinaryWriterEx : BinaryWriter
	{
		public BinaryWriterEx(Stream stream)
			: base(stream)
		{
		}

		public BinaryWriterEx(Stream stream, bool closeStreamOnDispose)
			: base(stream, new UTF8Encoding(), !closeStreamOnDispose)
		{
		}

		public BinaryWriterEx(Stream stream, Encoding encoding, bool closeStreamOnDispose)
			: base(stream, encoding, !closeStreamOnDispose)
		{
		}
	}
}
