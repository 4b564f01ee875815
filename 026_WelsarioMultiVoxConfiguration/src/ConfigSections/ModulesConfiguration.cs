/*
 * Reads a "Modules" list from configuration, where each element names a type through its required
 * moduleType attribute. The section returns the collection, which builds one ModuleElement per
 * entry and keys it by that Type. Elements are read back by position, and tests can add elements
 * directly in code.
 */
using System;
using System.ComponentModel;
using System.Configuration;


namespace Welsario.MultiVox.Configuration.ConfigSections
{
    public class ModulesConfiguration : ConfigurationSection
    {

        [ConfigurationProperty("Modules")]
        public ModulesCollection ModulesItems
        {
            get { return ((ModulesCollection)(base["Modules"])); }
        }
    }

    [ConfigurationCollection(typeof(ModuleElement))]
    public class ModulesCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new ModuleElement();
        }

        protected override Object GetElementKey(ConfigurationElement element)
        {
            // The Type itself is the key, so two entries naming the same type get the same key.
            return ((ModuleElement)element).ModuleType;
        }

        public void AddElementForTesting(ModuleElement element)
        {
            // Clears the collection's item lock before BaseAdd, so tests can add elements from
            // code.
            LockItem = false;
            BaseAdd(element);
        }

        public ModuleElement this[int idx]
        {
            get
            {
                // The index is the element's position in configured order, not its Type key.
                return (ModuleElement)BaseGet(idx);
            }
        }
    }

    public class ModuleElement : ConfigurationElement
    {
        [TypeConverter(typeof(TypeNameConverter))]
        [ConfigurationProperty("moduleType", DefaultValue = null, IsRequired = true, IsKey = true)]

        public Type ModuleType
        {
            get { return (Type)this["moduleType"]; }
            set { this["moduleType"] = value; }
        }
    }
}
