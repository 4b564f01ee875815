using System;
using System.Configuration;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Welsario.Framework.Net4;

namespace Welsario.Framework.Configuration.XmlSections
{
	/// <summary>
	/// Старый способ .NET 2.0. Штука неприятная, потому что деализация не делается сразу, поэтому не загружается сборка с описанием типа. https://connect.microsoft.com/VisualStudio/feedback/ViewFeedback.aspx?FeedbackID=409894
	/// </summary>
	public class XmlSection<T> : ConfigurationSection
	{
		private class SerializerFactory<T1>
		{
			public readonly string RootName;
			/// <summary>
			/// Lazy defers building the XmlSerializer until the first read or write, because
			/// constructing one generates serialization code and is costly.
			/// </summary>
			public Net4.Lazy<XmlSerializer> Serializer { get; private set; }
			public SerializerFactory(string rootName)
			{
				RootName = rootName;
				// The root element is set to the section name, so the section's own element maps
				// onto T whatever root name T declares.
				Serializer = new Net4.Lazy<XmlSerializer>(() =>
				{
					return new XmlSerializer(typeof(T1), new XmlRootAttribute(RootName));
				});
			}
		}

		private SerializerFactory<T> _serializerFactory;

		/// <summary>
		/// "Сырая" настройка элемента из Xml, используется для кэширования
		/// </summary>
		public T ConfigurationItem { get; protected set; }

		private XmlSerializer GetSerializer(string rootName)
		{
			// The serializer is tied to the first root name seen by this instance. A later call
			// with another name throws instead of producing XML under a mismatched root.
			if (_serializerFactory == null)
				_serializerFactory = new SerializerFactory<T>(rootName);
			else if (_serializerFactory.RootName != rootName)
				throw new InvalidOperationException("_serializerFactory.RootName != rootName");
			return _serializerFactory.Serializer.Value;
		}
		protected XmlSection() : base() { }
		public XmlSection(T configurationItem)
			: base()
		{
			ConfigurationItem = configurationItem;
			Init();
		}
		/// <summary>
		/// Делает то же, что и <see cref="System.Configuration.IConfigurationSectionHandler.Create"/>
		/// </summary>
		protected override void DeserializeSection(XmlReader reader)
		{
			ConfigurationItem = (T)GetSerializer(SectionInformation.Name).Deserialize(reader);
		}
		protected override string SerializeSection(ConfigurationElement parentElement, string name, ConfigurationSaveMode saveMode)
		{
			var sw = new XmlSectionWriter(new StringWriter());
			GetSerializer(name).Serialize(sw, ConfigurationItem);
			return sw.ToString();
		}
		
		/// <summary>
		/// Похоже может не срабатывать
		/// </summary>
		protected override bool IsModified()
		{
			// Always true, so saving the configuration rewrites this section even when
			// ConfigurationItem was never changed.
			return true;
		}

		/// <summary>
		/// Получает конфигурационный объект по имени секции, если нет секции, то <see cref="default{T}"/>
		/// </summary>
		public static T GetSection(string sectionName)
		{
			// Throws InvalidCastException if the name belongs to a section of another type. Only
			// an absent section yields default(T).
			var section = (XmlSection<T>)ConfigurationManager.GetSection(sectionName);
			if (section == null)
				return default(T);
			return section.ConfigurationItem;
		}
		/// <summary>
		/// Возвращает наличие секции и установленное значение для параметра <paramref name="setting"/>
		/// </summary>
		/// <param name="sectionName">Имя секции</param>
		/// <param name="setting">[out] Конфигурационный объект</param>
		/// <returns>Существует ли секция с именем <paramref name="sectionName"/>, если нет, то метод возвращает <see cref="default{T}">null</see> и <paramref name="setting"/> инициализируется из <see cref="default{T}"/></returns>
		public static bool TryGetSection(string sectionName, out T setting)
		{
			var section = (XmlSection<T>)ConfigurationManager.GetSection(sectionName);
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
