using System;

namespace Welsario.Framework.TypeExtensions
{
	public static class EnumExtensions
	{
		/// <summary>
		/// Enum.TryParse under the name the code uses.
		/// </summary>
		public static bool TryParse<T>(string value, bool ignoreCase, out T result) where T : struct
		{
			return Enum.TryParse(value, ignoreCase, out result);
		}
	}
}
