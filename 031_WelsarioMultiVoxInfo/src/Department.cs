/*
 * Reference entry with a Guid, name and code name that implements IStorable by mapping those three
 * fields to and from XML attributes.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using Welsario.Framework;

namespace Welsario.MultiVox.Info
{
	[Serializable]
	public class Department : IStorable, IGuidObject
	{
		Guid guid = Guid.NewGuid();
		public Guid Guid
		{
			get { return guid; }
			set { guid = value; }
		}

		string name;
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		string codeName;
		public string CodeName
		{
			get { return codeName; }
			set { codeName = value; }
		}

		#region IStorable Members

		public void Load(XmlElement e, StoreCollection collection)
		{
			// The Guid constructor throws a FormatException when the Guid attribute is absent or
			// not a valid Guid string, so loading stops there.
			this.guid = new Guid(e.GetAttribute("Guid"));
			this.codeName = e.GetAttribute("CodeName");
			this.name = e.GetAttribute("Name");
		}

		public XmlElement Save(XmlDocument document, StoreCollection collection)
		{
			XmlElement result = document.CreateElement("Modality");
			result.SetAttribute("Guid", guid.ToString());
			result.SetAttribute("Name", name);
			result.SetAttribute("CodeName", codeName);

			return result;
		}

		#endregion
	}
}
