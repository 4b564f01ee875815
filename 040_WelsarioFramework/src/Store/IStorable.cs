using System;
using System.Xml;

namespace Welsario.Framework
{
	/// <summary>
	/// An object that writes itself to an XML element and reads itself back.
	/// </summary>
	public interface IStorable
	{
		void Load(XmlElement e, StoreCollection collection);
		XmlElement Save(XmlDocument document, StoreCollection collection);
	}

	/// <summary>
	/// An object known by a Guid, so references to it can be stored and restored.
	/// </summary>
	public interface IGuidObject
	{
		Guid Guid { get; set; }
	}
}
