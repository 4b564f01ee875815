/*
 * Flattens the applicationSettings and userSettings sections of a .NET config file into one
 * key/value collection by reading the XML directly. Each section is walked two levels down: first
 * its child group elements, then their setting elements. Each setting is keyed by its first
 * attribute and takes its inner text as the value.
 */
using System.Configuration;
using System.Xml;

namespace Welsario.Framework.Configuration
{
    public static class ApplicationSettingsHelper
    {
        public static KeyValueConfigurationCollection GetApplicationSettings(string configFilePath)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, external resources such as DTDs referenced by the file are not
            // fetched while loading.
            doc.XmlResolver = null;
            doc.Load(configFilePath);

            XmlNode node;

            KeyValueConfigurationCollection settings = new KeyValueConfigurationCollection();
            
            string[] sectionStrings = new string[] { "applicationSettings", "userSettings" };

            foreach (string sectionString in sectionStrings)
            {
                // The descendant axes match the first such section at any depth under
                // configuration, and applicationSettings is collected before userSettings.
                node = doc.SelectSingleNode("//configuration//" + sectionString);
                if (node != null)
                {
                    if (node.HasChildNodes)
                    {
                        foreach (XmlNode groupNode in node.ChildNodes)
                        {
                            if (groupNode.HasChildNodes)
                            {
                                foreach (XmlNode settingNode in groupNode.ChildNodes)
                                {
                                    if (settingNode != null && settingNode.Attributes != null && settingNode.Attributes.Count > 0)
                                    {
                                        // The key is the first attribute, so name must come first;
                                        // the value is InnerText, so <setting name="A"
                                        // serializeAs="String"><value>42</value></setting> gives A
                                        // = 42, while whitespace and comment nodes have no
                                        // attributes and are skipped.
                                        settings.Add(settingNode.Attributes[0].Value, settingNode.InnerText);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return settings;
        }
    }
}
