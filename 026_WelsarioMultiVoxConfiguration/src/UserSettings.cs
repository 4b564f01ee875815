using System;
using System.Drawing;
using Welsario.Framework;

namespace Welsario.MultiVox.Configuration
{
	/// <summary>
	/// Per-user choices: stored layouts, the last mode and the font of measurement results.
	/// </summary>
	[SerializableSettings(SerializableSettingsLocation.User)]
	public class UserSettings : SerializableSettings<UserSettings>
	{
		public SheetLayoutInfo[] Layouts = new SheetLayoutInfo[0];

		public string SelectedLayoutName;

		/// <summary>
		/// Type name of the mode shown last, started again on the next run.
		/// </summary>
		public string LastModeName;

		public string MeasurementsResultsFont_Family = "Arial";

		public float MeasurementsResultsFont_Size = 8.0f;

		public FontStyle MeasurementsResultsFont_Style = FontStyle.Bold;
	}
}
