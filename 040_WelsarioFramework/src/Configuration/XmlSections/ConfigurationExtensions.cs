/*
 * Extension methods that fetch a named section from a loaded Configuration and return the object
 * it carries, as plain-XML or data-contract sections. GetSection returns null for an undeclared
 * section; the Get methods turn that into default(T) and the Try methods into false.
 */
using System.Configuration;

namespace Welsario.Framework.Configuration.XmlSections
{
    /// <summary>
    /// Методы расширения работы с разделами конфигурации
    /// </summary>
    public static class ConfigurationExtensions
    {
        public static T GetXmlSection<T>(this System.Configuration.Configuration config, string sectionName)
        {
            // If the section is declared with another handler type, this cast throws
            // InvalidCastException instead of returning the default.
            var cs = (XmlSection<T>)config.GetSection(sectionName);
            return (cs == null) ? default(T) : cs.ConfigurationItem;
        }

        /// <summary>
        /// Unlike GetXmlSection, this lets callers tell a missing section apart from a present one
        /// whose item equals default(T), such as 0 for int.
        /// </summary>
        public static bool TryGetXmlSection<T>(this System.Configuration.Configuration config, string sectionName, out T setting)
        {
            var cs = (XmlSection<T>)config.GetSection(sectionName);
            if (cs == null)
            {
                setting = default(T);
                return false;
            }
            else
            {
                setting = cs.ConfigurationItem;
                return true;
            }
        }

        public static T GetDataContractXmlSection<T>(this System.Configuration.Configuration config, string sectionName)
        {
            var cs = (DataContractXmlSection<T>)config.GetSection(sectionName);
            return (cs == null) ? default(T) : cs.ConfigurationItem;
        }

        public static bool TryGetDataContractXmlSection<T>(this System.Configuration.Configuration config, string sectionName, out T setting)
        {
            var cs = (DataContractXmlSection<T>)config.GetSection(sectionName);
            if (cs == null)
            {
                setting = default(T);
                return false;
            }
            else
            {
                setting = cs.ConfigurationItem;
                return true;
            }
        }
    }
}
