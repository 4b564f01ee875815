using System;

namespace Welsario.Framework
{
	/// <summary>
	/// Names where the settings of a class are kept, and optionally the serializer
	/// (an <see cref="ISerializableSettingsSerializer"/> type; XmlSerializer when not given).
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = false)]
	public class SerializableSettingsAttribute : Attribute
	{
		public SerializableSettingsAttribute()
			: this(SerializableSettingsLocation.Default)
		{
		}

		public SerializableSettingsAttribute(SerializableSettingsLocation location)
		{
			Location = location;
		}

		public SerializableSettingsLocation Location { get; private set; }

		public Type Serializer { get; set; }
	}

	/// <summary>
	/// Turns a settings object into text and back.
	/// </summary>
	public interface ISerializableSettingsSerializer
	{
		string Serialize(Type type, object instance);
		object DeSerialize(Type type, string serialized);
	}
}
