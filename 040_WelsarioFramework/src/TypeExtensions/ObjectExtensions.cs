/*
 * Reads object properties by reflection. One method returns a single named public instance
 * property, checked and cast to a requested type. The other gathers every readable public
 * non-indexed property into a name-to-value dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Welsario.Framework.TypeExtensions
{
    public static class ObjectExtensions
    {
		public static TR GetPropertyValue<TR>(this object _this, string propertyName)
		{
			if (propertyName == null)
				throw new ArgumentNullException("propertyName");

			// Only public properties are found, and a missing name throws ArgumentException rather
			// than returning a default.
			var prop = _this.GetType().GetProperty(propertyName);
			if (prop == null)
				throw new ArgumentException(string.Format("Класс '{0}' не содержит публичного свойства '{1}' заданного параметром.", _this.GetType(), propertyName), "propertyName");

			// Accepts exact type, subclass, or an interface the property type is or
			// implements.
			if (!typeof(TR).IsAssignableFrom(prop.PropertyType))
				throw new ArgumentException(string.Format("Заданное параметром публичное свойство '{1}' класса '{0}' имеет тип '{2}' отлисный от заданного '{3}' и не может быть приведено к нему.", _this.GetType(), propertyName, prop.PropertyType, typeof(TR)), "propertyName");

			var methGet = prop.GetGetMethod(false);
			if (methGet.IsStatic)
				throw new ArgumentException(string.Format("Задано статическое свойство '{0}'", propertyName), "propertyName");

			return (TR)methGet.Invoke(_this, new object[0]);
		}

        public static Dictionary<string, object> ToPropertyDictionary(this object obj)
        {
            var dict = new Dictionary<string, object>();
            foreach (var prop in obj.GetType().GetProperties())
            {
                // Indexers are skipped because they need arguments to be read.
                if (prop.CanRead && prop.GetIndexParameters().Length == 0)
                    dict[prop.Name] = prop.GetValue(obj, null);
            }
            return dict;
        }
    }
}
