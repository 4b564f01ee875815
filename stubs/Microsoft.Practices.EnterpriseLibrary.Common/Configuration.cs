// Stand-in for Microsoft.Practices.EnterpriseLibrary.Common.Configuration (Enterprise Library is not
// served): configuration sources over the application configuration file or a dictionary, with
// only the members the project calls.
using System;
using System.Collections.Generic;
using System.Configuration;

namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration
{
    /// <summary>Marker for the parameter that tells a source where to save or remove a section.</summary>
    public interface IConfigurationParameter
    {
    }

    public class ConfigurationChangedEventArgs : EventArgs
    {
        public ConfigurationChangedEventArgs(string sectionName)
        {
            SectionName = sectionName;
        }

        public string SectionName { get; private set; }
    }

    public delegate void ConfigurationChangedEventHandler(object sender, ConfigurationChangedEventArgs e);

    /// <summary>A place configuration sections are read from.</summary>
    public interface IConfigurationSource
    {
        ConfigurationSection GetSection(string sectionName);
        void Add(IConfigurationParameter saveParameter, string sectionName, ConfigurationSection configurationSection);
        void Remove(IConfigurationParameter removeParameter, string sectionName);
        void AddSectionChangeHandler(string sectionName, ConfigurationChangedEventHandler handler);
        void RemoveSectionChangeHandler(string sectionName, ConfigurationChangedEventHandler handler);
    }

    /// <summary>Keeps section change handlers and calls them when a section is added or removed.</summary>
    public abstract class ConfigurationSourceBase : IConfigurationSource
    {
        readonly Dictionary<string, ConfigurationChangedEventHandler> handlers = new Dictionary<string, ConfigurationChangedEventHandler>();

        public abstract ConfigurationSection GetSection(string sectionName);
        public abstract void Add(IConfigurationParameter saveParameter, string sectionName, ConfigurationSection configurationSection);
        public abstract void Remove(IConfigurationParameter removeParameter, string sectionName);

        public void AddSectionChangeHandler(string sectionName, ConfigurationChangedEventHandler handler)
        {
            lock (handlers)
            {
                ConfigurationChangedEventHandler h;
                handlers.TryGetValue(sectionName, out h);
                handlers[sectionName] = h + handler;
            }
        }

        public void RemoveSectionChangeHandler(string sectionName, ConfigurationChangedEventHandler handler)
        {
            lock (handlers)
            {
                ConfigurationChangedEventHandler h;
                if (handlers.TryGetValue(sectionName, out h))
                    handlers[sectionName] = h - handler;
            }
        }

        protected void OnSectionChanged(string sectionName)
        {
            ConfigurationChangedEventHandler h;
            lock (handlers)
                handlers.TryGetValue(sectionName, out h);
            if (h != null)
                h(this, new ConfigurationChangedEventArgs(sectionName));
        }
    }

    /// <summary>Sections of the application configuration file.</summary>
    public class SystemConfigurationSource : ConfigurationSourceBase
    {
        /// <summary>
        /// Handlers run only when Add or Remove below is called; edits made to the file by other
        /// means call no handler here, while the library's source can watch the file.
        /// </summary>
        public override ConfigurationSection GetSection(string sectionName)
        {
            return ConfigurationManager.GetSection(sectionName) as ConfigurationSection;
        }

        public override void Add(IConfigurationParameter saveParameter, string sectionName, ConfigurationSection configurationSection)
        {
            var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            config.Sections.Remove(sectionName);
            config.Sections.Add(sectionName, configurationSection);
            config.Save();
            ConfigurationManager.RefreshSection(sectionName);
            OnSectionChanged(sectionName);
        }

        public override void Remove(IConfigurationParameter removeParameter, string sectionName)
        {
            var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            config.Sections.Remove(sectionName);
            config.Save();
            ConfigurationManager.RefreshSection(sectionName);
            OnSectionChanged(sectionName);
        }
    }

    /// <summary>Sections held in memory.</summary>
    public class DictionaryConfigurationSource : ConfigurationSourceBase
    {
        readonly Dictionary<string, ConfigurationSection> sections = new Dictionary<string, ConfigurationSection>();

        public void Add(string name, ConfigurationSection section)
        {
            sections[name] = section;
            OnSectionChanged(name);
        }

        public bool Remove(string name)
        {
            bool removed = sections.Remove(name);
            if (removed)
                OnSectionChanged(name);
            return removed;
        }

        public bool Contains(string name)
        {
            return sections.ContainsKey(name);
        }

        public override ConfigurationSection GetSection(string sectionName)
        {
            ConfigurationSection section;
            sections.TryGetValue(sectionName, out section);
            return section;
        }

        public override void Add(IConfigurationParameter saveParameter, string sectionName, ConfigurationSection configurationSection)
        {
            Add(sectionName, configurationSection);
        }

        public override void Remove(IConfigurationParameter removeParameter, string sectionName)
        {
            Remove(sectionName);
        }
    }

    /// <summary>Builds the configuration source of the application: its configuration file.</summary>
    public static class ConfigurationSourceFactory
    {
        /// <summary>
        /// This always gives the application file source, whereas the library's factory reads the
        /// configuration file's own setting for which source to build and may return another kind.
        /// </summary>
        public static IConfigurationSource Create()
        {
            return new SystemConfigurationSource();
        }
    }

    /// <summary>Names the configuration data type that describes the decorated type.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = false)]
    public sealed class ConfigurationElementTypeAttribute : Attribute
    {
        public ConfigurationElementTypeAttribute(Type configurationType)
        {
            ConfigurationType = configurationType;
        }

        public Type ConfigurationType { get; private set; }
    }
}
