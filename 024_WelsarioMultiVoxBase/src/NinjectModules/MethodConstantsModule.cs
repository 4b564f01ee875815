/*
 * Serves tunable constants grouped by area. The module binds one shared MethodConstants, which
 * creates each named Area once and keeps it. An Area loads its XML from the stream storage when it
 * is created and answers the typed getters from that document in memory. A constant that is not
 * found is appended with its comment and default, and the whole document is written back.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Ninject.Modules;
using Welsario.MultiVox.Base.StreamStorage;

namespace Welsario.MultiVox.Base.NinjectModules
{
    /// <summary>
    /// Method constants kept in the stream storage, one file MethodConstants\&lt;area&gt;.xml per
    /// area. A constant not in its file yet is written there with its comment and default value,
    /// so it can be tuned afterwards.
    /// </summary>
    public class MethodConstantsModule : NinjectModule
    {
        public override void Load()
        {
            // Singleton scope makes every request share one instance, so the area cache is shared
            // as well.
            Bind<IMethodConstants>().To<MethodConstants>().InSingletonScope();
        }
    }

    public class MethodConstants : IMethodConstants
    {
        private readonly IStreamStorage streamStorage;
        private readonly Dictionary<string, Area> areas = new Dictionary<string, Area>();

        public MethodConstants(IStreamStorage streamStorage)
        {
            this.streamStorage = streamStorage;
        }

        public IMethodConstantsArea GetArea(string areaName)
        {
            // The lock stops two threads from creating and loading the same area twice.
            lock (areas)
            {
                Area area;
                if (!areas.TryGetValue(areaName, out area))
                {
                    // "Imaging/Filters" maps to MethodConstants\Imaging\Filters.xml.
                    areas[areaName] = area = new Area(streamStorage, @"MethodConstants\" + areaName.Replace('/', '\\') + ".xml");
                }
                return area;
            }
        }

        private class Area : IMethodConstantsArea
        {
            private readonly IStreamStorage streamStorage;
            private readonly string path;
            private readonly XmlDocument document = new XmlDocument();

            public Area(IStreamStorage streamStorage, string path)
            {
                this.streamStorage = streamStorage;
                this.path = path;
                // Any read failure, such as a missing file or bad XML, starts the area with an
                // empty Constants root, so getters return their defaults and the first new
                // constant creates the file.
                try
                {
                    using (var stream = streamStorage.OpenRead(path))
                    {
                        document.Load(stream);
                    }
                }
                catch (Exception)
                {
                    document.LoadXml("<Constants />");
                }
            }

            private string Get(string parameter, string comment, string defaultValue)
            {
                // Lookup and append share one lock, so concurrent callers of an area cannot both
                // append the same constant.
                lock (document)
                {
                    // The first element with a matching Name wins. A missing Value attribute reads
                    // as an empty string, which the typed getters fail to parse and replace with
                    // their default.
                    foreach (XmlElement e in document.DocumentElement.GetElementsByTagName("Constant"))
                    {
                        if (e.GetAttribute("Name") == parameter)
                            return e.GetAttribute("Value");
                    }
                    var added = document.CreateElement("Constant");
                    added.SetAttribute("Name", parameter);
                    added.SetAttribute("Comment", comment ?? string.Empty);
                    added.SetAttribute("Value", defaultValue ?? string.Empty);
                    document.DocumentElement.AppendChild(added);
                    try
                    {
                        // If this write fails, the added element stays in memory, so later calls
                        // find it and do not write again.
                        using (var stream = streamStorage.OpenWrite(path))
                        {
                            document.Save(stream);
                        }
                    }
                    catch (Exception)
                    {
                        // A storage that cannot be written still serves the default.
                    }
                    return defaultValue;
                }
            }

            public float GetFloat(string parameter, string comment, float defaultValue)
            {
                float v;
                // Invariant culture on both sides keeps the text the same on every locale: a
                // default of 0.5 is stored as 0.5, not 0,5.
                return float.TryParse(Get(parameter, comment, defaultValue.ToString(CultureInfo.InvariantCulture)), NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : defaultValue;
            }

            public int GetInteger(string parameter, string comment, int defaultValue)
            {
                int v;
                return int.TryParse(Get(parameter, comment, defaultValue.ToString(CultureInfo.InvariantCulture)), NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : defaultValue;
            }

            public bool GetBoolean(string parameter, string comment, bool defaultValue)
            {
                bool v;
                // bool.ToString gives True or False, which bool.TryParse accepts in any letter
                // case; other stored text yields the default.
                return bool.TryParse(Get(parameter, comment, defaultValue.ToString()), out v) ? v : defaultValue;
            }

            public string GetString(string parameter, string comment, string defaultValue)
            {
                return Get(parameter, comment, defaultValue);
            }
        }
    }
}
