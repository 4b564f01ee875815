/*
 * Per-user settings that SerializableSettings keeps in local application data, covering display,
 * overlay, plug-in mode, cache and device options. Font and Color values are marked XmlIgnore.
 * Each is paired with a string property that converts through FontConverter or ColorConverter with
 * the invariant culture. The string setters assign through the typed properties, so setting
 * OverlayFontString, OverlayColorString or ActiveBorderColorString raises the matching change
 * event. The constructor fills in every default. FillModesDictionary rebuilds RegisteredModes by
 * scanning assemblies next to the executable.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Welsario.EntLib.Logging;
using Welsario.Framework;
using Welsario.Imaging.Overlay;
using Welsario.Windows.Forms;

namespace Welsario.MultiVox.Configuration
{
	[SerializableSettings(SerializableSettingsLocation.UserLocalAppData)]
	public class LocalSettings : SerializableSettings<LocalSettings>
	{
		public string DataBaseProcessPath;

		public SheetLayoutInfo CurrentLayout;

		public StringColorTable ShapeColors;

		int previewImageSize = 128;
		public int PreviewImageSize
		{
			get { return previewImageSize; }
			set
			{
				// The event fires on every assignment, including one that repeats the current
				// value.
				previewImageSize = value;
				if (PreviewImageSizeChanged != null)
					PreviewImageSizeChanged.Invoke(this, EventArgs.Empty);
			}
		}

		public event EventHandler PreviewImageSizeChanged;

		public int DicomPrinterModeIndex;

		Font overlayFont;
		Font filmOverlayFont;
		Color activeBorderColor;
		Color overlayColor;
		Color scoutLineGrayscaleColor;

        [XmlIgnore]
        public Font OverlayFont
        {
            get { return overlayFont; }
            set
            {
                overlayFont = value;
                if (OverlayFontChanged != null)
                    OverlayFontChanged.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler OverlayFontChanged;
        public event EventHandler OverlayColorChanged;

		public bool RemoveUSBackground;

		/// <summary>
		/// Unlike OverlayFont, this setter raises no event.
		/// </summary>
		[XmlIgnore]
		public Font FilmOverlayFont
		{
			get { return filmOverlayFont; }
			set { filmOverlayFont = value; }
		}

		/// <summary>
		/// The font is written to XML as one invariant string holding its name, size and style, so
		/// it reads back the same under any culture.
		/// </summary>
		[XmlElement("OverlayFont")]
		public string OverlayFontString
		{
			get
			{
				FontConverter converter = new FontConverter();
				return converter.ConvertToInvariantString(OverlayFont);						
			}
			set
			{
				FontConverter converter = new FontConverter();
				// Assigning through OverlayFont rather than the field means the loaded value
				// notifies OverlayFontChanged subscribers.
				OverlayFont = (Font)converter.ConvertFromInvariantString(value);
			}
		}

		[XmlElement("FilmOverlayFont")]
		public string FilmOverlayFontString
		{
			get
			{
				FontConverter converter = new FontConverter();
				return converter.ConvertToInvariantString(FilmOverlayFont);
			}
			set
			{
				FontConverter converter = new FontConverter();
				FilmOverlayFont = (Font)converter.ConvertFromInvariantString(value);
			}
		}
		[XmlIgnore]
		public Color OverlayColor
		{
			get { return overlayColor; }
			set
			{
				overlayColor = value;

				if (OverlayColorChanged != null)
					OverlayColorChanged.Invoke(this, EventArgs.Empty);

			}
		}

		[XmlElement("OverlayColor")]
		public string OverlayColorString
		{
			get
			{
				ColorConverter converter = new ColorConverter();
				return converter.ConvertToInvariantString(OverlayColor);
			}
			set
			{
				ColorConverter converter = new ColorConverter();
				// Goes through the OverlayColor property so that OverlayColorChanged fires.
				OverlayColor = (Color)converter.ConvertFromInvariantString(value);
			}
		}


		[XmlIgnore]
		public Color ActiveBorderColor
		{
			get { return activeBorderColor; }
			set
			{
				activeBorderColor = value;
				if (ActiveBorderColorChanged != null)
					ActiveBorderColorChanged.Invoke(this, EventArgs.Empty);
			}
		}

		[XmlElement("ActiveBorderColor")]
		public string ActiveBorderColorString
		{
			get
			{
				ColorConverter converter = new ColorConverter();
				return converter.ConvertToInvariantString(ActiveBorderColor);
			}
			set
			{
				ColorConverter converter = new ColorConverter();
				ActiveBorderColor = (Color)converter.ConvertFromInvariantString(value);
			}
		}

		[XmlIgnore]
		public Color ScoutLineGrayscaleColor
		{
			get { return scoutLineGrayscaleColor; }
			// No change event exists for this color.
			set { scoutLineGrayscaleColor = value; }
		}

		[XmlElement("ScoutLineGrayscaleColor")]
		public string ScoutLineGrayscaleColorString
		{
			get
			{
				ColorConverter converter = new ColorConverter();
				return converter.ConvertToInvariantString(ScoutLineGrayscaleColor);
			}
			set
			{
				ColorConverter converter = new ColorConverter();
				ScoutLineGrayscaleColor = (Color)converter.ConvertFromInvariantString(value);
			}
		}

		public event EventHandler ActiveBorderColorChanged;

		public bool UseFlowForMainMenu;
		
		/// <summary>
		/// Defaults include bold Arial at 8 for overlays and at 20 for film, gray for the border
		/// and the overlay color, and white for scout lines.
		/// </summary>
		public LocalSettings()
		{

            overlayFont = new Font("Arial", 8.0f, FontStyle.Bold);
            filmOverlayFont = new Font("Arial", 20.0f, FontStyle.Bold);

			DataBaseProcessPath = "";

			ShapeColors = new StringColorTable();

			activeBorderColor = Color.Gray;
			previewImageSize = 128;

			overlayColor = System.Drawing.Color.Gray;
			scoutLineGrayscaleColor = Color.White;

			// Monitors starts as an empty array rather than null.
			Monitors = new MonitorState[0];

			// The mode table stays empty until FillModesDictionary runs.
			registeredModes = new SerializableDictionary<AssemblyTypeMode, bool>();
			localCacheService = "MultiVox.ClientService.exe";

			UsePlukEngine = true;

			StudyCountExclamationCount = 10;

			WindowInfo = new WindowInfoList();
			// Both MR and CT keys start with the same single tag value.
			ModalityThumbnailTags = new SerializableDictionary<string, uint[]>() 
			{ { "MR", new uint[] { 0x00181030 } }, { "CT", new uint[] { 0x00181030 } } };
			ThumbWordWrap =12;

		    AVICompressionX86 = "MSVC";
		    AVICompressionX64 = "MSVC";
		    DisplayScaleFactor = 1.0f;
		    PreferedOverlayBoxSize = 0.3f;

		    // ShapeColors must already be created, which happens earlier in this constructor,
		    // because this call adds to it.
		    SetDefault_ShapeColors();

		    // Two default entries point at fixed DLL paths on drive C.
		    ProgressVisioItemsItems = new[]
		        {
		            new ProgressVisioItem()
		                {DisplayName = @"ProgressVisio консоль", DllPath = @"c:\progressvisio\VisioXrayXmaru.dll"},
		            new ProgressVisioItem()
		                {DisplayName = @"ProgressVisio скопия", DllPath = @"c:\progressvisio\VisioXrayVfw.dll"}
		        };
		    UseBlockingMammo = true;

            instanceName = ""; //changin this requires application restart

            RemoveSeriesFromCacheOnClose = true;
            // Defaults to 2.5 seconds.
            RemoveSeriesFromCacheOnClose_TimeOffsetSec=2.5f;

            LoadLargeImagesOnLoad = true;
		}

        public bool UseMultipleScreens;

        public MonitorState[] Monitors;

		/// <summary>
		/// Identifies one plug-in mode by assembly name, type name and display name, and serves as
		/// the key of RegisteredModes. Equality and hashing use only those three strings. Two modes
		/// that differ only in SortIndex or CheckedByDefault count as the same key.
		/// </summary>
		[Serializable]
		public class AssemblyTypeMode
		{
			public bool CheckedByDefault
			{
				get { return checkedByDefault; }
				set { checkedByDefault = value; }
			}
            

			string assemblyName = "";
			string typeName = "";
			string displayName = "";
			bool checkedByDefault = true;
            int sortIndex = 0;


			public AssemblyTypeMode()
			{
			}

			public AssemblyTypeMode(string assembly, string type, string display, int sortIndex, bool checkedByDefault)
			{
				this.checkedByDefault = checkedByDefault;
                this.sortIndex = sortIndex;
				assemblyName = assembly;
				typeName = type;
				displayName = display;
			}

            /// <summary>
            /// SortIndex is not written to XML, so a mode read back from settings has SortIndex 0.
            /// Ordering by it only applies while FillModesDictionary builds its list.
            /// </summary>
            [XmlIgnore]
            public int SortIndex
            {
                get { return sortIndex; }
                set { sortIndex = value; }
            }


			public string DisplayName
			{
				get { return displayName; }
				set { displayName = value; }
			}
			public string TypeName
			{
				get { return typeName; }
				set { typeName = value; }
			}
			public string AssemblyName
			{
				get { return assemblyName; }
				set { assemblyName = value; }
			}



			/// <summary>
			/// Same reference, or both null, gives true. A null left side against a non-null right
			/// gives false. Otherwise Equals decides, and it returns false for a null right side.
			/// </summary>
			public static bool operator ==(AssemblyTypeMode o1, AssemblyTypeMode o2)
			{
				// If both are null, or both are same instance, return true.
				if (ReferenceEquals(o1, o2))
				{
					return true;
				}

				if (ReferenceEquals(o1, null))
				{
					return false;
				}

				// Return true if the fields match:
				return o1.Equals(o2);  // I am using here the overridden Equals, so I don't have to repeat the comparing logic here
			}

			/// <summary>
			/// Класс переопределил оператор сравнения == перед этим изменением использовалась ссылочная семантика
			/// теперь поведение кардинально меняется 
			/// </summary>
			public static bool operator !=(AssemblyTypeMode o1, AssemblyTypeMode o2)
			{
				return !(o1 == o2);
			}


			public override bool Equals(object obj)
			{
				// If parameter is null return false.

				var item = obj as AssemblyTypeMode;
				// The cast picks the overloaded ==, which returns through ReferenceEquals for a
				// null item instead of calling Equals again.
				if (item == (AssemblyTypeMode)null) return false;

				if (DisplayName != item.DisplayName) return false;
				if (TypeName != item.TypeName) return false;
				if (AssemblyName != item.AssemblyName) return false;

				return true;

			}

			/// <summary>
			/// This hashes exactly the fields Equals compares, so equal modes fall into the same
			/// dictionary bucket.
			/// </summary>
			public override int GetHashCode()
			{
				return DisplayName.GetHashCode() ^ TypeName.GetHashCode() ^ AssemblyName.GetHashCode();
			}

			public override string ToString()
			{
				return DisplayName;
			}
		}


		/// <summary>
		/// Scans every .dll and .exe in the executable's directory behind a progress form that
		/// cannot be cancelled. Assemblies without PlugableAttribute are skipped. For the rest,
		/// each type carrying ModeAttribute becomes an AssemblyTypeMode. Load failures are logged
		/// and the scan goes on. At the end the old table is replaced by the modes sorted by
		/// SortIndex, each mapped to its CheckedByDefault. Any per-user checked state held before
		/// is lost.
		/// </summary>
		public void FillModesDictionary()
		{
			var fileList = new List<String>();

			fileList.AddRange(Directory.GetFiles(
				Path.GetDirectoryName(Application.ExecutablePath), "*.dll"));
			fileList.AddRange(Directory.GetFiles(
				Path.GetDirectoryName(Application.ExecutablePath), "*.exe"));

			using (var progress = new ProgressForm())
			{
				progress.CanCancel = false;
				progress.Show();

				// Every file advances the bar once, whether it is skipped, fails or yields modes,
				// so the bar ends exactly at Maximum.
				progress.Maximum = fileList.Count;

				var modesList = new List<AssemblyTypeMode>();

				foreach (var assemblyFileName in fileList)
				{
					progress.StatusText = Path.GetFileName(assemblyFileName);
					progress.Increment(1);
					// Update forces a repaint so the status text shows while the loop keeps the
					// thread busy.
					progress.Update();
					try
					{
						var assembly = Assembly.LoadFile(assemblyFileName);
						var attributes = assembly.GetCustomAttributes(typeof(PlugableAttribute), true);

						if (attributes.Length == 0) continue;

						foreach (var type in assembly.GetTypes())
						{
							// A failure reading one type's attributes skips only that type,
							// silently.
							try
							{
								var custom = type.GetCustomAttributes(true);
								foreach (var item in custom)
								{
									if (item is ModeAttribute)
									{
										var item1 = new AssemblyTypeMode(assembly.GetName().Name, type.FullName, ((ModeAttribute)item).ModeName, ((ModeAttribute)item).ModeIndex, ((ModeAttribute)item).CheckedByDefault);
                                        modesList.Add(item1);
									}
								}
							}
							catch
							{
							}
						}
					}
					catch(Exception ex)
					{
                        Log.Write("Assembly load exception - "+assemblyFileName);
						Log.Write(ex);
                        // GetTypes reports partial load failures as ReflectionTypeLoadException,
                        // so each loader exception is logged as well.
                        if (ex is System.Reflection.ReflectionTypeLoadException)
                        {
                            foreach (var exiter in (ex as System.Reflection.ReflectionTypeLoadException).LoaderExceptions)
                                Log.Write(exiter);
                        }
					}
				}

				// The table is cleared only after the scan, so it keeps its old content until
				// then.
				this.registeredModes.Clear();
                // List.Sort is not stable, so modes with equal SortIndex can come out in any
                // order.
                modesList.Sort((m1, m2) => m1.SortIndex.CompareTo(m2.SortIndex));

                foreach (var mode in modesList)
                    registeredModes.Add(mode, mode.CheckedByDefault);
			}

		}


		[XmlIgnore]
		public WindowInfoList WindowInfo;

		/// <summary>
		/// XML stores the list as an array under the element name WindowInfo. A null array reads
		/// back as an empty list, so WindowInfo is never left null by this setter.
		/// </summary>
		[XmlElement("WindowInfo")]
		public WindowInfo[] WindowInfo2
		{
			get
			{
				return WindowInfo.ToArray();
			}
			set
			{
				if (value == null)
					WindowInfo = new WindowInfoList();
				else
					WindowInfo = new WindowInfoList(value);
			}
		}

		SerializableDictionary<AssemblyTypeMode, bool> registeredModes;

		public SerializableDictionary<AssemblyTypeMode, bool> RegisteredModes
		{
			get { return registeredModes; }
			set { registeredModes = value; }
		}

		string localCacheService;

		public string LocalCacheService
		{
			get { return localCacheService; }
			set { localCacheService = value; }
		}

        public bool UsePlukEngine;
        public int StudyCountExclamationCount;
        public bool AlwaysScanFolderForDicom;
        public bool BypassCoordUIDSpaceCheck;
	    public SerializableDictionary<string, UInt32[]> ModalityThumbnailTags;

		public int ThumbWordWrap;

	    /// <summary>
	    /// No default is set in the constructor, so this stays 0 unless it is loaded.
	    /// </summary>
	    public int ImageBufferPoolSizeMB;


		/// <summary>
		/// Both architecture-specific AVI compression names default to MSVC.
		/// </summary>
		public string AVICompressionX86;

		public string AVICompressionX64;

	    public float DisplayScaleFactor;

	    public bool UseOldOverlayEngine;

	    public float PreferedOverlayBoxSize;

        public DefaultOverlaySource DefaultOverlaySource;

	    /// <summary>
	    /// The physical display width and height default to 0.
	    /// </summary>
	    public float DisplayWidth_MM;

        public float DisplayHeight_MM;

		public ProgressVisioItem[] ProgressVisioItemsItems;

		public bool VideoCapture_UseOMPFilterRack;

	    public bool UseGrayscaleMammo;

		public bool UseGPUMammo;

        public bool UseBlockingMammo;

        public bool UseScanner;

        public bool VerboseFilePathToLog;

        public bool Prefer3DOnExternalMonitor;
        public bool PreferMGOnExternalMonitor;

        string instanceName;

        public string InstanceName
        {
            get { return instanceName; }
            set { instanceName = value; }
        }

        public bool RemoveSeriesFromCacheOnClose;
        public float RemoveSeriesFromCacheOnClose_TimeOffsetSec;

        public bool LoadLargeImagesOnLoad;

        /// <summary>
        /// Adds eleven default colors keyed by the full type names of overlay shapes.
        /// </summary>
        void SetDefault_ShapeColors()
        {
            ShapeColors.Add("Welsario.Imaging.Overlay.Line", Color.Red);
            ShapeColors.Add("Welsario.Imaging.Overlay.Polyline", Color.Yellow);
            ShapeColors.Add("Welsario.Imaging.Overlay.Curve", Color.LightBlue);
            ShapeColors.Add("Welsario.Imaging.Overlay.Rectangle", Color.Bisque);
            ShapeColors.Add("Welsario.Imaging.Overlay.Ellipse", Color.LimeGreen);
            ShapeColors.Add("Welsario.Imaging.Overlay.Polygon", Color.MediumPurple);
            ShapeColors.Add("Welsario.Imaging.Overlay.ClosedCurve", Color.Moccasin);
            ShapeColors.Add("Welsario.Imaging.Overlay.Angle", Color.NavajoWhite);
            ShapeColors.Add("Welsario.Imaging.Overlay.Ellipsoid", Color.Orange);
            ShapeColors.Add("Welsario.Imaging.Overlay.TextBox", Color.OldLace);
            ShapeColors.Add("Welsario.Imaging.Overlay.Arrow", Color.PaleGoldenrod);
        } 
	}

	/// <summary>
	/// Marks a class as a mode for FillModesDictionary, which reads only ModeName, ModeIndex and
	/// CheckedByDefault from it. CheckedByDefault is true unless a constructor sets it.
	/// ModePanelsType keeps its default unless one of the overloads that takes it is used.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class ModeAttribute : Attribute
	{
		string modeName;
		public bool CheckedByDefault
		{
			get { return checkedByDefault; }
			set { checkedByDefault = value; }
		}
		bool checkedByDefault = true;

		public ModePanelsType ModePanelsType
		{
			get { return modePanelsType; }
			set { modePanelsType = value; }
		}
        int modeIndex;

		ModePanelsType modePanelsType;

		public int ModeIndex
		{
			get { return modeIndex; }
			set { modeIndex = value; }
		}
		public string ModeName
		{
			get { return modeName; }
			set { modeName = value; }
		}

		public ModeAttribute(string name, int index)
		{
			ModeName = name;
			ModeIndex = index;
		}
        

		/// <summary>
		/// Shortcut key number for this Mode. From 1 to 9 for IP modes. 0 for MPR mode.
		/// </summary>
		public ModeAttribute(string name, int index, ModePanelsType modeType)
		{
			modePanelsType = modeType;
			ModeName = name;
			ModeIndex = index;
		}

		public ModeAttribute(string name, int index, bool checkedByDefault)
		{
			this.checkedByDefault = checkedByDefault;
			ModeName = name;
			ModeIndex = index;
		}

		public ModeAttribute(string name, int index, ModePanelsType modeType, bool checkedByDefault)
		{
			this.checkedByDefault = checkedByDefault;
			modePanelsType = modeType;
			ModeName = name;
			ModeIndex = index;
		}

	}
}
