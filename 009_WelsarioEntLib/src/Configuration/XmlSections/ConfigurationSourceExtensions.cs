/*
 * Extension methods that read a named section from an Enterprise Library IConfigurationSource and
 * unwrap the typed object it holds. Each method casts the section to XmlSection<T> or
 * DataContractXmlSection<T> and returns its ConfigurationItem. The Get methods return default(T)
 * when the section is missing, so a missing section and a stored default look the same to the
 * caller. The TryGet methods tell the two apart through their bool result.
 */
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;

namespace Welsario.EntLib.Configuration.XmlSections
{
    public static class ConfigurationSourceExtensions
    {
        public static T GetXmlSection<T>(this IConfigurationSource config, string sectionName)
        {
            // The explicit cast throws InvalidCastException if a section exists under this name
            // but is of another type; only a null section takes the default path.
            Framework.Configuration.XmlSections.XmlSection<T> setting =
                (Framework.Configuration.XmlSections.XmlSection<T>)config.GetSection(sectionName);

            if(setting == null)
                return default(T);

            return setting.ConfigurationItem;
        }

        public static bool TryGetXmlSection<T>(this IConfigurationSource config, string sectionName, out T setting)
        {
            Framework.Configuration.XmlSections.XmlSection<T> configSetting =
                (Framework.Configuration.XmlSections.XmlSection<T>)config.GetSection(sectionName);

            if(configSetting == null)
            {
                setting = default(T);
                return false;
            }

            setting = configSetting.ConfigurationItem;
            return true;
        }


        public static T GetDataContractXmlSection<T>(this IConfigurationSource config, string sectionName)
        {
            Framework.Configuration.XmlSections.DataContractXmlSection<T> setting =
                (Framework.Configuration.XmlSections.DataContractXmlSection<T>)config.GetSection(sectionName);

            if(setting == null)
                return default(T);

            return setting.ConfigurationItem;
        }

        /// <summary>
        /// Same contract as TryGetXmlSection, for sections stored as
        /// DataContractXmlSection&lt;T&gt;: it returns false and default(T) when the section is
        /// missing.
        /// </summary>
        public static bool TryGetDataContractXmlSection<T>(this IConfigurationSource config, string sectionName, out T setting)
        {
            Framework.Configuration.XmlSections.DataContractXmlSection<T> configSetting =
                (Framework.Configuration.XmlSections.DataContractXmlSection<T>)config.GetSection(sectionName);

            if(configSetting == null)
            {
                setting = default(T);
                return false;
            }

            setting = configSetting.ConfigurationItem;
            return true;
        }

    }
}
