/*
 * A configuration source that puts an in-memory dictionary of sections in front of another
 * IConfigurationSource. GetSection returns the section stored under a name in the dictionary and
 * asks the wrapped source only when that name is absent. Add, Remove and the change-handler calls
 * go straight to the wrapped source and never touch the dictionary. The parameterless constructor
 * wraps whatever ConfigurationSourceFactory.Create returns.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;

namespace Welsario.MultiVox.Configuration
{
    public class ConfigurationSourceDictionary : Dictionary<string, ConfigurationSection>, IConfigurationSource
    {
        private readonly IConfigurationSource source;

        public ConfigurationSourceDictionary()
            : this(ConfigurationSourceFactory.Create())
        {
        }

        public ConfigurationSourceDictionary(IConfigurationSource source)
        {
            this.source = source;
        }

        /// <summary>
        /// This four-argument Add writes through the wrapped source. The inherited
        /// Dictionary.Add(key, value) is the one that fills the overriding entries.
        /// </summary>
        public void Add(IConfigurationParameter saveParameter, String sectionName, ConfigurationSection configurationSection)
        {
            source.Add(saveParameter, sectionName, configurationSection);
        }

        public void AddSectionChangeHandler(String sectionName, ConfigurationChangedEventHandler handler)
        {
            source.AddSectionChangeHandler(sectionName, handler);
        }

        public ConfigurationSection GetSection(String sectionName)
        {
            // A key stored with a null section returns null here instead of falling through to the
            // wrapped source.
            if (ContainsKey(sectionName))
            {
                return this[sectionName];
            }
            return source.GetSection(sectionName);
        }

        public void Remove(IConfigurationParameter removeParameter, String sectionName)
        {
            source.Remove(removeParameter, sectionName);
        }

        public void RemoveSectionChangeHandler(String sectionName, ConfigurationChangedEventHandler handler)
        {
            source.RemoveSectionChangeHandler(sectionName, handler);
        }
    }
}
