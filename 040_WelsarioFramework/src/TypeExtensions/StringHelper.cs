/*
 * Gathers stateless string helpers. They split text into a fixed number of parts, append words
 * with separators, transliterate Cyrillic or Hangul text to Latin letters, format and parse
 * compact DICOM-style date and time text, and pack a Guid into 43 digits and back. The
 * transliteration tables are thread-static and are built on first use in each thread. Truncation
 * to maxCapacity happens only after the whole text is converted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;


namespace Welsario.Framework.TypeExtensions
{
	public static class StringHelper
	{
		/// <summary>
		/// Packs words greedily into n parts, each word preceded by a space. A word that would
		/// bring a part to maxLen or more starts the next part, except in the last part, which
		/// takes every remaining word. With "aaa bbb ccc", maxLen 10 and n 2, the parts are " aaa
		/// bbb" (4+1+3 = 8, then 8+1+3 = 12 stops) and " ccc".
		/// </summary>
		public static string[] DivToPartByWord(string s, int maxLen, int n)
		{
			s = s.Replace("\r\n", " ");
			s = s.Replace("  ", " ");
			var partsText = new string[n];

			var words = s.Split(' ');
			int wordIndex = 0;

			for (int i = 0; i < n; ++i)
			{
				partsText[i] = "";

				for (int j = wordIndex; j < words.Length; ++j)
				{
					if (partsText[i].Length + 1 + words[j].Length >= maxLen && (i < n - 1))
						break;

					partsText[i] += " " + words[j];
					++wordIndex;
				}
			}

			return partsText;
		}

		/// <summary>
		/// Cuts the text into n slices of maxLen characters, and the last slice takes the whole
		/// remainder. A 10-character text with maxLen 4 and n 2 gives characters 0–3, then the six
		/// from 4 on.
		/// </summary>
		public static string[] DivToPart(string s, int maxLen, int n)
		{
			s = s.Replace("\r\n", " ");
			s = s.Replace("  ", " ");
			var partsText = new string[n];

			int start = 0;

			for (int i = 0; i <= n - 1; ++i)
			{
				start = maxLen * i;
				// A slice starting at or past the end of the text is empty.
				if (start >= s.Length)
					partsText[i] = "";
				else
					if ((i != n - 1) && (start + maxLen <= s.Length - 1))
						partsText[i] = s.Substring(start, maxLen);
					else
						partsText[i] = s.Substring(start);
			}
			return partsText;
		}

		/// <summary>
		/// Appends word after the separator, or returns word alone when src is null or empty. A
		/// null or empty word leaves src as it is.
		/// </summary>
		public static string AddWord(string src, string word, string separator)
		{
			string res = src;
			if (!string.IsNullOrEmpty(word))
			{
				if (string.IsNullOrEmpty(src))
					res = word;
				else
					res += separator + word;
			}
			return res;
		}

		/// <summary>
		/// The formatted text is appended only when every element of words is non-null and no
		/// string element is empty. Otherwise, or with no words at all, src comes back unchanged.
		/// </summary>
		public static string AddWord(string src, string format, string separator, params object[] words)
		{
			string res = src;
			if (words.Length > 0)
			{
				if (Array.FindIndex(words, w => w == null || (w is string && string.IsNullOrEmpty((string)w))) == -1)
				{
					string s = string.Format(format, words);
					if (string.IsNullOrEmpty(src))
						res = s;
					else
						res += separator + s;
				}
			}
			return res;
		}

		[System.ThreadStatic]
		static Dictionary<char, string> _kor2EngDictionary;

		public static string KorToEng(string text, int maxCapacity)
		{
			if (_kor2EngDictionary == null)
			{
				// The resource holds a leading string that is skipped, a count, then that many
				// key/value string pairs. Only each key's first character is used, and a repeated
				// key makes Add throw.
				using (Stream str = System.Reflection.Assembly.GetAssembly(typeof (StringHelper)).
					GetManifestResourceStream("Welsario.Framework.TypeExtensions.Kor2EngDictionary.bin"))
				{
					using (BinaryReader br = new BinaryReader(str))
					{
						br.ReadString(); // reference dictionary
						uint dictSize = br.ReadUInt32();
						var dict = new Dictionary<char, string>(((int) dictSize));
						for (uint i = 0; i < dictSize; i++)
							dict.Add(br.ReadString()[0], br.ReadString());
						_kor2EngDictionary = dict;
					}
				}
			}

			StringBuilder sb;

			if (maxCapacity < 0)
				sb = new StringBuilder(text.Length);
			else
				sb = new StringBuilder(maxCapacity);

			// Mapped characters get a space before them whenever the output is not empty, so
			// consecutive mapped characters come out space-separated. Unmapped characters are
			// copied as they are.
			foreach (char c in text)
			{
				if (_kor2EngDictionary.ContainsKey(c))
				{
					string value;
					if (_kor2EngDictionary.TryGetValue(c, out value))
					{
						if (sb.Length > 0)
							sb.Append(" ");
						sb.Append(value);
					}
					else
						sb.Append(c);
				}
				else
					sb.Append(c);
			}

			if (maxCapacity >= 0)
				return sb.Length <= maxCapacity ? sb.ToString() : sb.ToString(0, maxCapacity);
			else
				return sb.ToString();
		}

		public static string ToEng(this string text)
		{
			return ToEng(text, -1);
		}

		/// <summary>
		/// Text with any Cyrillic character goes only through Volapuk, even if it also has Hangul.
		/// Text with neither comes back as the same instance.
		/// </summary>
		public static string ToEng(string text, int maxCapacity)
		{
			if (HasCyrilicChar(text))
				return ToVolapuk(text, maxCapacity);

			if (HasHangulChar(text))
				return KorToEng(text, maxCapacity);

			return text;
		}

		private static bool HasCyrilicChar(string text)
		{
			// The mask keeps the high byte, so the test matches 0x0400–0x04FF.
			foreach (ushort c in text)
			{
				// проверка на кириллический блок юникода
				if (((c & (~0xff)) == 0x0400))
					return true;
			}
			return false;
		}

		private static bool HasHangulChar(string text)
		{
			foreach (ushort c in text)
			{
				// проверка на хангыль юникода
				if ((c & 0xff00) == 0x1100       // 1100-11FF (hangul-jamo)
				    || (c >= 0x3120 && c < 0x3180) // 3120-317F (hangul-compatibility-jamo)
				    || (c >= 0xac00 && c < 0xd800) // AC00-D7FF (hangul-syllables)
				    || (c >= 0xFFA0 && c < 0xFFE0))
					return true;
			}
			return false;
		}

        public static string ToDicomDateString(DateTime d)
        {
            // Each field is padded with spaces to its width and the spaces then become zeros, so
            // month 3 is written "03".
            return string.Format("{0,4:D}{1,2:D}{2,2:D}", d.Year, d.Month, d.Day).Replace(' ', '0');
        }

		public static string ToDicomDateTimeString(DateTime d)
		{
			return string.Format("{0,4:D}{1,2:D}{2,2:D}{3,2:D}{4,2:D}{5,2:D}.{6,3:D}", d.Year, d.Month, d.Day, d.Hour, d.Minute, d.Second, d.Millisecond).Replace(' ', '0');
        }

        public static string ToDicomTimeString(TimeSpan d)
        {
            // For 9 h 5 min 7 s 42 ms this gives "090507.042"; the days of the TimeSpan are
            // dropped.
            return string.Format("{0,2:D}{1,2:D}{2,2:D}.{3,3:D}", d.Hours, d.Minutes, d.Seconds, d.Milliseconds).Replace(' ', '0');
        }

		/// <summary>
		/// Eight characters are read as YYYYMMDD. Any other length is read with one separator after
		/// the year and one after the month, as in YYYY.MM.DD.
		/// </summary>
		public static DateTime ParseDicomDateString(string str)
		{
			int year, month, day;

			if (str.Length == 8)
			{
				year = int.Parse(str.Substring(0, 4));
				month = int.Parse(str.Substring(4, 2));
				day = int.Parse(str.Substring(6, 2));
			}
			else
			{
				year = int.Parse(str.Substring(0, 4));
				month = int.Parse(str.Substring(5, 2));
				day = int.Parse(str.Substring(8, 2));
			}

			return new DateTime(year, month, day);
		}

		/// <summary>
		/// A '+' marks the zone offset, and without one the first '-' does. The text after that
		/// mark is parsed as a time and removed. The first eight remaining characters are the date,
		/// and anything after them is the time.
		/// </summary>
		public static DateTime ParseDicomDateTimeString(string str)
        {
			bool plus = true;
			TimeSpan tz = TimeSpan.Zero;

			int p = str.IndexOf("+");

			if (p < 0)
			{
				p = str.IndexOf("-");
				plus = false;
			}

			if (p >= 0)
			{
				tz = ParseDicomTimeString(str.Substring(p + 1));
				str = str.Substring(0, p);
			}

	        DateTime res;

			res = ParseDicomDateString(str.Substring(0, Math.Min(8, str.Length)));

			if (str.Length > 8)
			{
				str = str.Substring(8);
				res += ParseDicomTimeString(str);
			}

			// The offset is taken off the local value, so the result is UTC; "+0300" moves it
			// three hours back.
			if (tz != TimeSpan.Zero)
				res -= plus ? tz : tz.Negate();

			return res;
		}

		/// <summary>
		/// The fraction after a dot becomes milliseconds by reading "0." plus its digits, so ".5"
		/// gives 500. Without colons the text is fixed-width HHMMSS, and each field is read only
		/// when the length reaches it, so "1430" gives 14:30:00. With colons the fields are taken
		/// from the right, so "30:05" is 30 minutes 5 seconds.
		/// </summary>
		public static TimeSpan ParseDicomTimeString(string str)
		{
			int slen = str.Length;

			int h = 0, m = 0, s = 0;

			double millis = 0;

			string[] p = str.Split('.');
			if (p.Length == 2)
			{
				millis = Double.Parse("0." + p[1], System.Globalization.NumberFormatInfo.InvariantInfo);
				str = p[0];
			}

			p = str.Split(':');
			int l = p.Length;

			if (l == 1)
			{
				if (slen > 1)
					h = int.Parse(str.Substring(0, 2));
				if (slen > 3)
					m = int.Parse(str.Substring(2, 2));
				if (slen > 5)
					s = int.Parse(str.Substring(4, 2));
			}
			else
			{
				s = int.Parse(p[l - 1]);
				if (l > 1) m = int.Parse(p[l - 2]);
				if (l > 2) h = int.Parse(p[l - 3]);
			}

			return new TimeSpan(0, h, m, s, (int)(millis * 1000));
		}

		#region Преобразование Base10String to Guid and back
		/// <summary>
		/// Reverses GuidToBase10String by reading the low three bits of each digit, highest bit
		/// first, and filling bytes from index 15 down to 0. The 128 bits need 42 full digits and
		/// two bits of the 43rd digit.
		/// </summary>
		public static Guid GuidFromBase10String(string base10String)
		{
			if (base10String == null)
				throw new ArgumentNullException("base10String");
			if (base10String.Length != 43)
				throw new ArgumentException("base10String argument must by 43 char lenght.", "base10String");

			byte[] guidArray = new byte[16]; // GUID в виде массива, 16 байт
			byte[] bits = new byte[3]; // 3 байта битового массива
			int base10Index = 0;
			bits[0] = byte.Parse(base10String[base10Index].ToString());
			byte sourceBits = 4; // сдвиг на 2 в ручную, 2 бита всегда равны 0

			for (int i = 15; i >= 0; i--)
			{
				byte result = 0;

				for (byte k = 0x80; k > 0; k = (byte)(k >> 1))
				{
					if ((bits[0] & sourceBits) != 0)
						result |= k;

					sourceBits = (byte)(sourceBits >> 1);

					if (sourceBits == 0)
					{
						bits[0] = byte.Parse(base10String[++base10Index].ToString());
						sourceBits = 4;
					}
				}
				guidArray[i] = result;
			}

			return new Guid(guidArray); 
		}

		/// <summary>
		/// Writes the bits of ToByteArray from byte 15 down, highest bit first, three bits per
		/// digit, so each character is 0–7. The last two bits fill the 4 and 2 places of a 43rd
		/// digit, which is appended after the loop.
		/// </summary>
		public static string GuidToBase10String(Guid guid)
		{
			StringBuilder sb = new StringBuilder(); // строковый  буфер
			byte[] guidArray = guid.ToByteArray(); // Guid в массив

			byte result = 0;
			byte sourceBits = 4; // сдвиг на 2 в ручную, 2 бита всегда равны 0

			for (int i = 15; i >= 0; i--)
			{
				byte source = guidArray[i];

				for (byte k = 0x80; k > 0; k = (byte)(k >> 1))
				{
					if ((k & source) != 0)
						result |= sourceBits;

					sourceBits = (byte)(sourceBits >> 1);

					if (sourceBits == 0)
					{
						sb.Append(result.ToString());
						result = 0;
						sourceBits = 4;
					}
				}
			}

			sb.Append(result.ToString());

			return sb.ToString();
		}
		#endregion

		#region Кириллица to Volapuk and back

		#region Volapuk transliterate tables
		/// <summary>
		/// Maps each Cyrillic letter to one, two or three Latin characters.
		/// </summary>
		[ThreadStatic]
		static Dictionary<char, string> _volapukDirectTable;

		private static Dictionary<char, string> GetVolapukDirectTable()
		{
			if (_volapukDirectTable == null)
			{
				var table = new Dictionary<char, string>();
				_volapukDirectTable = table;
				
				// строчные
				table.Add('ё', "e\'");
				table.Add('а', "a");
				table.Add('б', "b");
				table.Add('в', "v");
				table.Add('г', "g");
				table.Add('д', "d");
				table.Add('е', "e");
				table.Add('ж', "zh");
				table.Add('з', "z");
				table.Add('и', "i");
				table.Add('й', "j");
				table.Add('к', "k");
				table.Add('л', "l");
				table.Add('м', "m");
				table.Add('н', "n");
				table.Add('о', "o");
				table.Add('п', "p");
				table.Add('р', "r");
				table.Add('с', "s");
				table.Add('т', "t");
				table.Add('у', "u");
				table.Add('ф', "f");
				table.Add('х', "h");
				table.Add('ц', "ts");
				table.Add('ч', "ch");
				table.Add('ш', "sh");
				table.Add('щ', "sch");
				table.Add('ъ', "\"");
				table.Add('ы', "y");
				table.Add('ь', "\'");
				table.Add('э', "e\"");
				table.Add('ю', "yu");
				table.Add('я', "ya");

				// заглавные
				table.Add('Ё', "E\'");
				table.Add('А', "A");
				table.Add('Б', "B");
				table.Add('В', "V");
				table.Add('Г', "G");
				table.Add('Д', "D");
				table.Add('Е', "E");
				table.Add('Ж', "Zh");
				table.Add('З', "Z");
				table.Add('И', "I");
				table.Add('Й', "J");
				table.Add('К', "K");
				table.Add('Л', "L");
				table.Add('М', "M");
				table.Add('Н', "N");
				table.Add('О', "O");
				table.Add('П', "P");
				table.Add('Р', "R");
				table.Add('С', "S");
				table.Add('Т', "T");
				table.Add('У', "U");
				table.Add('Ф', "F");
				table.Add('Х', "H");
				table.Add('Ц', "Ts");
				table.Add('Ч', "Ch");
				table.Add('Ш', "Sh");
				table.Add('Щ', "Sch");
				table.Add('Ъ', "\"");
				table.Add('Ы', "Y");
				table.Add('Ь', "\'");
				table.Add('Э', "E\"");
				table.Add('Ю', "Yu");
				table.Add('Я', "Ya");
			}
			return _volapukDirectTable;
		}

		[ThreadStatic]
		private static SortedList<string, char>[] _volapukInverseTable;

		/// <summary>
		/// Groups the direct table's values by length into three sorted lists, with index 0 for one
		/// character through index 2 for three. Some letters share a value, such as the two hard
		/// signs, and only the first pair met in the enumeration is kept.
		/// </summary>
		private static SortedList<string, char>[] GetVolapukInverseTable()
		{
			if (_volapukInverseTable == null)
			{
				var table = new SortedList<string, char>[3] {new SortedList<string, char>(), new SortedList<string, char>(), new SortedList<string, char>()};
				_volapukInverseTable = table;

				foreach (KeyValuePair<char, string> pair in GetVolapukDirectTable())
				{
					var t = table[pair.Value.Length - 1];
					if (!t.ContainsKey(pair.Value))
						t.Add(pair.Value, pair.Key);
				}
			}
			return _volapukInverseTable;
		}
		#endregion



		/// <summary>
		/// Перевод кириллических символов в транслитерацию Volapuk
		/// </summary>
		/// <param name="src"> текст </param>
		/// <param name="maxCapacity"> предельная длина вывода </param>
		/// <returns></returns>
		public static string ToVolapuk(string src, int maxCapacity)
		{
			var table = GetVolapukDirectTable();

			// A negative maxCapacity means no limit. Otherwise the result is cut to maxCapacity
			// characters after conversion, which can split a multi-letter value.
			var sb = (maxCapacity < 0) ? new StringBuilder(src.Length) : new StringBuilder(maxCapacity);

			for (int i = 0; i < src.Length; ++i)
			{
				char c = src[i];
				if (table.ContainsKey(c))
				{
					sb.Append(table[c]);
				}
				else
				{
					sb.Append(c);
				}
			}
			return (maxCapacity >= 0) ? (sb.Length <= maxCapacity ? sb.ToString() : sb.ToString(0, maxCapacity)) : sb.ToString();
		}

		public static string FromVolapuk(string src, int maxCapacity)
		{
			var table = GetVolapukInverseTable();

			var sb = (maxCapacity < 0) ? new StringBuilder(src.Length) : new StringBuilder(maxCapacity);

			int i = 0;
			while (i < src.Length)
			{
				// Tries the longest match first: three characters when that many remain, then two,
				// then one. So "sch" becomes one letter rather than "s" plus "ch", and a character
				// that matches nothing is copied.
				int n = Math.Min(2, src.Length - i - 1);
				bool found = false;
				for (; n >= 0; --n)
				{
					foreach (var pair in table[n])
					{
						// IndexOf searches only the n + 1 characters starting at i, so a hit at i
						// means the key equals exactly those characters.
						if (src.IndexOf(pair.Key, i, n + 1, StringComparison.Ordinal) == i)
						{
							sb.Append(pair.Value);
							i += n + 1;
							found = true;
							break;
						}
					}
					if (found)
						break;
				}
				if (!found)
					sb.Append(src[i++]);
			}

			return (maxCapacity >= 0) ? (sb.Length <= maxCapacity ? sb.ToString() : sb.ToString(0, maxCapacity)) : sb.ToString();
		}

		#endregion
	}
}
