/*
 * User-level print settings kept through the framework's serializable settings in the user default
 * config file: the chosen printer and mode, orientation, ruler grid, gap, copy count and shape
 * line width.
 */
using System;
using Welsario.Framework;

namespace Welsario.MultiVox.FilmMaker
{
	[SerializableSettings(SerializableSettingsLocation.UserDefaultConfigFile)]
	public class DICOMPrinterSettings : SerializableSettings<DICOMPrinterSettings>
	{
		public Guid PrinterGuid = Guid.Empty;
		public Guid PrinterModeGuid = Guid.Empty;
		public bool IsLandscape = false;
		public bool PrintGridWithRulers = false;
        public int Gap = 1;
        public int CopiesCount = 1;
        /// <summary>
        /// FilmMaker uses this as the pen width for measurement shapes and scout items drawn on
        /// film.
        /// </summary>
        public float FilmShapeWidth = 2.0f;
    }
}
