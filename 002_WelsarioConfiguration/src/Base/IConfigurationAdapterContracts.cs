using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;

namespace Welsario.Configuration.Base
{
    /// <summary>
    /// Класс который хранит в себе методы требующие и(или) обещающие.
    /// </summary>
    [ContractClassFor(typeof(IConfigurationAdapter))]
    public abstract class IConfigurationAdapterContracts : IConfigurationAdapter
    {
        /// <summary>
        /// Inicialized Service
        /// </summary>
        /// <param name="service"></param>
        /// <param name="browserService"></param>
        public void ServiceInitialized(IConfigurationService service, IConfigurationBrowserService browserService)
        {
            // These Requires hold for every implementation of
            // IConfigurationAdapter.ServiceInitialized.
            Contract.Requires<ArgumentNullException>(service != null, "service");
            Contract.Requires<ArgumentNullException>(browserService != null, "browserService");
        }

        /// <summary>
        /// Корень. значение атрибута 'root'
        /// </summary>
        public string AdapterRootPath
        {
            // The return values in this class are placeholders; only the Requires calls take
            // effect.
            get 
            { 
                return null; 
            }
        }

        /// <summary>
        /// Установка значения в адаптере
        /// </summary>
        /// <param name="key">ключ</param>
        /// <returns>значение</returns>
        public bool SetValue(string key, string value)
        {
            // Both key and value must be non-null, so a null value cannot be written through this
            // contract.
            Contract.Requires<ArgumentNullException>(key != null, "key");
            Contract.Requires<ArgumentNullException>(value != null, "value");
            return false;
        }

        /// <summary>
        /// Получение сырого значения для ключа в формате ввода
        /// </summary>
        /// <param name="key">ключ</param>
        /// <returns>значение</returns>
        public string GetValue(string key)
        {
            // A null key is rejected; a missing key may still produce a null result.
            Contract.Requires<ArgumentNullException>(key != null, "key");
            return null;
        }

        /// <summary>
        /// Получение всего списка ключей
        /// </summary>
        public IEnumerable<KeyValuePair<string, string>> Rows
        {
            get 
            { 
                return null; 
            }
        }
    }
}
