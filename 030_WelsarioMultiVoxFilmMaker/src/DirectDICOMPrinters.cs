/*
 * Holds the configured DICOM printers along with the magnification and the AE title. Assigning
 * Printers checks each printer against the printer dictionary. A printer whose model is found gets
 * fresh copies of that model's printing modes. Any other printer is dropped.
 */
using System;
using System.Collections.Generic;
using Welsario.Framework;
using Welsario.MultiVox.Info;
using Welsario.Dicom.Services;
using Welsario.Dicom.Services.Printing;
using static Welsario.Dicom.Lib.BasicFilmBoxModule;

namespace Welsario.MultiVox.FilmMaker
{
    public class DirectDICOMPrinters : SerializableSettings<DirectDICOMPrinters>
    {
        public MagnificationTypeEnum Magnification = MagnificationTypeEnum.REPLICATE;
		public string MultiVoxAETitle = "MULTIVOX";

		// needed for serialization, because Printable provider not supports properties with public setter && getter, no fields
		private List<DicomPrinter> printers = new List<DicomPrinter>();
		public DicomPrinter[] Printers 
        { 
			get
			{
				// Returns a new array, so adding or removing entries in it does not change the
				// stored list.
				return printers.ToArray();
			}
			set
			{
				printers.Clear();
				if(value != null)
					printers.AddRange(value);
				if (printers != null)
				{
					List<DicomPrinter> defferedRemove = new List<DicomPrinter>();
					Printer[] prs = PrinterDictionary.Printers;
					foreach (DicomPrinter printer in printers)
					{
						// Matches on model Guid; a result whose Guid is empty counts as no match
						// and marks the printer for removal.
						Printer savedPrinter = Array.Find(prs, delegate(Printer p) { return printer.ModelGuid == p.Guid; });
						if (savedPrinter.Guid != Guid.Empty)
							printer.Modes = CopyModes(savedPrinter.Modes);
						else
							defferedRemove.Add(printer);
					}
					// Removal waits until here because the list cannot change while the loop above
					// enumerates it.
					foreach (DicomPrinter printer in defferedRemove)
						printers.Remove(printer);
				}
			}
		}

        private PrinterMode[] CopyModes(PrintingMode[] modes)
        {
            List<PrinterMode> result = new List<PrinterMode>(modes.Length);
            foreach (PrintingMode mode in modes)
                result.Add(CopyMode(mode));
            return result.ToArray();
        }

        /// <summary>
        /// Builds a PrinterMode from a dictionary mode, leaving its description empty and turning
        /// the film size enum into its string form.
        /// </summary>
        private PrinterMode CopyMode(PrintingMode mode)
        {
            return new PrinterMode()
            {
                BitsStored = mode.BitsStored,
                IsColor = mode.IsColor,
                Guid = mode.Guid,
                Name = mode.Name,
                PrinterModeDescription = "",
                Scale = mode.Scale,
                Size = mode.Size,
                FilmSizeID = Framework.TypeExtensions.Enum2String<FilmSizeIDEnum>.ToString(mode.FilmSizeID)
            };
        }
    }
}
