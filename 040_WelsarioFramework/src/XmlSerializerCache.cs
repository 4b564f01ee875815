using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Welsario.Framework
{
	/// <summary>
	/// One XmlSerializer per type: building a serializer generates an assembly, so it is done once.
	/// </summary>
	public static class XmlSerializerCache
	{
		private static readonly Dictionary<Type, XmlSerializer> serializers = new Dictionary<Type, XmlSerializer>();

		public static XmlSerializer GetSerializer(Type type)
		{
			lock (serializers)
			{
				XmlSerializer serializer;
				if (!serializers.TryGetValue(type, out serializer))
					serializers.Add(type, serializer = new XmlSerializer(type));
				return serializer;
			}
		}
	}
}
