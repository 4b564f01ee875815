/*
 * Describes a printing mode: film size, magnification, colour, bits stored, image size and scale,
 * with a name and Guid, and it can serialize itself to an XML string. The second form adds extra
 * DICOM attributes.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Welsario.Dicom.Lib;
using Welsario.EntLib.Logging;
using Welsario.Framework;
using System.Drawing;

namespace Welsario.Dicom.Services
{
	///<summary>Режим печати.</summary>
	public interface IPrintingMode
	{
		int BitsStored { get; set; }

		BasicFilmBoxModule.FilmSizeIDEnum FilmSizeID { get; set; }

		Guid Guid { get; set; }

		bool IsColor { get; set; }

		BasicFilmBoxModule.MagnificationTypeEnum MagnificationType { get; set; }

		string Name { get; set; }

		SizeF Scale { get; set; }

		/// <summary>Размеры изображения.</summary>
		Size Size { get; set; }

		string ToXmlString();
	}

	public interface IPrintingMode2 : IPrintingMode
	{
		IEnumerable<DicomElement> OtherAttributes { get; }
	}
}
