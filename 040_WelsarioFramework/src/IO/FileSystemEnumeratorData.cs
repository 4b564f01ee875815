/*
 * Snapshot of one enumerated entry taken from a FindData record: its containing directory, a
 * FileInfo for the combined path, its size and its attributes.
 */
using System.IO;
using Welsario.Framework.IO.Win32;

namespace Welsario.Framework.IO
{
	public class FileSystemEnumeratorData
	{
		internal FileSystemEnumeratorData(DirectoryInfo folder, FindData findData)
		{
			Directory = folder;
			File = new FileInfo(Path.Combine(folder.FullName, findData.fileName));
			// The size arrives as two 32-bit halves; high 1 and low 16 give 4294967296 + 16 =
			// 4294967312.
			FileSize = ((long)findData.nFileSizeHigh << 32) + (long)findData.nFileSizeLow;
			FileAttributes = (FileAttributes)findData.fileAttributes;
		}

		public override string ToString()
		{
			return File.FullName;
		}

		public DirectoryInfo Directory { get; private set; }
		public FileInfo File { get; private set; }
		public long FileSize { get; private set; }
		public FileAttributes FileAttributes { get; private set; }
	}
}
