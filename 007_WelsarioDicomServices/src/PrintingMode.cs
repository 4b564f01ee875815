/*
 * PrintingMode holds one print setup (name, identifier, image size, colour flag, scale, film size,
 * stored bits and magnification) and converts it to and from a single flat XML element.
 * ToXmlString writes every value as an attribute of a PrintingMode element stamped with Version
 * 1.0. FromXmlString reads the root element name first: for PrintingMode it parses the element
 * through FromXmlElement, and for PrintingMode2 it passes the whole string to PrintingMode2. The
 * DataMember attributes expose the same properties to data-contract serialization in a fixed
 * order.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Runtime.Serialization;
using System.Globalization;

using System.Drawing;

using Welsario.Dicom;
using Welsario.Dicom.Lib;
using Welsario.Framework;
using static Welsario.Dicom.Lib.BasicFilmBoxModule;

namespace Welsario.Dicom.Services
{
	[DataContract]
	public class PrintingMode
		: IPrintingMode
	{
		[DataMember(Order = 1)]
		public string Name { get; set; }

		[DataMember(Order = 2)]
		public Guid Guid { get; set; }

		/// <summary>
		///  Размер изображения в точках.
		/// </summary>
		[DataMember(Order = 3)]
		public Size Size { get; set; }

		[DataMember(Order = 4)]
		public bool IsColor { get; set; }


		/// <summary>
		/// Масштабный коэффициент.
		/// </summary>
		[DataMember(Order = 5)]
		public SizeF Scale { get; set; }

		[DataMember(Order = 6)]
		public FilmSizeIDEnum FilmSizeID { get; set; }

		/// <summary>
		/// Количество значащих битов.
		/// </summary>
		[DataMember(Order = 7)]
		public int BitsStored { get; set; }

		[DataMember(Order = 8)]
		public MagnificationTypeEnum MagnificationType { get; set; }

		#region [*** XML ***]

		private XmlElement ToXmlElement(XmlDocument document)
		{
			XmlElement printing = document.CreateElement("PrintingMode");

			// FromXmlElement accepts only this exact version string, so the two must be changed
			// together.
			printing.SetAttribute("Version", "1.0");
			printing.SetAttribute("Guid", Guid.ToString());
			printing.SetAttribute("Name", Name);

			// Enums are written through Enum2String and read back through its Parse, so both
			// directions share one text form.
			printing.SetAttribute("FilmSizeID", Framework.TypeExtensions.Enum2String<FilmSizeIDEnum>.ToString(FilmSizeID));
			printing.SetAttribute("MagnificationType", Framework.TypeExtensions.Enum2String<MagnificationTypeEnum>.ToString(MagnificationType));

			printing.SetAttribute("Width", Size.Width.ToString());
			printing.SetAttribute("Height", Size.Height.ToString());
			printing.SetAttribute("BitsStored", BitsStored.ToString());
			// bool.ToString gives "True" or "False", which bool.Parse accepts when the element is
			// read back.
			printing.SetAttribute("IsColor", IsColor.ToString());
			// Scale is formatted with the invariant culture so the decimal separator is always
			// '.', for example 1.5 rather than "1,5", which matches the invariant parse in
			// FromXmlElement; the integer fields use the current culture.
			printing.SetAttribute("ScaleX", Scale.Width.ToString(CultureInfo.InvariantCulture));
			printing.SetAttribute("ScaleY", Scale.Height.ToString(CultureInfo.InvariantCulture));

			return printing;
		}
		public static PrintingMode FromXmlElement(XmlElement printing)
		{
			// If the attribute is absent, the indexer returns null and reading Value throws a
			// NullReferenceException; the same applies to Guid, Name, Width, Height, BitsStored,
			// IsColor, ScaleX and ScaleY.
			string version = printing.Attributes["Version"].Value;

			if (version != "1.0")
			{
				throw new NotSupportedException(
					string.Format("Reading of version {0} not supported by this implementation.", version))
						.SetEventUID("{643935B4-E50C-45A3-9E45-5EC98E8A1568}");
			}

			PrintingMode mode = new PrintingMode();
			mode.Guid = new Guid(printing.Attributes["Guid"].Value);
			// Film size and magnification are optional: if either attribute is missing, the
			// property keeps its enum default.
			if (printing.Attributes["FilmSizeID"] != null)
			{
				mode.FilmSizeID = Framework.TypeExtensions.Enum2String<FilmSizeIDEnum>.Parse(printing.Attributes["FilmSizeID"].Value);
			}
			if (printing.Attributes["MagnificationType"] != null)
			{
				mode.MagnificationType = Framework.TypeExtensions.Enum2String<MagnificationTypeEnum>.Parse(printing.Attributes["MagnificationType"].Value);
			}
			mode.Name = printing.Attributes["Name"].Value;
			mode.Size = new Size(int.Parse(printing.Attributes["Width"].Value),
								 int.Parse(printing.Attributes["Height"].Value));
			mode.BitsStored = int.Parse(printing.Attributes["BitsStored"].Value);
			mode.IsColor = bool.Parse(printing.Attributes["IsColor"].Value);
			// A malformed number here throws a FormatException from float.Parse, and the same
			// happens with int.Parse for the integer fields above.
			mode.Scale = new SizeF(float.Parse(printing.Attributes["ScaleX"].Value, CultureInfo.InvariantCulture),
					float.Parse(printing.Attributes["ScaleY"].Value, CultureInfo.InvariantCulture));

			return mode;
		}
		public string ToXmlString()
		{
			// The document serves only as an element factory; the element is never appended to it,
			// and only its own OuterXml is returned.
			XmlDocument document = new XmlDocument();
			return ToXmlElement(document).OuterXml;
		}

		public static PrintingMode FromXmlString(string xmlString)
		{
			using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(xmlString)))
			{
				using (XmlReader r = XmlReader.Create(ms))
				{
					// Read advances to the first node. Output of ToXmlString has no XML
					// declaration, so that node is the root element; with a declaration present
					// the name would be "xml", and the else branch would throw.
					if (!r.Read())
					{
						throw new InvalidDataException(
							string.Format("Ошибка при попытке чтения параметров печати '{0}'.", xmlString))
								.SetEventUID("{F3624067-9398-4CE7-A52A-5FE3037B2871}");
					}
					if (r.Name == "PrintingMode")
					{
						XmlDocument document = new XmlDocument();
						// Load continues from the reader's current position, so the already-read
						// root element becomes DocumentElement.
						document.Load(r);
						return PrintingMode.FromXmlElement(document.DocumentElement);
					}
					else if (r.Name == "PrintingMode2")
					{
						// PrintingMode2 receives the original string rather than the reader, so it
						// parses the input again from the start.
						return PrintingMode2.FromXmlStringInternal(xmlString);
					}
					else
					{
						throw new InvalidDataException(
							string.Format("Ошибка при попытке чтения параметров печати '{0}'.", xmlString))
								.SetEventUID("{A918ED40-6659-4FDD-8E0D-AA1EF0D9A04E}");
					}

				}
			}
		}
		#endregion
	}

}
