using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace Welsario.Framework.IO
{
	/// <summary>
	/// File system rights.
	/// </summary>
	public static class Security
	{
		private static SecurityIdentifier World
		{
			get { return new SecurityIdentifier(WellKnownSidType.WorldSid, null); }
		}

		/// <summary>
		/// Lets everyone (the World SID) read and write the file.
		/// </summary>
		public static void AddReadWriteRightsToWorldSid(this FileInfo file)
		{
			FileSecurity security = file.GetAccessControl();
			security.AddAccessRule(new FileSystemAccessRule(World, FileSystemRights.Read | FileSystemRights.Write | FileSystemRights.Modify, AccessControlType.Allow));
			file.SetAccessControl(security);
		}

		/// <summary>
		/// Lets everyone read and write the folder and, by inheritance, what it holds.
		/// </summary>
		public static void AddReadWriteRightsToWorldSid(this DirectoryInfo directory)
		{
			DirectorySecurity security = directory.GetAccessControl();
			security.AddAccessRule(new FileSystemAccessRule(World, FileSystemRights.Read | FileSystemRights.Write | FileSystemRights.Modify,
				InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.None, AccessControlType.Allow));
			directory.SetAccessControl(security);
		}
	}
}
