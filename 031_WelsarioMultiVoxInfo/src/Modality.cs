/*
 * Modality entry with a Guid, name and code name, stored to and from XML attributes through
 * IStorable. Equality and hashing use only CodeName, so two entries with different Guids but the
 * same code name count as equal.
 */
using System;
using Welsario.Framework;
using System.Xml;

namespace Welsario.MultiVox.Info
{
	[Serializable]
	public class Modality : IStorable , IGuidObject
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
			// Load overwrites the Guid generated at construction with the stored one; a malformed
			// Guid attribute makes the Guid constructor throw.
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
		public override bool Equals(object obj)
		{
			if(obj == null) { return false; }
			Modality value = (Modality)obj;
			return value.codeName == codeName;
		}

		public override int GetHashCode()
		{
			return codeName.GetHashCode();
		}
	}
}
