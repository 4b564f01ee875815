/*
 * Supplies the default overlay script for any image: the OverlaysBase and DefaultOverlay Python
 * modules, with ImageOverlay as the class to run. The DefaultOverlaySource setting decides where
 * module source comes from: the embedded resource, a file in an Overlays folder beside the
 * assembly, or preset storage. The file and storage forms are seeded from the embedded resource
 * the first time. After that, the stored copy is read instead, so edits to it take effect.
 */
using System;
using System.IO;
using System.Reflection;
using Welsario.Framework;
using Welsario.Framework.IO;
using Welsario.MultiVox.Configuration;
using Welsario.MultiVox.BaseControllers.OverlayController;
using Welsario.Imaging;
using LocalSettings = Welsario.MultiVox.Configuration.LocalSettings;

namespace Welsario.MultiVox.BaseControllers.OverlayController2
{
	public class DefaultSourceSelector : IOverlaySourceSelector
	{
		private static string localDirectoryPath;

		static DefaultSourceSelector()
		{
			localDirectoryPath = Path.Combine(
				Path.GetDirectoryName(typeof(DefaultSourceSelector).Assembly.Location), "Overlays");
		}

		public OverlayScript GetScript(Image image)
		{
			// The image is ignored, and the module sources are loaded again on every call.
			return new OverlayScript {Modules = GetDefaultModules(), OverlayClassName = "ImageOverlay"};
		}

		public static OverlayModule[] GetDefaultModules()
		{
			return new[]
			{
				new OverlayModule
				{
					ModuleName = "OverlaysBase",
					Source = LoadFromEmbedded(typeof(DefaultSourceSelector).Assembly,
						"Welsario.MultiVox.BaseControllers.OverlayController2", "OverlaysBase.py")
				},
				new OverlayModule
				{
					ModuleName = "DefaultOverlay",
					Source = LoadFromEmbedded(typeof(DefaultSourceSelector).Assembly,
						"Welsario.MultiVox.BaseControllers.OverlayController2", "DefaultOverlay.py")
				},
			};
		}

		public static string LoadFromEmbedded(Assembly assembly, string @namespace, string fname)
		{
			if (SerializableSettings<LocalSettings>.Instance.DefaultOverlaySource == DefaultOverlaySource.Embedded)
			{
				return ReadSource(assembly, @namespace, fname);
			}
			if (SerializableSettings<LocalSettings>.Instance.DefaultOverlaySource == DefaultOverlaySource.File)
			{
				var filePath = Path.Combine(localDirectoryPath, @namespace + "." + fname);
				// Writes the file only when it is missing, so an existing local copy is never
				// overwritten. The file name is the resource name, namespace plus "." plus file
				// name, for example
				// "Welsario.MultiVox.BaseControllers.OverlayController2.OverlaysBase.py".
				if (!new FileInfo(filePath).Exists)
				{
					var directoryInfo = new DirectoryInfo(Path.GetDirectoryName(filePath));
					if(!directoryInfo.Exists)
						directoryInfo.Create();
					using (var source = assembly.GetManifestResourceStream(@namespace + "." + fname))
					using (var destination = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None))
						StreamHelper.CopyStreams(source, destination);
				}
				return File.ReadAllText(filePath);
			}
			if (SerializableSettings<LocalSettings>.Instance.DefaultOverlaySource == DefaultOverlaySource.Storage)
			{
				var storage = Welsario.MultiVox.Base.DependencyInjection.Get<Welsario.MultiVox.Base.PresetManagement.IPresetStorage<StorageOverlay>>();
				// The storage key puts the assembly's simple name in front of that resource name.
				var key = string.Format("{0}.{1}.{2}", assembly.GetName().Name, @namespace, fname);
				if (storage.Presets.ContainsKey(key))
					return storage.Presets[key].OverlaySource;
				else
				{
					var source = ReadSource(assembly, @namespace, fname);
					storage.SavePreset(key, new StorageOverlay(source));
					return source;
				}
			}
			// Any other value of DefaultOverlaySource throws.
			throw new InvalidOperationException();
		}

		private static string ReadSource(Assembly assembly, string @namespace, string fname)
		{
			using (var source = assembly.GetManifestResourceStream(@namespace + "." + fname))
			using (var reader = new StreamReader(source))
				return reader.ReadToEnd();
		}
	}
}
