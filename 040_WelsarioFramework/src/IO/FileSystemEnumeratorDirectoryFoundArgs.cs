/*
 * Event data for a directory met during enumeration, carrying the root, the current folder, the
 * file pattern and the depth, plus a ScanOptions value a handler can set.
 */
using System;
using System.IO;
using Welsario.Framework.IO.Win32;

namespace Welsario.Framework.IO
{
	public class FileSystemEnumeratorDirectoryFoundArgs : EventArgs
	{
		internal FileSystemEnumeratorDirectoryFoundArgs(DirectoryInfo folder, DirectoryInfo rootFolder, string fileSpec, int depth, FindData findData)
		{
			RootDirectory = rootFolder;
			CurrentDirectory = folder;

			// With null findData, FileSize and FileAttributes keep their default of zero.
			if (findData != null)
			{
				FileSize = ((long)findData.nFileSizeHigh << 32) + (long)findData.nFileSizeLow;
				FileAttributes = (FileAttributes)findData.fileAttributes;
			}

			Depth = depth;
			FileSpec = fileSpec;
		}

		public DirectoryInfo RootDirectory { get; private set; }
		public DirectoryInfo CurrentDirectory { get; private set; }
		public string FileSpec { get; private set; }
		public int Depth { get; private set; }

		// Limited
		public FileAttributes FileAttributes { get; private set; }
		public long FileSize { get; private set; }

		/// <summary>
		/// The constructor never sets this, so it starts as Scan, the enum's first member.
		/// </summary>
		public DirectoryScanOptions ScanOptions { get; set; }

		public enum DirectoryScanOptions
		{
			Scan,
			Ignore,
			Leave
		}
	}
}
