/*
 * Persists each filter's settings object as BinaryFormatter bytes in the shared FilterSettings
 * dictionary, keyed by the filter type's simple name. Reading goes through a binder that admits
 * only primitives, enums, strings, and types from the filter's own assembly or this one. Any
 * failure on the read side yields null, so callers keep their defaults.
 */
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Welsario.Framework;

namespace Welsario.MultiVox.BaseControllers.FilterBox
{
    public static class FilterPropertyStorage
    {
        private sealed class SettingsBinder : SerializationBinder
        {
            private readonly Assembly filterAssembly;

            public SettingsBinder(Assembly filterAssembly)
            {
                this.filterAssembly = filterAssembly;
            }

            /// <summary>
            /// Resolves the assembly-qualified name and rejects anything outside the allowed set.
            /// An array such as int[] is rejected too, since it is neither primitive nor from
            /// either assembly. A name that cannot be resolved also throws.
            /// </summary>
            public override System.Type BindToType(string assemblyName, string typeName)
            {
                System.Type type = System.Type.GetType(typeName + ", " + assemblyName);
                if (type == null ||
                    !(type.IsPrimitive || type.IsEnum || type == typeof(string) ||
                      type.Assembly == filterAssembly ||
                      type.Assembly == typeof(FilterPropertyStorage).Assembly))
                {
                    throw new SerializationException("Type is not allowed in filter settings: " + typeName);
                }
                return type;
            }
        }

        public static void SaveSettings(System.Type filterType, object settings)
        {
            // Overwrites the entry for this type name, then writes the whole settings object, so
            // every save persists all filters' entries together.
            FilterSettings.Instance.FilterParameters[filterType.Name] = FilterPropertyStorage.ToByteArray(settings);
            FilterSettings.Instance.Save(); 
        }

        public static byte[] ToByteArray(object settings)
        {
            BinaryFormatter bf = new BinaryFormatter();
            using (MemoryStream ms = new MemoryStream())
            {
                bf.Serialize(ms, settings);
                return ms.ToArray();
            }
        }

        public static object GetSettings(System.Type filterType)
        {
            BinaryFormatter bf = new BinaryFormatter();
            try
            {
                // The binder is tied to the assembly that declares the filter, so settings classes
                // nested in filters from other assemblies can still load.
                bf.Binder = new SettingsBinder(filterType.Assembly);
                byte[] contents;
                if (FilterSettings.Instance.FilterParameters.TryGetValue(filterType.Name, out contents))
                {
                    using (MemoryStream ms = new MemoryStream(contents))
                    {
                        return bf.Deserialize(ms);                        
                    }
                }
            }
            catch
            {                
            }

            // Reached when no entry exists, or when deserialization throws, including when the
            // binder refuses a type.
            return null;
        }
    }
}
