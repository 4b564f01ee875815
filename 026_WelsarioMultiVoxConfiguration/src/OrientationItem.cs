/*
 * A pair of orientation letters, defaulting to A and F, that clones by shallow copy and compares
 * by value.
 */
using System;
namespace Welsario.MultiVox.Configuration
{
	[Serializable()]
	public class OrientationItem : ICloneable
	{
		string xLetter = "A";
		public string XLetter
		{
			get { return xLetter; }
			set { xLetter = value; }
		}

		string yLetter = "F";
		public string YLetter
		{
			get { return yLetter; }
			set { yLetter = value; }
		}


		public OrientationItem()
		{
		}

		public OrientationItem(string xletter,string yletter)
		{
			XLetter = xletter;
			YLetter = yletter;
		}



		#region ICloneable Members

		/// <summary>
		/// A shallow copy is enough because the only fields are immutable strings.
		/// </summary>
		public object Clone()
		{
			return MemberwiseClone();
		}

		#endregion




		/// <summary>
		/// Items are equal when both letters match as strings, so ("A","F") equals a separate
		/// ("A","F") instance.
		/// </summary>
		public override bool Equals(object obj)
		{
			var item = obj as OrientationItem;

			if (item == null)
				return false;

			if (xLetter == item.xLetter
				&& yLetter == item.YLetter)
				return true;

			return false;


		}

		/// <summary>
		/// The hash adds the two letter hashes and skips null letters, so equal items always hash
		/// alike. ("A","F") and ("F","A") get the same hash but are not equal.
		/// </summary>
		public override int GetHashCode()
		{
			int hc = 0;

			if (xLetter != null)
				hc += xLetter.GetHashCode();

			if (yLetter != null)
				hc += yLetter.GetHashCode();

			return hc;
		}
	}
}
