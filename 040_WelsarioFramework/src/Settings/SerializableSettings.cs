using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace Welsario.Framework
{
	/// <summary>
	/// One shared instance of the settings class T, read from and written to an XML file whose
	/// folder is given by the <see cref="SerializableSettingsAttribute"/> on T. The file name is
	/// the full name of T with ".xml". A missing or unreadable file gives a new T.
	/// </summary>
	public class SerializableSettings<T> where T : class, new()
	{
		private static readonly object sync = new object();
		private static T instance;

		public static T Instance
		{
			get
			{
				lock (sync)
				{
					if (instance == null)
						instance = ReadFile();
					return instance;
				}
			}
		}

		private static SerializableSettingsLocation Location
		{
			get { return Attribute.Location; }
		}

		/// <summary>
		/// The settings file, or null for Database and Context settings, which have none.
		/// </summary>
		public static string FilePath
		{
			get
			{
				string folder;
				switch (Location)
				{
					case SerializableSettingsLocation.Execution:
						folder = AppDomain.CurrentDomain.BaseDirectory;
						break;
					case SerializableSettingsLocation.UserLocal:
						folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Welsario");
						break;
					case SerializableSettingsLocation.Machine:
						folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Welsario");
						break;
					case SerializableSettingsLocation.User:
						folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Welsario");
						break;
					default:
						return null;
				}
				return Path.Combine(folder, typeof(T).FullName + ".xml");
			}
		}

		/// <summary>
		/// Reads the settings file again; Instance becomes what it holds.
		/// </summary>
		public static T Load()
		{
			T loaded = ReadFile();
			lock (sync)
				instance = loaded;
			return loaded;
		}

		/// <summary>
		/// Reads the settings from a stream; Instance becomes what it holds. An empty stream gives
		/// a new T.
		/// </summary>
		public static T Load(Stream stream)
		{
			string text = new StreamReader(stream, Encoding.UTF8).ReadToEnd();
			T loaded = text.Trim().Length == 0 ? new T() : Deserialize(text);
			lock (sync)
				instance = loaded;
			return loaded;
		}

		/// <summary>
		/// Writes Instance to its file.
		/// </summary>
		public static void SaveSettings()
		{
			Write(Instance);
		}

		/// <summary>
		/// Writes this object to the settings file (nothing for Database and Context settings).
		/// </summary>
		public void Save()
		{
			Write(this as T);
		}

		/// <summary>
		/// Writes this object to a stream, from its current position.
		/// </summary>
		public void Save(Stream stream)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(Serialize(this as T));
			stream.Write(bytes, 0, bytes.Length);
			stream.Flush();
		}

		private static SerializableSettingsAttribute Attribute
		{
			get
			{
				var attributes = typeof(T).GetCustomAttributes(typeof(SerializableSettingsAttribute), true);
				return attributes.Length > 0 ? (SerializableSettingsAttribute)attributes[0] : new SerializableSettingsAttribute();
			}
		}

		private static void Write(T settings)
		{
			string path = FilePath;
			if (path == null || settings == null)
				return;
			try
			{
				Directory.CreateDirectory(Path.GetDirectoryName(path));
				File.WriteAllText(path, Serialize(settings), Encoding.UTF8);
			}
			catch (Exception e)
			{
				if (!(e is IOException || e is UnauthorizedAccessException))
					throw;
				Trace.TraceError("Settings {0} not saved to {1}: {2}", typeof(T).FullName, path, e.Message);
			}
		}

		private static T ReadFile()
		{
			string path = FilePath;
			if (path == null || !File.Exists(path))
				return new T();
			try
			{
				return Deserialize(File.ReadAllText(path, Encoding.UTF8));
			}
			catch (Exception e)
			{
				Trace.TraceError("Settings {0} not read from {1}: {2}", typeof(T).FullName, path, e.Message);
				return new T();
			}
		}

		private static string Serialize(T settings)
		{
			ISerializableSettingsSerializer serializer = CreateSerializer();
			if (serializer != null)
				return serializer.Serialize(typeof(T), settings);
			using (var writer = new StringWriter())
			{
				new XmlSerializer(typeof(T)).Serialize(writer, settings);
				return writer.ToString();
			}
		}

		private static T Deserialize(string text)
		{
			ISerializableSettingsSerializer serializer = CreateSerializer();
			if (serializer != null)
				return (T)serializer.DeSerialize(typeof(T), text);
			using (var reader = new StringReader(text))
				return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
		}

		private static ISerializableSettingsSerializer CreateSerializer()
		{
			Type type = Attribute.Serializer;
			return type == null ? null : (ISerializableSettingsSerializer)Activator.CreateInstance(type);
		}
	}
}
