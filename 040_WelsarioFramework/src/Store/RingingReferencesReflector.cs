using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Welsario.Framework
{
	/// <summary>
	/// Restores references between loaded objects. While loading, an object that refers to another
	/// one only knows its Guid, so it holds a placeholder carrying that Guid; both the placeholder
	/// and the real object are put in the list. Reflect replaces, in the fields of every listed
	/// object (also inside arrays and lists held in fields), each placeholder by the real object
	/// with the same Guid. Of the listed objects sharing a Guid, the real one is the first that no
	/// field of another listed object holds directly (a placeholder is always held so).
	/// </summary>
	public static class RingingReferencesReflector
	{
		private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		public static void Reflect<T>(IList<T> objects) where T : IGuidObject
		{
			var referenced = new HashSet<object>(ReferenceComparer.Instance);
			foreach (T o in objects)
				if (o != null)
					foreach (FieldInfo field in Fields(o.GetType()))
					{
						object v = field.GetValue(o);
						if (v is IGuidObject && !ReferenceEquals(v, o))
							referenced.Add(v);
					}

			var real = new Dictionary<Guid, object>();
			foreach (T o in objects)
				if (o != null && !referenced.Contains(o) && !real.ContainsKey(o.Guid))
					real.Add(o.Guid, o);
			foreach (T o in objects)
				if (o != null && !real.ContainsKey(o.Guid))
					real.Add(o.Guid, o);

			foreach (T o in objects)
			{
				if (o == null)
					continue;
				foreach (FieldInfo field in Fields(o.GetType()))
				{
					object value = field.GetValue(o);
					if (value is IGuidObject && !field.IsInitOnly)
					{
						object target = Find(real, (IGuidObject)value, field.FieldType);
						if (target != null)
							field.SetValue(o, target);
					}
					else if (value is IList && !(value is string))
					{
						IList list = (IList)value;
						Type elementType = ElementType(list.GetType());
						if (list.IsReadOnly && !(list is Array))
							continue;
						for (int i = 0; i < list.Count; i++)
							if (list[i] is IGuidObject)
							{
								object target = Find(real, (IGuidObject)list[i], elementType);
								if (target != null)
									list[i] = target;
							}
					}
				}
			}
		}

		private static object Find(Dictionary<Guid, object> real, IGuidObject placeholder, Type type)
		{
			object target;
			if (real.TryGetValue(placeholder.Guid, out target) && !ReferenceEquals(target, placeholder) && type.IsInstanceOfType(target))
				return target;
			return null;
		}

		private static IEnumerable<FieldInfo> Fields(Type type)
		{
			for (; type != null && type != typeof(object); type = type.BaseType)
				foreach (FieldInfo field in type.GetFields(Flags))
					if (!typeof(Delegate).IsAssignableFrom(field.FieldType))
						yield return field;
		}

		private static Type ElementType(Type listType)
		{
			if (listType.IsArray)
				return listType.GetElementType();
			foreach (Type i in listType.GetInterfaces())
				if (i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>))
					return i.GetGenericArguments()[0];
			return typeof(object);
		}

		private class ReferenceComparer : IEqualityComparer<object>
		{
			public static readonly ReferenceComparer Instance = new ReferenceComparer();

			public new bool Equals(object x, object y)
			{
				return ReferenceEquals(x, y);
			}

			public int GetHashCode(object obj)
			{
				return RuntimeHelpers.GetHashCode(obj);
			}
		}
	}
}
