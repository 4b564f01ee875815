/*
 * Reads and writes preset XML documents kept in stream storage. LoadFromDb opens three fixed keys
 * and parses each into a PresetItem in the "General" category. For each, it lists the non-empty
 * Name attributes of the root's direct child elements. UpdateInDb saves an item's document back
 * under its Name, so Name doubles as the storage key and must stay unchanged between loading and
 * saving.
 */
using System.Collections.Generic;
using System.Linq;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Base.StreamStorage;
using System.Xml;

namespace Welsario.MultiVox.BaseControllers.InDbManager.Model
{
    class PresetItem
    {
        public string Category { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// With XmlResolver null, Load does not fetch external resources such as DTDs or entities
        /// referenced by the stored XML.
        /// </summary>
        public readonly XmlDocument Document = new XmlDocument { XmlResolver = null };
        public readonly IList<string> Elements = new List<string>(); 
    }
    class Presets
    {
        public IEnumerable<PresetItem> LoadFromDb()
        {
            var r = new List<PresetItem>();
            var storage = DependencyInjection.Get<IStreamStorage>();
            foreach (var key in new[] { "Vis3DPresets", "LoadingPatches", "Overlays" })
            {
                var ps = new PresetItem { Category = "General", Name = key };
                using (var sr = storage.OpenRead(key))
                {
                    try
                    {
                        ps.Document.Load(sr);
                        foreach (var element in ps.Document.DocumentElement.ChildNodes.OfType<XmlElement>())
                        {
                            if (!string.IsNullOrEmpty(element.GetAttribute("Name")))
                            {
                                // Child elements with a missing or empty Name are left out;
                                // repeated names are all kept.
                                ps.Elements.Add(element.GetAttribute("Name"));
                            }
                        }
                    }
                    catch
                    {
                        // A failure while loading or walking the document drops that key entirely,
                        // because continue skips r.Add, so fewer than three items can come back.
                        continue;
                    }
                }
                r.Add(ps);
            }
            return r;
        }

        public void UpdateInDb(PresetItem item)
        {
            using (var sr = DependencyInjection.Get<IStreamStorage>().OpenWrite(item.Name))
            {
                item.Document.Save(sr);
            }
        }
    }
}
