/*
 * Settings class stored under the user path that lists plugin modules, each identified by an
 * assembly name and a type name.
 */
namespace Welsario.MultiVox.Base {
    using System;
    using Framework;
    using Configuration;

    [SerializableSettingsAttribute(SerializableSettingsLocation.InUserPath)]
    public class PluginsList : SerializableSettings<PluginsList> {

        /// <summary>
        /// Public fields and a parameterless constructor let the settings serializer rebuild each
        /// entry.
        /// </summary>
        [Serializable]
        public class Module {
            public String AssemblyName;
            public String TypeName;

            public Module() {
            }

            public Module(String assemblyName, String TypeName) {
                this.AssemblyName = assemblyName;
                this.TypeName = TypeName;
            }
        }

        /// <summary>
        /// By default the list holds one entry with empty names.
        /// </summary>
        public Module[] Plugins = new Module[] { 
            new Module("", "")
        };
    }
}
