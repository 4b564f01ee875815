using System;
using System.Collections.Generic;

namespace Welsario.MultiVox.Configuration
{
	/// <summary>
	/// Settings kept per sheet window.
	/// </summary>
	[Serializable]
	public class WindowInfo
	{
		public bool ShowRulers;
	}

	/// <summary>
	/// Window settings by window index; reading an index past the end adds default entries up to
	/// it, so every window has its own entry.
	/// </summary>
	public class WindowInfoList
	{
		readonly List<WindowInfo> items;

		public WindowInfoList()
		{
			items = new List<WindowInfo>();
		}

		public WindowInfoList(IEnumerable<WindowInfo> items)
		{
			this.items = new List<WindowInfo>(items);
		}

		public WindowInfo this[int index]
		{
			get
			{
				while (items.Count <= index)
					items.Add(new WindowInfo());
				return items[index];
			}
		}

		public WindowInfo[] ToArray()
		{
			return items.ToArray();
		}
	}

	/// <summary>
	/// Stored state of one monitor when several screens are used.
	/// </summary>
	[Serializable]
	public class MonitorState
	{
	}
}
