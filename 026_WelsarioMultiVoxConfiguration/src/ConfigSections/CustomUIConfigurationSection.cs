/*
 * Exposes a configuration section with one optional attribute, seriesBrowserType, which
 * TypeNameConverter turns from a type name in the configuration into a Type when read.
 */
using System;
using System.ComponentModel;
using Welsario.MultiVox.Configuration;
using System.Configuration;
using Welsario.MultiVox.Configuration.ConfigSections;

namespace Welsario.MultiVox.Configuration.ConfigSections
{
    public class CustomUIConfigurationSection : ConfigurationSection
    {
        [TypeConverter(typeof(TypeNameConverter))]
        [ConfigurationProperty("seriesBrowserType", DefaultValue = null, IsRequired = false)]

        public Type SeriesBrowserType
        {
            // Returns null when the attribute is absent, because it is optional and defaults to
            // null.
            get { return (Type)this["seriesBrowserType"]; }
            set { this["seriesBrowserType"] = value; }
        }
    }
}
