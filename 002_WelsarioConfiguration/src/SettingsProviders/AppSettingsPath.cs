using System;
using System.Reflection;

namespace Welsario.Configuration.SettingsProviders
{
    /// <summary>Путь к разделу настроек программы</summary>
    public class AppSettingsPath : IAppSettingsPath
    {
        public bool Relative { get; private set; }
        public string Path { get; private set; }

        public AppSettingsPath(string path, bool relative)
        {
            Path = path;
            Relative = relative;
        }

        /// <summary>
        /// The single-argument form makes the path relative.
        /// </summary>
        public AppSettingsPath(string path): this(path, true)
        { }
    }

    /// <summary>Атрибут для связи типа, наследованного от ApplicationSettingsBase, с разделом настроек программы</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public class AppSettingsPathAttribute : Attribute, IAppSettingsPath
    {
        public bool Relative { get; private set; }
        public string Path { get; private set; }

        public AppSettingsPathAttribute(string path, bool relative)
        {
            Path = path;
            Relative = relative;
        }

        /// <summary>
        /// The single-argument form makes the path relative, as in AppSettingsPath.
        /// </summary>
        public AppSettingsPathAttribute(string path): this(path, true)
        { }

        /// <summary>
        /// Tells that the settings are kept outside the application's .config file.
        /// </summary>
        public bool StoreOutsideAppConfig { get; private set; }

        public AppSettingsPathAttribute(string path, bool relative = true, bool storeOutsideAppConfig = false): this(path, relative)
        {
            StoreOutsideAppConfig = storeOutsideAppConfig;
        }

        /// <summary>Возвращает единственный атрибут AppSettingsPathAttribute для заданного типа</summary>
        /// <returns>Если заданный тип (с учётом наследования) имеет атрибут AppSettingsPathAttribute,
        /// то возвращается его значение. Если такого атрибута у типа нет, то
        /// возвращается null</returns>
        /// <exception cref="ArgumentNullException">при type == null</exception>
        /// <exception cref="InvalidOperationException">для type имеется более одного атрибута AppSettingsPathAttribute
        /// (то есть данный тип наследован от неких типов, с атрибутами AppSettingsPathAttribute)</exception>
        public static AppSettingsPathAttribute GetAttribute(Type type)
        {
            if (type == null) throw new ArgumentNullException("type");

            // Inherit is true, so attributes declared on base types are found as well.
            var attributes = type.GetCustomAttributes(typeof (AppSettingsPathAttribute), true);

            // A type without the attribute is not an error; callers must handle null.
            if (attributes.Length == 0)
                return null;

            if (attributes.Length > 1)
                throw new InvalidOperationException(string.Format(
                    "Ошибка AppOptionPathAttribute: Тип '{0}' имеет более одного атрибута типа AppOptionPathAttribute.", type));

            return (AppSettingsPathAttribute)attributes[0];
        }
    }
}
