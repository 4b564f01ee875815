/*
 * Builds the storage path of string segments for a settings type's user scope, the same way the
 * application-scope attribute does for its scopes. GetAttribute reads the scope from the type and
 * defaults to SystemUserOnHost. GetSettingsPath consults GetNameFuncHolder for an IUserScopeRemap
 * from the Unity container, then takes one branch per scope. Each branch uses the remap's RootName
 * when it is set, otherwise its own default root, and uses the remap's GetName as the single name
 * segment. Without a remap, the segments come from the current domain, user and host machine, or
 * an exception is thrown for DicomSource and ApplicationUser.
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
    public class UserScopeRemapAttribute : Attribute
    {
        /// <summary>
        /// Создает экземпляр атрибута с указанной областью разнесения параметров.
        /// </summary>
        public UserScopeRemapAttribute(UserScopeRemap scope)
        {
            this.Scope = scope;
        }

        /// <summary>
        /// Область разнесения параметров.
        /// </summary>
        public UserScopeRemap Scope { get; private set; }


        /// <summary>
        /// Inherited attributes are searched as well. A type with no attribute gets
        /// SystemUserOnHost rather than null, so its default path has four segments: root, domain,
        /// host machine name and user name.
        /// </summary>
        public static UserScopeRemapAttribute GetAttribute(Type type)
        {
            if (type == null) throw new ArgumentNullException("type");

            object[] arr = type.GetCustomAttributes(typeof(UserScopeRemapAttribute), true);

            if (arr.Length == 0)
                return new UserScopeRemapAttribute(UserScopeRemap.SystemUserOnHost);

            if (arr.Length > 1)
                throw new InvalidOperationException(
                    string.Format("Ошибка UserScopeRemapAttribute: Тип '{0}' имеет более одного атрибута типа UserScopeRemapAttribute.",
                    type));

            return (UserScopeRemapAttribute)arr[0];
        }

        /// <summary>
        /// A registration under the settings name wins over the unnamed one. A named remap for a
        /// different scope throws, because it was registered for exactly these settings. An unnamed
        /// remap for another scope returns null, and GetSettingsPath then uses its own defaults.
        /// </summary>
        private IUserScopeRemap GetNameFuncHolder(IUnityContainer container, string settingsName)
        {
            if (container.IsRegistered<IUserScopeRemap>(settingsName))
            {
                var remap = container.Resolve<IUserScopeRemap>(settingsName);
                if (remap.ScopeMapType != this.Scope)
                    throw new InvalidOperationException(string.Format("UserScopeRemapAttribute: В атрибуте UserScopeRemapAttribute для параметров приложения '{0}' задан тип мапирования '{1}', а в контейнере SettingsProviderProxy для данных параметров задана функция определения имени для '{2}' .", settingsName, this.Scope, remap.ScopeMapType));

                return remap;
            }

            if (container.IsRegistered<IUserScopeRemap>())
            {
                var remap = container.Resolve<IUserScopeRemap>();
                if (remap.ScopeMapType != this.Scope)
                    return null;

                return remap;
            }

            return null;
        }

        public string[] GetSettingsPath(string settingsName, IUnityContainer configuration)
        {
            var func = this.GetNameFuncHolder(configuration, settingsName);

            // General takes only the root segment, so any GetName result is ignored.
            if (this.Scope == UserScopeRemap.General)
            {
                string path = func != null && func.RootName != null
                    ? func.RootName
                    : "general";

                return new[] { path };
            }

            if (Scope == UserScopeRemap.Host)
            {
                string path = func != null && func.RootName != null
                    ? func.RootName
                    : "hosts";

                // A remap replaces all machine-derived segments with one name: for example
                // {"hosts", "ws1"} instead of {"hosts", domain, host machine name}.
                if (func != null)
                    return new[] { path, func.GetName() };

                return new[] { path, Environment.UserDomainName, EnvironmentEx.HostMachineName };
            }

            if (this.Scope == UserScopeRemap.DicomSource)
            {
                string path = func != null && func.RootName != null
                    ? func.RootName
                    : "sources";

                // No environment value identifies a source, so without a matching remap this scope
                // cannot produce a path.
                if (func != null)
                    return new[] { path, func.GetName() };

                throw new InvalidOperationException(string.Format("UserScopeRemapAttribute: для сохранения параметров  типа '{0}' в конфигурации не указан путь получения имени {1}.",
                    settingsName, this.Scope));
            }

            if (this.Scope == UserScopeRemap.SystemUser)
            {
                string path = func != null && func.RootName != null
                    ? func.RootName
                    : "sys_users";

                if (func != null)
                    return new[] { path, func.GetName() };

                // Without a remap the path is root, domain and user name, for example
                // {"sys_users", domain, user}. There is no host segment, so the same user gets the
                // same path on every machine.
                return new[] { path, Environment.UserDomainName, Environment.UserName };
            }

            if (this.Scope == UserScopeRemap.SystemUserOnHost)
            {
                string path = func != null && func.RootName != null
                    ? func.RootName
                    : "sys_users_on_host";

                if (func != null)
                    return new[] { path, func.GetName() };

                // Only this branch combines host and user, giving four segments when there is no
                // remap.
                return new[] { path, Environment.UserDomainName, EnvironmentEx.HostMachineName, Environment.UserName };
            }

            if (Scope == UserScopeRemap.ApplicationUser)
            {
                string path = func != null && func.RootName != null
                    ? func.RootName
                    : "users";

                if (func != null)
                    return new[] { path, func.GetName() };

                // Like DicomSource, ApplicationUser has no environment fallback and needs a remap
                // to supply the name.
                throw new InvalidOperationException(string.Format("UserScopeRemapAttribute: для сохранения параметров  типа '{0}' в конфигурации не указан путь получения имени {1}.",
                    settingsName, this.Scope));
            }

            // Reached only for a Scope value that no branch above handles.
            throw new InvalidProgramException();
        }

    }


}
