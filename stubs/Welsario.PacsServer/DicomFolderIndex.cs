// Stand-in for a PACS the project can't hold: the archive side of it. It indexes a folder of DICOM
// files with the program's own reader (Welsario.Dicom.Lib) and matches C-FIND/C-MOVE/C-GET
// identifiers against them after DICOM PS3.4 C.2.2.2 (universal, single value, wildcard, UID list
// and range matching).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Welsario.Dicom.Lib;

namespace Welsario.PacsServer
{
	/// <summary>
	/// One DICOM file of the folder: its attributes without pixel data, and where to read it again.
	/// </summary>
	public class DicomFolderInstance
	{
		public string FilePath { get; internal set; }
		public string SOPClassUID { get; internal set; }
		public string SOPInstanceUID { get; internal set; }
		public string TransferSyntax { get; internal set; }
		public DicomDataSet Attributes { get; internal set; }
		internal DateTime WriteTime;
		internal long Length;

		public object this[uint tag]
		{
			get { return Attributes.GetData(tag); }
		}

		/// <summary>
		/// Reads the whole file again, pixel data included, for sending.
		/// </summary>
		public DicomDataSet Load()
		{
			using (var stream = File.OpenRead(FilePath))
			using (var reader = new DicomFileReader(stream))
			{
				reader.BaseReader.DelayPixelDataAllocation = false;
				return reader.ReadDataSet();
			}
		}
	}

	/// <summary>
	/// The DICOM files of a folder (and its subfolders); files that changed are read again on the
	/// next <see cref="Scan"/>.
	/// </summary>
	public class DicomFolderIndex
	{
		public const uint QueryRetrieveLevelTag = 0x00080052;
		public const uint SpecificCharacterSetTag = 0x00080005;
		public const uint PatientIDTag = 0x00100020;
		public const uint StudyInstanceUIDTag = 0x0020000D;
		public const uint SeriesInstanceUIDTag = 0x0020000E;
		public const uint SOPInstanceUIDTag = 0x00080018;
		const uint SOPClassUIDTag = 0x00080016;
		const uint ModalityTag = 0x00080060;

		readonly Dictionary<string, DicomFolderInstance> _files = new Dictionary<string, DicomFolderInstance>();

		public DicomFolderIndex(string folder)
		{
			Folder = folder;
		}

		public string Folder { get; private set; }

		/// <summary>
		/// Brings the index up to date with the folder and returns its instances.
		/// </summary>
		public IList<DicomFolderInstance> Scan()
		{
			lock (_files)
			{
				var seen = new HashSet<string>();
				if (Directory.Exists(Folder))
				{
					foreach (var path in Directory.GetFiles(Folder, "*", SearchOption.AllDirectories))
					{
						var info = new FileInfo(path);
						DicomFolderInstance known;
						if (!_files.TryGetValue(path, out known) || known == null || known.WriteTime != info.LastWriteTimeUtc || known.Length != info.Length)
						{
							_files[path] = known = Read(info);
						}
						seen.Add(path);
					}
				}
				foreach (var gone in _files.Keys.Where(p => !seen.Contains(p)).ToList())
				{
					_files.Remove(gone);
				}
				return _files.Values.Where(f => f != null && f.SOPInstanceUID != null).ToList();
			}
		}

		/// <summary>
		/// Null for a file that is not DICOM (it is kept as null so it is not read again).
		/// </summary>
		static DicomFolderInstance Read(FileInfo info)
		{
			try
			{
				DicomDataSet dataset;
				string transferSyntax;
				string mediaClass = null;
				using (var stream = info.OpenRead())
				using (var reader = new DicomFileReader(stream))
				{
					dataset = reader.ReadDataSet();
					transferSyntax = reader.BaseReader.TransferSyntax;
					if (reader.MetaInfo != null)
					{
						mediaClass = reader.MetaInfo.GetData(0x00020002) as string;
					}
				}
				// Pixel data, overlays and the like are not needed for matching.
				foreach (var element in dataset.Where(e => e.Tag >= 0x60000000).ToList())
				{
					dataset.Remove(element);
				}
				return new DicomFolderInstance
				{
					FilePath = info.FullName,
					SOPClassUID = (dataset.GetData(SOPClassUIDTag) as string) ?? mediaClass,
					SOPInstanceUID = dataset.GetData(SOPInstanceUIDTag) as string,
					TransferSyntax = transferSyntax ?? DicomLib.TransferSyntax.ExplicitVRLittleEndian,
					Attributes = dataset,
					WriteTime = info.LastWriteTimeUtc,
					Length = info.Length
				};
			}
			catch (Exception)
			{
				return new DicomFolderInstance { WriteTime = info.LastWriteTimeUtc, Length = info.Length };
			}
		}

