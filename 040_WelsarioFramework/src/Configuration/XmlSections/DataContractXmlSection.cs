/*
 * Keeps a whole configuration section as one object of type T, read and written by a
 * DataContractXmlSectionSerializer built for the section's root element name. The serializer is
 * created lazily once per section instance and is then bound to the first root name it was asked
 * for. Static helpers look the section up through ConfigurationManager and hand back its stored
 * object.
 */
using System;
using System.Configuration;
using System.Xml;
using System.Xml.Serialization;
using Welsario.Framework.Net4;

namespace Welsario.Framework.Configuration.XmlSections
{
	public class DataContractXmlSection<T> : ConfigurationSection
	{
		/// <summary>
		/// Pairs a root name with a lazy serializer, so the serializer is only constructed on the
		/// first read of Value.
		/// </summary>
		private class SerializerFactory<T1>
		{
			public readonly string RootName;
			public Net4.Lazy<DataContractXmlSectionSerializer<T1>> Serializer { get; private set; }
			public SerializerFactory(string rootName)
			{
				RootName = rootName;
				Serializer = new Net4.Lazy<DataContractXmlSectionSerializer<T1>>(() => new DataContractXmlSectionSerializer<T1>(rootName));
			}
		}

		private SerializerFactory<T> _serializerFactory;

		/// <see cref="XmlSection{T}.ConfigurationItem"/>
		public T ConfigurationItem { get; protected set; }

		private DataContractXmlSectionSerializer<T> GetSerializer(string rootName)
		{
			// The first call fixes the root name; for example, reading as "app" and later saving
			// as "other" throws InvalidOperationException.
			if (_serializerFactory == null)
				_serializerFactory = new SerializerFactory<T>(rootName);
			else if (_serializerFactory.RootName != rootName)
				throw new InvalidOperationException("_serializerFactory.RootName != rootName");
			return _serializerFactory.Serializer.Value;
		}

		protected DataContractXmlSection() : base() { }
		public DataContractXmlSection(T configurationItem)
			: base()
		{
			ConfigurationItem = configurationItem;
			Init();
		}

		/// <see cref="XmlSection{T}.DeserializeSection"/>
		protected override void DeserializeSection(XmlReader reader)
		{
			ConfigurationItem = GetSerializer(SectionInformation.Name).ReadObject(reader);
		}
		/// <see cref="XmlSection{T}.SerializeSection"/>
		protected override string SerializeSection(ConfigurationElement parentElement, string name, ConfigurationSaveMode saveMode)
		{
			return GetSerializer(name).Serialize(ConfigurationItem, false);
		}
		
		/// <see cref="XmlSection{T}.IsModified"/>
		protected override bool IsModified()
		{
			// Always reporting a change means that saving the configuration always writes this
			// section out.
			return true;
		}

		/// <see cref="XmlSection{T}.GetSection(string)"/>
		public static T GetSection(string sectionName)
		{
			// A missing section gives null and so default(T), while a section registered with
			// another handler type makes this cast throw InvalidCastException.
			var section = (DataContractXmlSection<T>)ConfigurationManager.GetSection(sectionName);
			if (section == null)
				return default(T);
			return section.ConfigurationItem;
		}
		/// <see cref="XmlSection{T}.TryGetSection(string, out T)"/>
		public static bool TryGetSection(string sectionName, out T setting)
		{
			var section = (DataContractXmlSection<T>)ConfigurationManager.GetSection(sectionName);
			if (section == null)
			{
				setting = default(T);
				return false;
			}
			setting = section.ConfigurationItem;
			return true;
		}
	}
}
