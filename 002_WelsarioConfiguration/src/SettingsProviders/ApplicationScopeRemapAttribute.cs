/*
 * Turns a settings type's application scope into a path of string segments for storing its values.
 * GetAttribute reads the scope from the type's attribute and defaults to General. GetSettingsPath
 * first asks GetNameFuncHolder for an IApplicationScopeRemap registered in the Unity container. A
 * matching remap can replace the default root segment through RootName, and for Host and
 * DicomSource it also supplies the name segment that follows the root. Without a remap, Host falls
 * back to the domain and host machine name, while DicomSource throws.
 */
using System;

using Welsario.Framework;
using Unity;

namespace Welsario.Configuration.SettingsProviders
{
    /// <summary>
    /// Атрибут соответствия параметров приложения области разнесения этих параметров.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public class ApplicationScopeRemapAttribute : Attribute
    {
        /// <summary>
        /// Создает экземпляр атрибута с указанной областью разнесения параметров.
        /// </summary>
        public ApplicationScopeRemapAttribute(ApplicationScopeRemap scope)
        {
            this.Scope = scope;
        }


        /// <summary>
        /// Область разнесения параметров.
        /// </summary>
        public ApplicationScopeRemap Scope { get; private set; }


        /// <summary>
        /// Looks up the remap under the settings name first, then falls back to the unnamed
        /// registration. A named remap for a different scope is a configuration error and throws.
        /// An unnamed remap for a different scope is simply skipped and yields null, so it applies
        /// only to types of its own scope.
        /// </summary>
        private IApplicationScopeRemap GetNameFuncHolder(IUnityContainer container, string settingsName)
        {
            if (container.IsRegistered<IApplicationScopeRemap>(settingsName))
            {
                var remap = container.Resolve<IApplicationScopeRemap>(settingsName);
                if (remap.ScopeMapType != this.Scope)
                    throw new InvalidOperationException(string.Format("ApplicationScopeRemapAttribute: В атрибуте ApplicationScopeRemapAttribute для параметров приложения '{0}' задан тип мапирования '{1}', а в контейнере SettingsProviderProxy для данных параметров задана функция определения имени для '{2}' .", settingsName, this.Scope, remap.ScopeMapType));

                return remap;
            }

            if (container.IsRegistered<IApplicationScopeRemap>())
            {
                var remap = container.Resolve<IApplicationScopeRemap>();
                if (remap.ScopeMapType != this.Scope)
                    return null;

                return remap;
            }

            return null;
        }

        /// <summary>
        /// Inherited attributes are searched too. A type without the attribute gets a new General
        /// attribute instead of null, so the result can always be used to call GetSettingsPath.
        /// </summary>
        public static ApplicationScopeRemapAttribute GetAttribute(Type type)
        {
            if (type == null) throw new ArgumentNullException("type");

            object[] arr = type.GetCustomAttributes(typeof(ApplicationScopeRemapAttribute), true);

            if (arr.Length == 0)
                return new ApplicationScopeRemapAttribute(ApplicationScopeRemap.General);

            if (arr.Length > 1)
                throw new InvalidOperationException(string.Format("Ошибка ApplicationScopeRemapAttribute: Тип '{0}' имеет более одного атрибута типа ApplicationScopeRemapAttribute.", type));

            return (ApplicationScopeRemapAttribute)arr[0];
        }

        public string[] GetSettingsPath(string settingsName, IUnityContainer configuration)
        {
            var func = this.GetNameFuncHolder(configuration, settingsName);

            // General yields a single segment: the remap's RootName if it is set, otherwise
            // "general". GetName is never called here.
            if (Scope == ApplicationScopeRemap.General)
            {
                string path = func != null && func.RootName != null
                    ? func.RootName
                    : "general";

                return new[] { path };
            }

            if (Scope == ApplicationScopeRemap.Host)
            {
                string path = func != null && func.RootName != null
                    ? func.RootName
                    : "hosts";

                // With a remap whose RootName is null, the root stays "hosts", so a remap whose
                // GetName returns "ws1" gives {"hosts", "ws1"}. Without a remap the path is
                // {"hosts", domain, host machine name}.
                if (func != null)
                    return new[] { path, func.GetName() };

                return new[] { path, Environment.UserDomainName, EnvironmentEx.HostMachineName };
            }

            if (this.Scope == ApplicationScopeRemap.DicomSource)
            {
                string path = func != null && func.RootName != null
                    ? func.RootName
                    : "sources";

                // DicomSource has no fallback from the environment, so it needs a matching remap,
                // either named for these settings or unnamed with this scope.
                if (func != null)
                    return new[] { path, func.GetName() };

                throw new InvalidOperationException(string.Format("ApplicationScopeRemapAttribute: для сохранения параметров  типа '{0}' в конфигурации не указан путь получения имени {1}.",
                    settingsName, Scope));
            }

            // Reached only for a Scope value that none of the branches above handles.
            throw new InvalidProgramException();
        }
    }
}
