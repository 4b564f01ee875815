using System;
using System.Reflection;

namespace Welsario.Framework.Reflection
{
	/// <summary>
	/// Reads members of T by name, also non-public ones.
	/// </summary>
	public static class TypeUtility<T>
	{
		public static TV GetPropertyValue<TV>(T obj, string name)
		{
			PropertyInfo property = typeof(T).GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (property == null)
				throw new MissingMemberException(typeof(T).FullName, name);
			return (TV)property.GetValue(obj, null);
		}
	}
}
