using System;
using System.Collections.Specialized;
using System.Configuration;
using Unity;
using Unity.Lifetime;

namespace Welsario.Configuration.SettingsProviders
{
    /// <summary>
    /// Провайдер посредник
    /// </summary>
    public class SettingsProviderProxy : SettingsProvider, IApplicationSettingsProvider
    {
        #region Static
        /// <summary>
        /// Set only by the Container setter; while false the container was created here and is
        /// disposed on domain unload.
        /// </summary>
        private static bool _externalContainer = false;
        private static IUnityContainer _container = null;
        static object _syncObject = new Object();

        static SettingsProviderProxy()
        {
            // The proxy has no other hook that knows when the container must be released, so
            // cleanup is tied to the unload of the current domain.
            AppDomain.CurrentDomain.DomainUnload += StaticDestructor;
        }
		
		private static void StaticDestructor(object sender, EventArgs e)
		{
			// A container supplied from outside belongs to its caller and is never disposed here.
			if (_externalContainer == false && _container != null)
			{
				_container.Dispose();
			}
		}

        /// <summary>
        /// Контейнер
        /// </summary>
        public static IUnityContainer Container 
        { 
            get
            {
                // The lazy creation and the one-time setter share one lock, so two threads cannot
                // each create a container.
                lock (_syncObject)
                {
                    if (_container == null)
                    {
                        _container = new UnityContainer();
                    }
                    return _container;
                }    
            }
            set
            {
                lock (_syncObject)
                {
                    // The container can be set only before its first use; even reading Container
                    // creates one and blocks the setter afterwards.
                    if (_container != null) throw new InvalidOperationException(
                            string.Format("Вы не можете переустановить контейнер. Он уже имеет значение '{0}'.", _container));
                        
                    _container = value;
                    _externalContainer = true;
                }
            } 
        }

        /// <summary>
        /// Регистрация резолвера - провайдера вашего настроечного типа
        /// </summary>
        public static void RegisterProviderType<T>(Type settingsType) where T: SettingsProvider
        {
            if (settingsType.IsSubclassOf(typeof(ApplicationSettingsBase)) == false)
            {
                throw new ArgumentException(
                        string.Format("В качестве параметра может выступать только тип порожденный от {0}", typeof(ApplicationSettingsBase)),
                        "settingsType");
            }
            // The registration name is the full type name of the settings class, matching the
            // "SettingsClassType" value read from the context in CheckInitializeRealProvider.
            Container.RegisterType<SettingsProvider, T>(settingsType.ToString());            
        }

        /// <summary>
        /// Регистрация резолвера - провайдера
        /// </summary>
        /// <typeparam name="T"></typeparam>
        public static void RegisterProviderType<T>() where T: SettingsProvider
        {
            // An unnamed registration is the fallback for every settings class that has no
            // provider of its own.
            Container.RegisterType<SettingsProvider, T>();
        }

