/*
 * Describes values of type T for display. Optional functions give a name and an image for each
 * value, and a fixed DisplayName and Image describe the whole state.
 */
using System;
using System.Drawing;

namespace Welsario.Framework.States
{
    public class SimpleStateProvider<T> : IStateInfoProvider, IImageStateProvider, IStateInfoProvider<T>
	{
		public Func<T, System.Drawing.Image> ToImage { get; set; }
		public Func<T, string> ToDisplayName { get; set; }

		#region IStateInfoProvider<T> Members

		string IStateInfoProvider<T>.GetDisplayNameForValue(T value)
			{
			return GetDisplayNameForValue(value);
			}

		#endregion

		#region IStateInfoProvider Members

		/// <summary>
		/// Without ToDisplayName, the text from Convert.ToString is used. With it, a value that is
		/// not a T throws on the cast.
		/// </summary>
		public string GetDisplayNameForValue(object value)
			{
			if (ToDisplayName != null)
				return ToDisplayName((T)value);
			return Convert.ToString(value);
			}

		public System.Drawing.Image Image { get; set; }

		public string DisplayName { get; set; }

		#endregion

		#region IImageStateProvider Members

		public System.Drawing.Image GetImageForState(object v)
			{
			if (ToImage != null)
				return ToImage((T)v);
			return null;
			}

		#endregion
		}
	}
