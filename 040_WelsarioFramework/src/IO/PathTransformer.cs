using System;
using System.IO;

namespace Welsario.Framework
{
	/// <summary>
	/// Turns paths into paths relative to the folder of a given file (e.g. a DICOMDIR), and back.
	/// </summary>
	public class PathTransformer
	{
		private readonly string root;

		public PathTransformer(string filePath)
		{
			root = Path.GetDirectoryName(Path.GetFullPath(filePath));
		}

		/// <summary>
		/// The path relative to the root folder. A path outside the root throws when mustBeInside,
		/// else it is reached through "..".
		/// </summary>
		public string AbsoluteToRelative(string path, bool mustBeInside)
		{
			string full = Path.GetFullPath(path);
			Uri rootUri = new Uri(root.EndsWith(Path.DirectorySeparatorChar.ToString()) ? root : root + Path.DirectorySeparatorChar);
			string relative = Uri.UnescapeDataString(rootUri.MakeRelativeUri(new Uri(full)).ToString())
				.Replace('/', Path.DirectorySeparatorChar);
			if (mustBeInside && (relative.StartsWith("..") || Path.IsPathRooted(relative)))
				throw new ArgumentException("The path " + path + " is not inside " + root + ".", "path");
			return relative;
		}
	}
}