		#region Query levels

		/// <summary>
		/// The unique key of each query/retrieve level; null for an unknown level.
		/// </summary>
		public static uint? LevelKey(string level)
		{
			switch ((level ?? "").Trim().ToUpperInvariant())
			{
				case "PATIENT": return PatientIDTag;
				case "STUDY": return StudyInstanceUIDTag;
				case "SERIES": return SeriesInstanceUIDTag;
				case "IMAGE": return SOPInstanceUIDTag;
				default: return null;
			}
		}

		/// <summary>
		/// The instances that match every key of an identifier: the selection of a C-MOVE or C-GET.
		/// </summary>
		public IList<DicomFolderInstance> Select(DicomDataSet identifier)
		{
			var keys = MatchingKeys(identifier).ToList();
			return Scan().Where(i => keys.All(k => Matches(k, Values(i[k.Tag])))).ToList();
		}

		/// <summary>
		/// The entities of a level (all instances of one patient, study, series or image) that match
		/// the identifier; a key matches when any instance of the entity holds a matching value.
		/// </summary>
		public IList<IList<DicomFolderInstance>> Find(DicomDataSet identifier, uint levelKey)
		{
			var keys = MatchingKeys(identifier).ToList();
			return Scan()
				.Where(i => !IsUniversal(i[levelKey]))
				.GroupBy(i => Text(i[levelKey]))
				.Select(g => (IList<DicomFolderInstance>)g.ToList())
				.Where(g => keys.All(k => Matches(k, EntityValues(g, k.Tag))))
				.ToList();
		}

		/// <summary>
		/// The response identifier for one found entity: each key asked, with the entity's value.
		/// </summary>
		public DicomDataSet Answer(DicomDataSet identifier, IList<DicomFolderInstance> entity, string level, string aeTitle)
		{
			var answer = new DicomDataSet();
			var first = entity[0];
			var charset = first.Attributes.FindItem(SpecificCharacterSetTag);
			if (charset != null)
			{
				answer.Add(charset.Clone());
			}
			foreach (var key in identifier.Where(e => e.Tag > 0x0000FFFF && e.Tag != SpecificCharacterSetTag).ToList())
			{
				if (key.Tag == QueryRetrieveLevelTag)
				{
					answer.Add(new DicomElement(key.Tag, DicomLib.VR.CS, level));
					continue;
				}
				object computed = Computed(entity, key.Tag, aeTitle);
				if (computed != null)
				{
					answer.Add(DicomElement.CreateInstance(key.Tag, key.VR, computed));
					continue;
				}
				var element = entity.Select(i => i.Attributes.FindItem(key.Tag)).FirstOrDefault(e => e != null && e.Data != null);
				answer.Add(element != null ? element.Clone() : new DicomElement(key.Tag, key.VR));
			}
			return answer;
		}

		static IEnumerable<DicomElement> MatchingKeys(DicomDataSet identifier)
		{
			// Sequence matching is not done: a sequence key only asks for its value to be returned.
			return identifier.Where(e => e.Tag > 0x0000FFFF && e.Tag != QueryRetrieveLevelTag && e.Tag != SpecificCharacterSetTag
				&& e.VR != DicomLib.VR.SQ && !IsUniversal(e.Data));
		}

		/// <summary>
		/// Attributes a PACS derives from the instances it holds rather than reads from one file.
		/// </summary>
		static object Computed(IList<DicomFolderInstance> entity, uint tag, string aeTitle)
		{
			switch (tag)
			{
				case 0x00080054: return aeTitle; // Retrieve AE Title
				case 0x00080056: return "ONLINE"; // Instance Availability
				case 0x00080061: return Distinct(entity, ModalityTag); // Modalities in Study
				case 0x00080062: return entity.Select(i => i.SOPClassUID).Distinct().ToArray(); // SOP Classes in Study
				case 0x00201200: return Distinct(entity, StudyInstanceUIDTag).Length; // Number of Patient Related Studies
				case 0x00201202: // Number of Patient Related Series
				case 0x00201206: return Distinct(entity, SeriesInstanceUIDTag).Length; // Number of Study Related Series
				case 0x00201204: // Number of Patient Related Instances
				case 0x00201208: // Number of Study Related Instances
				case 0x00201209: return entity.Count; // Number of Series Related Instances
				default: return null;
			}
		}

