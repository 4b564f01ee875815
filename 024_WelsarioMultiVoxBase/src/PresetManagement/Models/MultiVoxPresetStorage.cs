/*
 * Keeps named presets of type T in memory and mirrors them to one named stream as an Items XML
 * document. The constructor reads that stream once. SavePreset and DeletePreset change the items
 * map under a shared lock, rewrite the whole document through SaveItems, then raise
 * PresetsChanged. Presets merges hc_items and items into a fresh dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Welsario.Framework;
using Welsario.MultiVox.Base.StreamStorage;
using Welsario.EntLib.Logging;

namespace Welsario.MultiVox.Base.PresetManagement.Models
{
	public class MultiVoxPresetStorage<T> : IPresetStorage<T> where T : ICloneable, IStorable
	{
		private readonly IStreamStorage streamStorage;
		string storageName;

		protected readonly Dictionary<string, T> hc_items = new Dictionary<string, T>(); // Hard coded items
		protected readonly Dictionary<string, T> items = new Dictionary<string, T>();

		private readonly object readerWriterLock = new object();

		public MultiVoxPresetStorage(IStreamStorage streamStorage, string storageName)
		{
			this.storageName = storageName;
			this.streamStorage = streamStorage;

			var d = new XmlDocument();
			d.XmlResolver = null;
			// The outer catch swallows any failure opening or parsing the stream, leaving items as
			// loaded so far.
			try
			{
				using (var fs = streamStorage.OpenRead(storageName))
				{
					d.Load(fs);
				}
				var sc = new StoreCollection();
				foreach (var e in d.DocumentElement.ChildNodes.OfType<XmlElement>())
				{
					var i = Activator.CreateInstance<T>();
					try
					{
						// An element that fails to load is logged with its Name and skipped, and
						// the rest still load.
						i.Load(e, sc);
						items[e.GetAttribute("Name")] = i;
					}
					catch (Exception)
					{
						Log.WriteError(string.Format("Ошибка загрузки настройки из БД. Проверьте правильности типа объекта. ({0}, {1})", typeof(T).Name, e.GetAttribute("Name")));
					}
				}
			}
			catch
			{}
			
			Log.WriteVerbose(string.Format("MultiVoxPresetStorage:{0}. Initialized with {1} storage", storageName, streamStorage.GetType().ToString()));
		}

		void SaveItems()
		{
			lock (readerWriterLock)
			{
				var d = new XmlDocument();
				d.AppendChild(d.CreateElement("Items"));
				var sc = new StoreCollection();
				// Writes only items, never hc_items, and gives each element its dictionary key as
				// the Name attribute that the constructor reads back.
				foreach (var i in items)
				{
					var e = i.Value.Save(d, sc);
					e.SetAttribute("Name", i.Key);
					d.DocumentElement.AppendChild(e);
				}
				using (var fs = streamStorage.OpenWrite(storageName))
				{
					d.Save(fs);
				}
			}
		}

		public IDictionary<string, T> Presets
		{
			get
			{
                lock (readerWriterLock)
                {
                    var t = new Dictionary<string, T>();
				    // items come after hc_items, so on a shared key the stored preset replaces the
				    // hard-coded one.
				    foreach (var i in hc_items.Concat(items))
				    {
					    t[i.Key] = i.Value;
				    }
				    return t;
                }
			}
		}

		public void SavePreset(string name, T preset)
		{
			lock (readerWriterLock)
			{
				// Stores a clone so later changes to the caller's object do not reach the stored
				// copy until it is saved again.
				items[name] = (T)preset.Clone();
				SaveItems();
			}
			if (PresetsChanged != null) PresetsChanged(this, EventArgs.Empty);
		}

		public void DeletePreset(string name)
		{
			lock (readerWriterLock)
			{
				if (items.ContainsKey(name)) items.Remove(name);
			}

			SaveItems();
			if (PresetsChanged != null) PresetsChanged(this, EventArgs.Empty);
		}

		public event EventHandler PresetsChanged;
	}
}
