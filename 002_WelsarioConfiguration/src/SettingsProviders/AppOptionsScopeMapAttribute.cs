/*
 * Marks a settings type with a scope kind and turns that kind into the path of names under which
 * its settings are stored. GetAttribute reads the single attribute from a type, including one
 * inherited from a base type. GetSettingsPath first looks in the Unity container for an
 * IAppOptionsScopeMap holder, preferring one registered under the settings name over the default
 * registration. It then builds the path from a root and a name. It uses the holder's values where
 * present and otherwise fixed roots and environment values, and some scopes throw when no holder
 * is found.
 */
using System;
using Welsario.Framework;
using Unity;


namespace Welsario.Configuration.SettingsProviders {
    /// <summary>Атрибут типа настроек приложения. Содержит информацию о способе построения карты параметров в приложении</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public class AppOptionsScopeMapAttribute : Attribute {
        public AppOptionsScopeMap Scope { get; private set; }
        public AppOptionsScopeMapAttribute(AppOptionsScopeMap scope) {
            Scope = scope;
        }
        /// <summary>
        /// Passing true makes attributes on base types count too. No match gives null; more than
        /// one match throws InvalidOperationException instead of picking one.
        /// </summary>
        public static AppOptionsScopeMapAttribute GetAttribute(Type type) {
            if(type == null) throw new ArgumentNullException("type");

            var attributes = type.GetCustomAttributes(typeof(AppOptionsScopeMapAttribute), true);
            if(attributes.Length == 0) return null;
            if(attributes.Length > 1) {
                throw new InvalidOperationException(string.Format(
                    "Ошибка AppOptionsScopMapAttribute: Тип '{0}' имеет более одного атрибута типа AppOptionsScopMapAttribute.", type));
            }
            return (AppOptionsScopeMapAttribute)attributes[0];
        }

        /// <summary>
        /// A holder registered under settingsName must match Scope, or this throws. The default
        /// registration is only a fallback and is silently ignored (null) when its ScopeMapType
        /// differs. With no registration at all, null is returned, and the caller then falls back
        /// to environment values.
        /// </summary>
        private IAppOptionsScopeMap GetNameFuncHolder(IUnityContainer container, string settingsName) {
            if(container.IsRegistered<IAppOptionsScopeMap>(settingsName)) {
                var holder = container.Resolve<IAppOptionsScopeMap>(settingsName);
                if(holder.ScopeMapType != Scope) {
                    throw new InvalidOperationException(string.Format("AppOptionsScopMapAttribute: В атрибуте AppOptionsScopMapAttribute для параметров приложения '{0}' задан тип мапирования '{1}', а в контейнере AppOptionsStore для данных параметров задана функция определения имени для '{2}' .", settingsName, Scope, holder.ScopeMapType));
                } else {
                    return holder;
                }
            } else if(container.IsRegistered<IAppOptionsScopeMap>()) {
                var holder = container.Resolve<IAppOptionsScopeMap>();
                if(holder.ScopeMapType != Scope) {   // вернем null для совместимости с кодом, который был разработан вне контейнера.
                    return null;
                } else {
                    return holder;
                }
            } else {
                return null;
            }
        }

        /// <summary>
        /// Example: for Host with no holder, the result is ["hosts", user domain name, host machine
        /// name]. With a holder whose RootName is null and whose GetName returns "x", it is
        /// ["hosts", "x"].
        /// </summary>
        public string[] GetSettingsPath(string settingsName, IUnityContainer configuration) {
            var funcNameHolder = GetNameFuncHolder(configuration, settingsName);
            if(Scope == AppOptionsScopeMap.General) {
                // Each branch uses the same rule: the holder's RootName replaces the default root
                // only when a holder exists and its RootName is not null.
                var root = funcNameHolder != null && funcNameHolder.RootName != null ? funcNameHolder.RootName : "general";
                return new [] {root};
            } else if(Scope == AppOptionsScopeMap.Host) {
                var root = funcNameHolder != null && funcNameHolder.RootName != null ? funcNameHolder.RootName : "hosts";
                return funcNameHolder != null ? new[] { root, funcNameHolder.GetName() } : new[] { root, Environment.UserDomainName, EnvironmentEx.HostMachineName };
            } else if(Scope == AppOptionsScopeMap.DicomSource) {
                var root = funcNameHolder != null && funcNameHolder.RootName != null ? funcNameHolder.RootName : "sources";
                // DicomSource has no environment fallback, so a holder is required here. The root
                // computed above is discarded when this throws.
                if(funcNameHolder == null) {
                    throw new InvalidOperationException(string.Format("UserScopeRemapAttribute: для сохранения параметров  типа '{0}' в конфигурации не указан путь получения имени {1}.", settingsName, Scope));
                }
                return new[] { root, funcNameHolder.GetName() };
            } else if(Scope == AppOptionsScopeMap.SystemUser) {
                var root = funcNameHolder != null && funcNameHolder.RootName != null ? funcNameHolder.RootName : "sys_users";
                return funcNameHolder != null ? new[] { root, funcNameHolder.GetName() } : new[] { root, Environment.UserDomainName, Environment.UserName };
            } else if(Scope == AppOptionsScopeMap.SystemUserOnHost) {
                var root = funcNameHolder != null && funcNameHolder.RootName != null ? funcNameHolder.RootName : "sys_users_on_host";
                return funcNameHolder != null ? new[] { root, funcNameHolder.GetName() } : new[] { root, Environment.UserDomainName, EnvironmentEx.HostMachineName, Environment.UserName };
            } else if(Scope == AppOptionsScopeMap.ApplicationUser) {
                var root = funcNameHolder != null && funcNameHolder.RootName != null ? funcNameHolder.RootName : "users";
                // ApplicationUser, like DicomSource, cannot derive a name from the environment and
                // needs a holder.
                if(funcNameHolder == null) {
                    throw new InvalidOperationException(string.Format("AppOptionsScopeMapAttribute: для сохранения параметров  типа '{0}' в конфигурации не указан путь получения имени {1}.", settingsName, Scope));
                }
                return new[] { root, funcNameHolder.GetName() };
            } else if(Scope == AppOptionsScopeMap.Other) {
                // Other has no default root, so both root and name come from the holder.
                if(funcNameHolder == null) {
                    throw new InvalidOperationException(string.Format("AppOptionsScopeMapAttribute: для сохранения параметров  типа '{0}' в конфигурации не указан путь получения корня и имени {1}.", settingsName, Scope));
                }
                return new[] { funcNameHolder.RootName, funcNameHolder.GetName() };
            } else {
                // Reached for any Scope value not matched by the branches above.
                throw new InvalidProgramException();
            }
        }
    }
}