        /// <summary>
        /// Регистрация резолвера - экземпляр адаптера
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="sectionType">тип класса потомка от ApplicationSettingsBase</param>
        /// <param name="instance">экземпляр класса</param>
        /// <returns></returns>
        public static IUnityContainer RegisterInstance<T>(Type sectionType, T instance) where T: class
        {
            // A container-controlled lifetime means every resolve under this name returns this
            // same instance.
            return Container.RegisterInstance(sectionType.ToString(), instance, new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Регистрация резолвера XML адаптера провайдера дефолтных значений
        /// </summary>
        /// <param name="settingsType">тип класса потомка от ApplicationSettingsBase</param>
        public static void RegisterDefaultValuesProviderType<T>(Type settingsType) where T : SettingsProvider
        {
            if (settingsType.IsSubclassOf(typeof(ApplicationSettingsBase)) == false)
            {
                throw new ArgumentException(
                        string.Format("В качестве параметра может выступать только тип порожденный от {0}", typeof(ApplicationSettingsBase)),
                        "settingsType");
            }
            // Only the provider type is stored here; the instance is wrapped in
            // DefaultValuesProviderInfo.
            Container.RegisterInstance<IDefaultValuesProviderInfo>(settingsType.ToString(), new DefaultValuesProviderInfo(typeof(T)));
        }        

        /// <summary>
        /// Регистрация резолвера XML адаптер провайдера дефолтных значений
        /// </summary>
        /// <typeparam name="T"></typeparam>
        public static void RegisterDefaultValuesProviderType<T>() where T : SettingsProvider
        {
            Container.RegisterInstance<IDefaultValuesProviderInfo>(new DefaultValuesProviderInfo(typeof(T)));
        }

        /// <summary>
        /// Регистрация класса с определением маппинга
        /// </summary>
        public static void RegisterScopRemap<T>(Type settingsType, IScopeMapFuncHolder iScopeRemapFunc) where T: IScopeMapFuncHolder
        {
            RegisterScopRemap(typeof(T), settingsType, iScopeRemapFunc);
        }

        /// <summary>
        /// Регистрация класса с определением маппинга
        /// </summary>
        public static void RegisterScopRemap<T>(IScopeMapFuncHolder iScopeRemapFunc) where T : IScopeMapFuncHolder
        {
            RegisterScopRemap(typeof(T), null, iScopeRemapFunc);
        }

        /// <summary>
        /// Регистрация класса с определением маппинга
        /// </summary>
        private static void RegisterScopRemap(Type interfaceType, Type settingsType, IScopeMapFuncHolder iScopeRemapFunc)
        {
            // A null settingsType is allowed and means a rule for all settings classes.
            if (settingsType != null && settingsType.IsSubclassOf(typeof(ApplicationSettingsBase)) == false)
            {
                throw new ArgumentException(
                        string.Format("В качестве параметра 'settingsType' может выступать только тип порожденный от {0}", typeof(ApplicationSettingsBase)),
                        "settingsType");
            }

            // GetType never returns an interface type, so this check cannot reject any real
            // instance.
            if (iScopeRemapFunc.GetType() == typeof(IScopeMapFuncHolder))
            {
                throw new ArgumentException(
                        "В качестве параметра 'iScopeRemapFunc' не может выступать тип IScopeRemapFunc",
                        "iScopeRemapFunc");
            }

            if (settingsType == null)
            {
                // An unnamed registration applies to any settings class without a named rule of
                // its own.
                Container.RegisterInstance(interfaceType, iScopeRemapFunc);
            }
            else
            {
                // Named by settings class so a rule for one class overrides the unnamed one for
                // that class.
                Container.RegisterInstance(interfaceType, settingsType.ToString(), iScopeRemapFunc);
            }
        }

        /// <summary>
        /// Установка правила маппинга для области видимости Application любой строки
        /// </summary>
        /// <param name="remapType">тип правила маппинга</param>
        /// <param name="getNameFunc">функция возвращающая строку</param>
        public static void RegisterScopRemap(ApplicationScopeRemap remapType, Func<string> getNameFunc)
        {
            IScopeMapFuncHolder holder = new ApplicationScopeRemapFuncHolder
            {
                ScopeMapType = remapType, 
                GetName = getNameFunc
            };
            RegisterScopRemap(typeof(IApplicationScopeRemap), null, holder);
        }

        /// <summary>
        /// Установка правила маппинга для области видимости Application функцией определенного типа
        /// </summary>
        /// <param name="settingsType">тип настроек</param>
        /// <param name="remapType">тип правила маппинга</param>
        /// <param name="getNameFunc">функция возвращающая строку</param>
        public static void RegisterScopRemapNameFunction(Type settingsType, ApplicationScopeRemap remapType, Func<string> getNameFunc)
        {
            IScopeMapFuncHolder holder = new ApplicationScopeRemapFuncHolder
            {
                ScopeMapType = remapType, 
                GetName = getNameFunc
            };
            RegisterScopRemap(typeof(IApplicationScopeRemap), settingsType, holder);
        }

        /// <summary>
        /// Установка правила маппинга для области видимости User любой строки
        /// </summary>
        /// <param name="remapType">тип правила маппинга</param>
        /// <param name="getNameFunc">функция возвращающая строку</param>
        public static void RegisterScopRemap(UserScopeRemap remapType, Func<string> getNameFunc)
        {
            IScopeMapFuncHolder holder = new UserScopeRemapFuncHolder
            {
                ScopeMapType = remapType, 
                GetName = getNameFunc
            };
            RegisterScopRemap(typeof(IUserScopeRemap), null, holder);
        }

        /// <summary>
        /// Установка правила маппинга для области видимости User функцией определенного типа
        /// </summary>
        /// <param name="settingsType">тип настроек</param>
        /// <param name="remapType">тип правила маппинга</param>
        /// <param name="getNameFunc">функция возвращающая строку</param>
        public static void RegisterScopRemapNameFunction(Type settingsType, UserScopeRemap remapType, Func<string> getNameFunc)
        {
            IScopeMapFuncHolder holder = new UserScopeRemapFuncHolder
            {
                ScopeMapType = remapType, 
                GetName = getNameFunc
            };
            RegisterScopRemap(typeof(IUserScopeRemap), settingsType, holder);
        }
        #endregion

        /// <summary>
        /// Chosen on first read or write and kept for the life of this proxy instance.
        /// </summary>
        private SettingsProvider _settingsProvider = null;


        /// <summary>
        /// Значение в атрибуте 'applicationName'
        /// </summary>
        public override string ApplicationName
        {
            get;
            set;
        }

        /// <summary>
        /// Инициализация
        /// </summary>
        /// <param name="name"></param>
        /// <param name="config"></param>
        public override void Initialize(string name, NameValueCollection config)
        {
            if (string.IsNullOrEmpty(name))
            {
                // Falls back to the full type name, since base.Initialize rejects a null or empty
                // name.
                name = typeof(SettingsProviderProxy).FullName;
            }

            base.Initialize(name, config);
        }

        private void CheckInitializeRealProvider(SettingsContext context)
        {
            // The real provider is picked once; registrations made later do not affect this proxy.
            if (_settingsProvider != null)
            {
                return;
            }

            // получение имя типа класса унаследованного от ApplicationSettingsBase
            string settingsClassType = context["SettingsClassType"].ToString();
            SettingsProvider provider = null;
            // Order of lookup: a provider named for this settings class, then the unnamed one,
            // then local file storage.
            if (Container.IsRegistered<SettingsProvider>(settingsClassType))
            {
                provider = Container.Resolve<SettingsProvider>(settingsClassType);
                provider.ApplicationName = ApplicationName;
                // The name passed to Initialize is ApplicationName, a colon, then the class name,
                // e.g. "App:My.Settings".
                provider.Initialize(ApplicationName + ":" + settingsClassType, null);
            }
            else if(Container.IsRegistered<SettingsProvider>())
            {
                provider = Container.Resolve<SettingsProvider>();
                provider.ApplicationName = ApplicationName;
                provider.Initialize(ApplicationName, null);
            }
            else
            {
                // The local file provider is resolved without ApplicationName or Initialize,
                // unlike the registered providers.
                provider = Container.Resolve<LocalFileSettingsProvider>();
            }

            _settingsProvider = provider;
        }
            
        /// <summary>
        /// Прочитать сохранённый список значений.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="collection"></param>
        /// <remarks>
        /// Интересное наблюдение. В данный метод может прийти вызов инстанциированного через рефлекшн PrpertyVallue. 
        /// Похоже, что значение листается для определения дефолтного.  context[0]='0'.
        /// </remarks>
        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
        {
            CheckInitializeRealProvider(context);
            // Puts the container into the context so the real provider can resolve its remap rules
            // and defaults; it is added only once, since Add would fail on a duplicate key.
            if (context.ContainsKey("SettingsProviderProxy.Container") == false)
            {
                context.Add("SettingsProviderProxy.Container", SettingsProviderProxy.Container);  
            }
            
            // The caller's context and collection are passed on unchanged.
            return _settingsProvider.GetPropertyValues(context, collection);
        }

        /// <summary>
        /// Сохранить список значений
        /// </summary>
        /// <param name="context"></param>
        /// <param name="collection"></param>
        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
        {
            CheckInitializeRealProvider(context);
            if (context.ContainsKey("SettingsProviderProxy.Container") == false)
            {
                context.Add("SettingsProviderProxy.Container", SettingsProviderProxy.Container);
            }            
            _settingsProvider.SetPropertyValues(context, collection);
        }

        /// <summary>
        /// Прочитать конфигурационную версию
        /// </summary>
        public SettingsPropertyValue GetPreviousVersion(SettingsContext context, SettingsProperty property)
        {
            // This method does not call CheckInitializeRealProvider, so before the first
            // read or write _settingsProvider is null and it does nothing.
            IApplicationSettingsProvider provider = _settingsProvider as IApplicationSettingsProvider;
            if (provider == null)
            {
                // Returns null when the real provider does not support versions, so no previous
                // value is known.
                return null;
            }

            return provider.GetPreviousVersion(context, property);
        }

        /// <summary>
        /// Сброс значений.
        /// </summary>

        public void Reset(SettingsContext context)
        {
            CheckInitializeRealProvider(context);
            IApplicationSettingsProvider provider = _settingsProvider as IApplicationSettingsProvider;
            if (provider != null)
            {
                provider.Reset(context);
            }
        }

        /// <summary>
        /// Обновление значений
        /// </summary>
        public void Upgrade(SettingsContext context, SettingsPropertyCollection properties)
        {
            CheckInitializeRealProvider(context);
            IApplicationSettingsProvider provider = _settingsProvider as IApplicationSettingsProvider;
            if (provider != null)
            {
                provider.Upgrade(context, properties);
            }
        }
    }
}
