/*
 * Event data for an exception raised on a folder path; Throw starts true and is the only property
 * a handler can change.
 */
using System;
using Welsario.Framework.IO.Win32;

namespace Welsario.Framework.IO
{
	public class FileSystemEnumeratorPathToLongExceptionArgs : EventArgs
	{
		internal FileSystemEnumeratorPathToLongExceptionArgs(string folderPath, FindData findData, Exception ex)
		{
			// Only folderPath is checked; findData and ex may be null.
			if (folderPath == null)
				throw new ArgumentNullException("folderPath");

			FolderPath = folderPath;
			FindData = findData;
			Exception = ex;
			Throw = true;
		}

		public string FolderPath { get; private set; }

		public FindData FindData { get; private set; }

		public Exception Exception { get; private set; }

		public bool Throw { get; set;  }
	}
}
