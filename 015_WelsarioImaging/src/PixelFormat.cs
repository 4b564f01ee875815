/*
 * Describes a pixel layout as an immutable value: the colour coding fixes the component count, and
 * that count times bytes per component gives bytes per pixel. The predefined formats are kept in
 * parallel name and format arrays, so ToString and FromString can map a format to its short name
 * and back. Any other format falls back to a comma-separated list of its four fields. Equality, ==
 * and the hash all use the same four fields.
 */
using System;
using System.Globalization;

namespace Welsario.Imaging
{
	/// <summary>
	/// Colour model of a pixel. Several names stand for the same model (codec and DICOM spellings).
	/// </summary>
	public enum ColorCoding
	{
		/// <summary>
		/// Aliases share one value, so code that compares or switches on the coding cannot tell Y,
		/// sY and Grayscale_8 apart. Signedness is carried by PixelFormat.Signed instead, as sY2
		/// shows.
		/// </summary>
		Y = 0,
		Physical0 = Y,
		sY = Y,
		Grayscale_8 = Y,
		BGR = 1,
		BGR888 = BGR,
		BGR_24 = BGR,
		BGRA = 2,
		BGRL_32 = BGRA,
		RGB = 3,
		ARGB = 4,
		CMYK = 5,
		YCbCr = 6,
		YCbCr646264 = YCbCr,
		YBCB_601 = YCbCr,
		YYCbCr = 7,
		YBCB_601_422 = YYCbCr,
		YYCbCr_PARTIAL = 8,
		YBCB_601_422_Par = YYCbCr_PARTIAL,
		YCCK = 9,
		YCbCr_Ict = 10,
		YCbBr_Rct = 11
	}

	/// <summary>
	/// Component of a colour pixel. B, G and R are byte offsets inside a BGR(A) pixel; Y is the
	/// luminance (mean of the components) and as a destination offset stands for byte 3.
	/// </summary>
	public enum ColorComponent
	{
		Y = -1,
		B = 0,
		G = 1,
		R = 2
	}

	/// <summary>
	/// Pixel layout: bytes per component, colour coding, signedness and planar order.
	/// Four-byte components are floats.
	/// </summary>
	[Serializable]
	public struct PixelFormat
	{
		/// <summary>
		/// Left at zero in Undefined, which then has one component, zero bytes per pixel and
		/// IsColor false.
		/// </summary>
		private readonly int m_BytesPerComponent;
		private readonly ColorCoding m_ColorCoding;
		private readonly bool m_Signed;
		private readonly bool m_ByPlain;

		/// <summary>
		/// No format chosen yet: zero bytes per component.
		/// </summary>
		public static readonly PixelFormat Undefined = new PixelFormat();
		public static readonly PixelFormat Y = new PixelFormat(1, ColorCoding.Y);
		public static readonly PixelFormat Y2 = new PixelFormat(2, ColorCoding.Y);
		public static readonly PixelFormat sY2 = new PixelFormat(2, ColorCoding.Y, true, false);
		public static readonly PixelFormat YF = new PixelFormat(4, ColorCoding.Y);
		public static readonly PixelFormat BGR = new PixelFormat(1, ColorCoding.BGR);
		public static readonly PixelFormat BGR2 = new PixelFormat(2, ColorCoding.BGR);
		public static readonly PixelFormat BGRF = new PixelFormat(4, ColorCoding.BGR);
		public static readonly PixelFormat BGRA = new PixelFormat(1, ColorCoding.BGRA);
		public static readonly PixelFormat RGB = new PixelFormat(1, ColorCoding.RGB);
		public static readonly PixelFormat RGB2 = new PixelFormat(2, ColorCoding.RGB);
		public static readonly PixelFormat YCbCr = new PixelFormat(1, ColorCoding.YCbCr);
		public static readonly PixelFormat YYCbCr = new PixelFormat(1, ColorCoding.YYCbCr);
		public static readonly PixelFormat YYCbCr_PARTIAL = new PixelFormat(1, ColorCoding.YYCbCr_PARTIAL);
		public static readonly PixelFormat CMYK = new PixelFormat(1, ColorCoding.CMYK);
		public static readonly PixelFormat YCCK = new PixelFormat(1, ColorCoding.YCCK);

