using System.Collections.Generic;
using System.Reflection;

namespace Welsario.Framework.Reflection
{
	public static class ReflectionHelper
	{
		/// <summary>
		/// The non-null values of obj's public instance fields and properties (not indexers) whose
		/// type is T or derives from it, each object once.
		/// </summary>
		public static List<T> GetMemberValues<T>(object obj) where T : class
		{
			var result = new List<T>();
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public;
			foreach (FieldInfo field in obj.GetType().GetFields(flags))
				if (typeof(T).IsAssignableFrom(field.FieldType))
					Add(result, field.GetValue(obj) as T);
			foreach (PropertyInfo property in obj.GetType().GetProperties(flags))
				if (typeof(T).IsAssignableFrom(property.PropertyType) && property.CanRead && property.GetIndexParameters().Length == 0)
					Add(result, property.GetValue(obj, null) as T);
			return result;
		}

		private static void Add<T>(List<T> list, T value) where T : class
		{
			if (value != null && !list.Exists(w => ReferenceEquals(w, value)))
				list.Add(value);
		}
	}
}