		static string[] Distinct(IList<DicomFolderInstance> entity, uint tag)
		{
			return entity.SelectMany(i => Values(i[tag])).Select(Text).Where(s => s.Length > 0).Distinct().ToArray();
		}

		IEnumerable<object> EntityValues(IList<DicomFolderInstance> entity, uint tag)
		{
			object computed = Computed(entity, tag, null);
			if (computed != null)
			{
				return Values(computed);
			}
			return entity.SelectMany(i => Values(i[tag]));
		}

		#endregion

		#region Matching

		static bool IsUniversal(object value)
		{
			if (value == null)
			{
				return true;
			}
			if (value is string)
			{
				var s = ((string)value).Trim();
				return s.Length == 0 || s == "*";
			}
			if (value is byte[])
			{
				return ((byte[])value).Length == 0;
			}
			var list = value as IList;
			return list != null && list.Cast<object>().All(IsUniversal);
		}

		static IEnumerable<object> Values(object value)
		{
			if (value == null)
			{
				return new object[0];
			}
			if (value is string || value is byte[] || !(value is IList))
			{
				return new[] { value };
			}
			return ((IList)value).Cast<object>().Where(v => v != null);
		}

		static string Text(object value)
		{
			if (value is DateTime)
			{
				return ((DateTime)value).ToString("yyyyMMdd", CultureInfo.InvariantCulture);
			}
			if (value is TimeSpan)
			{
				var t = (TimeSpan)value;
				return string.Format(CultureInfo.InvariantCulture, "{0:00}{1:00}{2:00}", t.Hours, t.Minutes, t.Seconds);
			}
			var formattable = value as IFormattable;
			return (formattable != null ? formattable.ToString(null, CultureInfo.InvariantCulture) : Convert.ToString(value)).Trim();
		}

		/// <summary>
		/// A key matches when one of its values matches one of the entity's values.
		/// </summary>
		static bool Matches(DicomElement key, IEnumerable<object> values)
		{
			var held = values.ToList();
			if (key.VR == DicomLib.VR.DA || key.VR == DicomLib.VR.TM)
			{
				var bounds = Values(key.Data).ToArray();
				if (bounds.Length == 2)
				{
					return held.Any(v => InRange(v, bounds[0], bounds[1]));
				}
			}
			var wanted = Values(key.Data).Select(Text).Where(s => s.Length > 0).ToList();
			bool ignoreCase = key.VR == DicomLib.VR.PN;
			return held.Select(Text).Any(v => wanted.Any(w => Like(v, w, ignoreCase)));
		}

		/// <summary>
		/// Range matching: DateTime.MinValue/MaxValue (or TimeSpan.Zero and the end of day) leave a
		/// side open, as the reader gives them for "-date" and "date-".
		/// </summary>
		static bool InRange(object value, object from, object to)
		{
			if (value is DateTime && from is DateTime && to is DateTime)
			{
				var d = ((DateTime)value).Date;
				return d >= ((DateTime)from).Date && d <= ((DateTime)to).Date;
			}
			if (value is TimeSpan && from is TimeSpan && to is TimeSpan)
			{
				var t = (TimeSpan)value;
				return t >= (TimeSpan)from && t <= (TimeSpan)to;
			}
			return false;
		}

		/// <summary>
		/// Single value matching, with '*' (any run of characters) and '?' (one character) as wildcards.
		/// </summary>
		static bool Like(string value, string pattern, bool ignoreCase)
		{
			if (pattern.IndexOf('*') < 0 && pattern.IndexOf('?') < 0)
			{
				return string.Equals(value, pattern, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
			}
			var regex = "^" + Regex.Escape(pattern).Replace(@"\*", ".*").Replace(@"\?", ".") + "$";
			return Regex.IsMatch(value, regex, (ignoreCase ? RegexOptions.IgnoreCase : RegexOptions.None) | RegexOptions.Singleline);
		}

		#endregion
	}
}
