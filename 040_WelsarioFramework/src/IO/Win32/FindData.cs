using System;
using System.Runtime.InteropServices;

namespace Welsario.Framework.IO.Win32
{
	/// <summary>
	/// WIN32_FIND_DATA, as FindFirstFile / FindNextFile fill it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public class FindData
	{
		public int fileAttributes;
		public System.Runtime.InteropServices.ComTypes.FILETIME creationTime;
		public System.Runtime.InteropServices.ComTypes.FILETIME lastAccessTime;
		public System.Runtime.InteropServices.ComTypes.FILETIME lastWriteTime;
		/// <summary>
		/// The size comes in two 32-bit halves: size = ((ulong)nFileSizeHigh &lt;&lt; 32) |
		/// nFileSizeLow.
		/// </summary>
		public uint nFileSizeHigh;
		public uint nFileSizeLow;
		public int dwReserved0;
		public int dwReserved1;
		/// <summary>
		/// The name is an inline array of MAX_PATH (260) UTF-16 characters, which ByValTStr with
		/// CharSet.Unicode marshals in place.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
		public string fileName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
		public string alternateFileName;
	}
}
