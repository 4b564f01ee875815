/*
 * Records which assembly and type belong to a configuration folder, plus an optional display name,
 * under three reserved keys inside that folder. Save writes those keys through a session. Load
 * reads them back into a new instance, and HaveSpec checks only the assembly key.
 * ConfigurationType turns the stored names into a Type on demand.
 */
using System;
using System.IO;
using System.Reflection;
using Unity;

namespace Welsario.Configuration.Base
{
	public class ConfigurationUIFolderSpec
	{
		private readonly string folder;
		private string displayName;
		private string configurationAssemblyName;
		private string configurationTypeName;

		public string Folder { get { return folder; } }
		public string DisplayName { get { return displayName; } set { displayName = value; } }
		public string ConfigurationAssemblyName { get { return configurationAssemblyName; } }
		public string ConfigurationTypeName { get { return configurationTypeName; } }

		/// <summary>
		/// The assembly is loaded again on every read, and Assembly.GetType returns null when the
		/// type name is not found in it.
		/// </summary>
		public Type ConfigurationType
		{
			get
			{
				var assy = Assembly.Load(configurationAssemblyName);
				return assy.GetType(configurationTypeName);
			}
		}

		public ConfigurationUIFolderSpec(string folder, string configurationAssemblyName, string configurationTypeName)
		{
			this.folder = folder;
			this.configurationAssemblyName = configurationAssemblyName;
			this.configurationTypeName = configurationTypeName;
		}

		public ConfigurationUIFolderSpec(string folder, Type uiType)
		{
			this.folder = folder;

			// A null uiType leaves both names null, and Save then writes them as null.
			if (uiType != null)
			{
				// Only the simple assembly name is kept, without version or culture, so
				// Assembly.Load later resolves the assembly by that name alone.
				configurationAssemblyName = uiType.Assembly.GetName().Name;
				configurationTypeName = uiType.FullName;
			}
		}

		public void Save(IConfigurationSession session)
		{
			session.Write(Path.Combine(folder, "$UISPECASSEMBLY"), configurationAssemblyName);
			session.Write(Path.Combine(folder, "$UISPECTYPE"), configurationTypeName);
			// The display-name key is written only when a name was set. Load takes whatever
			// ReadString returns for that key.
			if (displayName != null)
				session.Write(Path.Combine(folder, "$UISPECDISPLAYNAME"), displayName);
		}

		public static ConfigurationUIFolderSpec Load(IConfigurationSession session, string folderPath)
		{
			var assmName = session.ReadString(Path.Combine(folderPath, "$UISPECASSEMBLY"));
			var typeName = session.ReadString(Path.Combine(folderPath, "$UISPECTYPE"));
			var displayName = session.ReadString(Path.Combine(folderPath, "$UISPECDISPLAYNAME"));
			// The object initializer can assign the private field directly because this code runs
			// inside the class itself.
			return new ConfigurationUIFolderSpec(folderPath, assmName, typeName) { displayName = displayName };
		}

		public static bool HaveSpec(IConfigurationSession session, string folderPath)
		{
			// A folder counts as having a spec whenever its assembly key reads back non-null, even
			// if the type key is absent.
			return session.ReadString(Path.Combine(folderPath, "$UISPECASSEMBLY")) != null;
		}
	}
}
