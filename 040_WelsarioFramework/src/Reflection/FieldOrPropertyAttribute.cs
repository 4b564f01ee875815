using System;
using System.Collections.Generic;
using System.Reflection;

namespace Welsario.Framework.Reflection
{
	/// <summary>
	/// An attribute on a field or property that knows the member it was found on (set by
	/// GetAttributes), so the member's value can be read and written through it.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public abstract class FieldOrPropertyAttribute : Attribute
	{
		public MemberInfo MemberInfo { get; set; }

		public Type MemberType
		{
			get
			{
				return MemberInfo is FieldInfo ? ((FieldInfo)MemberInfo).FieldType : ((PropertyInfo)MemberInfo).PropertyType;
			}
		}

		public object GetValue(object obj)
		{
			if (MemberInfo is FieldInfo)
				return ((FieldInfo)MemberInfo).GetValue(obj);
			return ((PropertyInfo)MemberInfo).GetValue(obj, null);
		}

		public void SetValue(object obj, object value)
		{
			if (MemberInfo is FieldInfo)
				((FieldInfo)MemberInfo).SetValue(obj, value);
			else
				((PropertyInfo)MemberInfo).SetValue(obj, value, null);
		}

		/// <summary>
		/// The attributes T on the instance fields and/or properties (public or not) of type, in
		/// declaration order, each knowing its member. With inherit, members and attributes of base
		/// types count too.
		/// </summary>
		public static T[] GetAttributes<T>(Type type, bool fields, bool properties, bool inherit) where T : FieldOrPropertyAttribute
		{
			var result = new List<T>();
			BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			if (!inherit)
				flags |= BindingFlags.DeclaredOnly;
			foreach (MemberInfo member in type.GetMembers(flags))
			{
				if (!(fields && member is FieldInfo) && !(properties && member is PropertyInfo))
					continue;
				foreach (T attribute in member.GetCustomAttributes(typeof(T), inherit))
				{
					attribute.MemberInfo = member;
					result.Add(attribute);
				}
			}
			return result.ToArray();
		}
	}
}
