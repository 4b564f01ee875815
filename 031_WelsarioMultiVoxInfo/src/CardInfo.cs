/*
 * Card code, prefix, year and uniqueness flag, formatted into one label by ToString.
 */
using System;
using System.Xml.Serialization;

namespace Welsario.MultiVox.Info
{
	[Serializable]
	public class CardInfo
	{
		string code = "";
		string prefix = "";
		int year;
		bool unique;
		public string Code
		{
			get { return code; }
			set { code = value; }
		}
		public string Prefix
		{
			get { return prefix; }
			set { prefix = value; }
		}
		public int Year
		{
			get { return year; }
			set { year = value; }
		}
		public bool Unique
		{
			get { return unique; }
			set { unique = value; }
		}
		public override string ToString()
		{
			// Prefix "A", code "12", year 7 and Unique true give "A12/7-U"; a false flag gives
			// "NU" instead.
			return string.Format("{0}{1}/{2}-{3}", prefix, code, year, unique ? "U" : "NU");
		}
	}
}