		private static readonly string[] s_Names = { "Y", "Y2", "sY2", "YF", "BGR", "BGR2", "BGRF", "BGRA", "RGB", "RGB2", "YCbCr", "YYCbCr", "YYCbCr_PARTIAL", "CMYK", "YCCK" };
		/// <summary>
		/// Static initialisers run in textual order, so this array must stay below the format
		/// fields it lists. It must also match s_Names entry for entry, because ToString and
		/// FromString take an index found in one array and use it in the other.
		/// </summary>
		private static readonly PixelFormat[] s_Formats = { Y, Y2, sY2, YF, BGR, BGR2, BGRF, BGRA, RGB, RGB2, YCbCr, YYCbCr, YYCbCr_PARTIAL, CMYK, YCCK };

		public PixelFormat(int bytesPerComponent, ColorCoding colorCoding)
			: this(bytesPerComponent, colorCoding, false, false)
		{
		}

		public PixelFormat(int bytesPerComponent, ColorCoding colorCoding, bool signed, bool byPlain)
		{
			m_BytesPerComponent = bytesPerComponent;
			m_ColorCoding = colorCoding;
			m_Signed = signed;
			m_ByPlain = byPlain;
		}

		public int BytesPerComponent { get { return m_BytesPerComponent; } }
		public ColorCoding ColorCoding { get { return m_ColorCoding; } }
		public bool Signed { get { return m_Signed; } }
		public bool ByPlain { get { return m_ByPlain; } }

		/// <summary>
		/// Counts the packed components per pixel. The two YYCbCr codings take two, and every
		/// coding not listed, such as RGB, YCbCr or the Ict and Rct ones, takes three.
		/// </summary>
		public int Components
		{
			get
			{
				switch (m_ColorCoding)
				{
					case ColorCoding.Y: return 1;
					case ColorCoding.YYCbCr:
					case ColorCoding.YYCbCr_PARTIAL: return 2;
					case ColorCoding.BGRA:
					case ColorCoding.ARGB:
					case ColorCoding.CMYK:
					case ColorCoding.YCCK: return 4;
					default: return 3;
				}
			}
		}

		/// <summary>
		/// For example, BGR2 is 3 x 2 = 6 bytes and YF is 1 x 4 = 4.
		/// </summary>
		public int BytesPerPixel { get { return Components * m_BytesPerComponent; } }

		public bool IsColor { get { return Components > 1; } }

		public static bool operator ==(PixelFormat a, PixelFormat b)
		{
			return a.m_BytesPerComponent == b.m_BytesPerComponent && a.m_ColorCoding == b.m_ColorCoding
				&& a.m_Signed == b.m_Signed && a.m_ByPlain == b.m_ByPlain;
		}

		public static bool operator !=(PixelFormat a, PixelFormat b)
		{
			return !(a == b);
		}

		public override bool Equals(object obj)
		{
			return obj is PixelFormat && this == (PixelFormat)obj;
		}

		public override int GetHashCode()
		{
			// Equal formats give equal hashes because the same four fields are mixed in.
			return (m_BytesPerComponent << 8) ^ ((int)m_ColorCoding << 2) ^ (m_Signed ? 2 : 0) ^ (m_ByPlain ? 1 : 0);
		}

		/// <summary>
		/// The name of a predefined format, else "bytes,coding,signed,byPlain"; FromString reads both.
		/// </summary>
		public override string ToString()
		{
			int i = Array.IndexOf(s_Formats, this);
			if (i >= 0)
				return s_Names[i];
			// A format outside the table, such as new PixelFormat(2, ColorCoding.BGRA), gives
			// "2,2,False,False"; Undefined gives "0,0,False,False".
			return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", m_BytesPerComponent, (int)m_ColorCoding, m_Signed, m_ByPlain);
		}

		public static PixelFormat FromString(string value)
		{
			int i = Array.IndexOf(s_Names, value);
			if (i >= 0)
				return s_Formats[i];
			// A null value becomes empty, which yields a single part and so throws
			// FormatException. An exact name match is tried before this fallback.
			string[] parts = (value ?? "").Split(',');
			if (parts.Length != 4)
				throw new FormatException("Unknown pixel format: " + value);
			return new PixelFormat(int.Parse(parts[0], CultureInfo.InvariantCulture), (ColorCoding)int.Parse(parts[1], CultureInfo.InvariantCulture),
				bool.Parse(parts[2]), bool.Parse(parts[3]));
		}
	}
}
