/*
 * Compares two objects property by property, using only the properties of _this's runtime type
 * that carry attribute PT. A pair with a null mismatch fails. Otherwise equalsFunc decides when it
 * returns true or false, and its null falls back to Equals checked both ways. Two nulls pass, and
 * the result is true when nothing differs or no property is marked.
 */
using System;
using System.Linq;

namespace Welsario.Framework.TypeExtensions
{
	public static class EquatableExtensions
	{
		public static bool Equals<PT, T>(this IEquatable<T> _this, T other, Func<System.Reflection.PropertyInfo, object, object, bool?> equalsFunc)
		{
			var props = _this.GetType().GetProperties(System.Reflection.BindingFlags.Public
				| System.Reflection.BindingFlags.Instance
				| System.Reflection.BindingFlags.NonPublic)
                .Where(p => p.GetCustomAttributes(typeof(PT), true).FirstOrDefault() != null);

            foreach (var p in props)
			{
				var getmethod = p.GetGetMethod(true);
				if (getmethod == null)
					continue;

				var value = getmethod.Invoke(_this, new object[0]);
				var otherValue = getmethod.Invoke(other, new object[0]);

				if ((value == null && otherValue != null)
					|| (value != null && otherValue == null))
					return false;

				bool? overridenResult = null;
				if (equalsFunc != null)
					overridenResult = equalsFunc(p, value, otherValue);
				if (overridenResult != null)
				{
					if (!overridenResult.Value)
						return false;
				}
				else if ((value != null && !value.Equals(otherValue)) || (otherValue != null && !otherValue.Equals(value)))
					return false;
			}

			return true;
		}
	}
}
