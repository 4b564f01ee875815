/*
 * Finds the first setting in a client settings section whose name matches exactly and returns the
 * inner text of its XML value, or null when no setting matches.
 */
using System.Configuration;
using System.Linq;

namespace Welsario.MultiVox.Configuration
{
    public static class ConfigurationExtensions
    {
        public static string GetValue(this ClientSettingsSection section, string keyName)
        {
            return section
                .Settings.OfType<SettingElement>()
                .Where(w => w.Name == keyName)
                .Select(w => w.Value.ValueXml.InnerText)
                .FirstOrDefault();

        }
    }
}
