/*
 * Lets XmlSerializer write a dictionary as one item element per entry, holding key and value
 * elements, and read it back. The serializer writes the wrapping element around WriteXml, but
 * ReadXml must consume that wrapper itself, so both methods must agree on names and nesting.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Welsario.Framework
{
	/// <summary>
	/// A Dictionary that XmlSerializer can write and read: one &lt;item&gt; per entry holding
	/// &lt;key&gt; and &lt;value&gt;.
	/// </summary>
	[XmlRoot("dictionary")]
	public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
	{
		public XmlSchema GetSchema()
		{
			return null;
		}

		public void ReadXml(XmlReader reader)
		{
			var keySerializer = new XmlSerializer(typeof(TKey));
			var valueSerializer = new XmlSerializer(typeof(TValue));
			// An empty wrapper such as <dictionary/> has no end tag, so after stepping past it
			// there is nothing more to read.
			bool empty = reader.IsEmptyElement;
			reader.Read();
			if (empty)
				return;
			reader.MoveToContent();
			while (reader.NodeType != XmlNodeType.EndElement && reader.NodeType != XmlNodeType.None)
			{
				reader.ReadStartElement("item");
				reader.ReadStartElement("key");
				TKey key = (TKey)keySerializer.Deserialize(reader);
				reader.ReadEndElement();
				reader.ReadStartElement("value");
				TValue value = (TValue)valueSerializer.Deserialize(reader);
				reader.ReadEndElement();
				reader.ReadEndElement();
				// The indexer, unlike Add, lets a repeated key keep its last value instead of
				// throwing.
				this[key] = value;
				reader.MoveToContent();
			}
			// Consumes the wrapper's end tag, which WriteXml never writes itself.
			reader.ReadEndElement();
		}

		public void WriteXml(XmlWriter writer)
		{
			var keySerializer = new XmlSerializer(typeof(TKey));
			var valueSerializer = new XmlSerializer(typeof(TValue));
			foreach (KeyValuePair<TKey, TValue> pair in this)
			{
				writer.WriteStartElement("item");
				writer.WriteStartElement("key");
				keySerializer.Serialize(writer, pair.Key);
				writer.WriteEndElement();
				writer.WriteStartElement("value");
				valueSerializer.Serialize(writer, pair.Value);
				writer.WriteEndElement();
				writer.WriteEndElement();
			}
		}
	}
}
