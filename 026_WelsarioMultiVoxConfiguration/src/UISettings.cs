using System;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using Welsario.Framework;

namespace Welsario.MultiVox.Configuration
{
	/// <summary>
	/// Look of the user interface: custom control panels per mode, thumbnails, colour scheme, the
	/// About box type and the patient/exam tab style.
	/// </summary>
	[SerializableSettings(SerializableSettingsLocation.CommonAppData)]
	public class UISettings : SerializableSettings<UISettings>
	{
		/// <summary>
		/// A control panel of a mode, created by assembly and type name.
		/// </summary>
		[Serializable]
		public class ModeCustomPanel
		{
			public enum Position
			{
				Left,
				Right,
				Top,
				Bottom,
				Another,
				FullScreenModeTopPanel,
			}

			public string ModeName = "";

			public string CustomPanelAssembly;

			public string CustomPanelType;

			public Position CustomPosition;

			[XmlIgnore]
			public Type PanelType
			{
				get { return Assembly.Load(CustomPanelAssembly).GetType(CustomPanelType, true); }
			}
		}

		/// <summary>
		/// The "...Style" names are the same values under the names the settings tab uses.
		/// </summary>
		public enum PatientExamTabStyleEnum
		{
			PatientExamTab,
			PatientTab,
			PatientModalityTab,
			ModalityTab,
			PatientExamStyle = PatientExamTab,
			Patient = PatientTab,
			PatientModalityStyle = PatientModalityTab,
			Modality = ModalityTab,
		}

		public ModeCustomPanel[] CustomPanels = new ModeCustomPanel[0];

		public ModeCustomPanel[] GetCustomPanels(string modeName)
		{
			return CustomPanels.Where(p => p.ModeName == modeName).ToArray();
		}

		public bool ContainsModeName(string modeName)
		{
			return CustomPanels.Any(p => p.ModeName == modeName);
		}

		/// <summary>
		/// True when the mode has a panel beside its sheet, not only a full screen one.
		/// </summary>
		public bool IsControlsForMode(string modeName)
		{
			return CustomPanels.Any(p => p.ModeName == modeName && p.CustomPosition != ModeCustomPanel.Position.FullScreenModeTopPanel);
		}

		public int FrameThumbnailSize = 128;

		public int FrameViewCountOfFramesPerSessionCreate = 10;

		public int FrameViewPreCacheCount = 2;

		public bool UseDarkScheme;

		public bool RemoveControlPanelFromSwitch;

		public bool RemoveThumbnailsFromAllModes;

		public SerializableDictionary<string, bool> ShowSeriesControlDictionary = new SerializableDictionary<string, bool>();

		/// <summary>
		/// Ids of the commands shown in the Mode2D custom command bar.
		/// </summary>
		public string[] Mode2D_CustomCommands = new string[0];

		public string LogoBoxAssemblyName;

		public string LogoBoxTypeName;

		PatientExamTabStyleEnum patientExamTabStyle;

		public PatientExamTabStyleEnum PatientExamTabStyle
		{
			get { return patientExamTabStyle; }
			set
			{
				if (patientExamTabStyle == value)
					return;
				patientExamTabStyle = value;
				var handler = PatientExamTabStyleChanged;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
		}

		public event EventHandler PatientExamTabStyleChanged;
	}
}
