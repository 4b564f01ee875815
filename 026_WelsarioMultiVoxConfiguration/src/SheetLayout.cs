using System;
using System.Drawing;
using System.Linq;
using System.Xml.Serialization;

namespace Welsario.MultiVox.Configuration
{
	/// <summary>
	/// Arrangement of the windows of a sheet: one area per window, in fractions of the sheet
	/// (0..1). A regular layout is a grid of Columns x Rows filled row by row.
	/// </summary>
	[Serializable]
	public class SheetLayout
	{
		public static readonly SheetLayout Layout1x1 = new SheetLayout(1, 1);

		public SheetLayout()
			: this(1, 1)
		{
		}

		public SheetLayout(int columns, int rows)
		{
			Columns = columns;
			Rows = rows;
			Areas = new RectangleF[columns * rows];
			for (int r = 0; r < rows; r++)
				for (int c = 0; c < columns; c++)
					Areas[r * columns + c] = new RectangleF((float)c / columns, (float)r / rows, 1f / columns, 1f / rows);
		}

		public SheetLayout(params RectangleF[] areas)
		{
			Areas = areas;
		}

		public RectangleF[] Areas { get; set; }

		/// <summary>
		/// Grid columns of a regular layout; 0 when the layout was given as free areas.
		/// </summary>
		public int Columns { get; set; }

		public int Rows { get; set; }

		[XmlIgnore]
		public bool Regular
		{
			get { return Columns > 0 && Rows > 0; }
		}

		/// <summary>
		/// Layouts with the same areas are equal, so a stored 1x1 layout equals Layout1x1.
		/// </summary>
		public override bool Equals(object obj)
		{
			var other = obj as SheetLayout;
			return other != null && Areas.SequenceEqual(other.Areas);
		}

		public override int GetHashCode()
		{
			return Areas.Length;
		}

		public static bool operator ==(SheetLayout a, SheetLayout b)
		{
			return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
		}

		public static bool operator !=(SheetLayout a, SheetLayout b)
		{
			return !(a == b);
		}
	}

	/// <summary>
	/// A sheet layout stored under a name (null for the current layout).
	/// </summary>
	[Serializable]
	public class SheetLayoutInfo
	{
		public SheetLayoutInfo()
		{
		}

		public SheetLayoutInfo(string name, SheetLayout sheetLayout)
		{
			Name = name;
			SheetLayout = sheetLayout;
		}

		public string Name { get; set; }

		public SheetLayout SheetLayout { get; set; }
	}
}
