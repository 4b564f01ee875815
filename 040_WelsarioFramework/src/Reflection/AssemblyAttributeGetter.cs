using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Welsario.Framework.Reflection
{
	public static class AssemblyAttributeGetter
	{
		/// <summary>
		/// The attributes T set on the assembly.
		/// </summary>
		public static IEnumerable<T> GetAssemblyAttributes<T>(Assembly assembly) where T : Attribute
		{
			return assembly.GetCustomAttributes(typeof(T), false).Cast<T>();
		}
	}
}
