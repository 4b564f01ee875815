/*
 * Printer descriptions are read from an XML resource embedded in the assembly. Each Printer
 * element becomes a Printer value holding its PrintingMode children. The loaded array is held only
 * through a weak reference, so the garbage collector may reclaim it once no caller keeps it. The
 * next read of Printers then parses the resource again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Welsario.Dicom.Services.Printing
{
	public struct Printer
	{
		private Guid guid;
		private string name;
		private string title;
		private string manufacturer;
		/// <summary>
		/// Modes is set only by Load and has no setter.
		/// </summary>
		private PrintingMode[] modes;

		public PrintingMode[] Modes
		{
			get { return modes; }
		}

		public Guid Guid
		{
			get { return guid; }
			set { guid = value; }
		}

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public string Title
		{
			get { return title; }
			set { title = value; }
		}

		public string Manufacturer
		{
			get { return manufacturer; }
			set { manufacturer = value; }
		}

		public static Printer Load(XmlElement e)
		{
			Printer result;
			result = new Printer();
			// A Guid attribute that is not a valid GUID makes the Guid constructor throw, and the
			// whole load fails.
			result.guid = new Guid(e.GetAttribute("Guid"));
			result.name = e.GetAttribute("Name");
			result.manufacturer = e.GetAttribute("Manufacturer");
			result.title = e.GetAttribute("Title");

			var modes = new List<PrintingMode>();
			// The relative XPath selects only the direct PrintingMode children, in document order.
			foreach (XmlElement mode in e.SelectNodes("PrintingMode"))
			{
				modes.Add(PrintingMode.FromXmlElement(mode));
			};
			result.modes = modes.ToArray();
			
			return result;
		}

		public override string ToString()
		{
			return Name;
		}
	}

	public static class PrinterDictionary
	{
		/// <summary>
		/// Holding the array weakly trades repeated parsing for memory: callers that keep the
		/// returned array keep it alive.
		/// </summary>
		static WeakReference printers;

		public static Printer[] Printers
		{
			get
			{
				// The array is loaded if it was never loaded or has been collected. It can still
				// be collected between the IsAlive check and the Target read; in that case the
				// reference is cleared and the property calls itself to load again.
				if (printers == null || !printers.IsAlive)
					LoadPrinters();
				if (printers.Target == null)
				{
					printers = null;
					return Printers;
				}
				return (Printer[])printers.Target;
			}
		}

		private static void LoadPrinters()
		{
			var printersList = new List<Printer>();
			// The resource name must match the embedded file's namespace-qualified name exactly.
			using (Stream s = typeof(PrinterDictionary).Assembly.GetManifestResourceStream("Welsario.Dicom.Services.Resources.DicomPrinterDictionary.xml"))
			{
				var doc = new XmlDocument();
				doc.Load(s);
				foreach (XmlElement e in doc.DocumentElement.SelectNodes("Printer"))
				{
					printersList.Add(Printer.Load(e));
				}
			}
			printers = new WeakReference(printersList.ToArray());
		}
	}
}
