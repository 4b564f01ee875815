using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.Serialization;

namespace Welsario.MultiVox.Configuration
{
	/// <summary>
	/// Colours by name (shape type names), stored as ARGB values.
	/// </summary>
	[Serializable]
	public class StringColorTable
	{
		public class Entry
		{
			[XmlAttribute]
			public string Key;

			[XmlAttribute]
			public int Argb;
		}

		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		readonly List<string> keys = new List<string>();

		[XmlIgnore]
		public string[] Keys
		{
			get { return keys.ToArray(); }
		}

		/// <summary>
		/// Setting a name that is not in the table adds it.
		/// </summary>
		public Color this[string key]
		{
			get { return colors[key]; }
			set
			{
				if (!colors.ContainsKey(key))
					keys.Add(key);
				colors[key] = value;
			}
		}

		public void Add(string key, Color color)
		{
			colors.Add(key, color);
			keys.Add(key);
		}

		[XmlElement("Color")]
		public Entry[] Entries
		{
			get { return keys.Select(k => new Entry { Key = k, Argb = colors[k].ToArgb() }).ToArray(); }
			set
			{
				colors.Clear();
				keys.Clear();
				if (value != null)
					foreach (var e in value)
						this[e.Key] = Color.FromArgb(e.Argb);
			}
		}
	}
}
