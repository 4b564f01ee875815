/*
 * Holds application-wide settings that SerializableSettings keeps in common application data:
 * loading and queue flags, shape colors keyed by name, layout profiles for a view, video-freeze
 * tuning values and a list of reference names. The CRViewProfiles setter raises
 * CRViewProfilesChanged only when the whole array is replaced. Editing a profile inside the array
 * raises nothing.
 */
using System;
using System.Windows.Forms;
using Welsario.Framework;

namespace Welsario.MultiVox.Configuration
{
	[SerializableSettings(SerializableSettingsLocation.CommonAppData)]
	public class AppSettings : SerializableSettings<AppSettings>
	{
		public bool PreloadImageOnLoading;

		/// <summary>
		/// to offline store or just put patient to queue
		/// </summary>
		public bool UnauthorizedDirectToQueueStore;

		public SerializableDictionary<String, Int32> AppShapeColors = new SerializableDictionary<string, int>();

		/// <summary>
		/// The two default profiles each list one from and one to pair per grid cell. The first is
		/// 2×2 with four pairs in each array. The second is 2×1 with two.
		/// </summary>
		LayoutProfile[] cRViewProfiles = new LayoutProfile[]
		{
			new LayoutProfile()
			{
				Name="M4 (P,F) (A,F)/(R,P) (R,P)",
				Columns=2,
				Rows=2,
				FromItems=new OrientationItem[]
				{
					new OrientationItem("A","F"), 	new OrientationItem("P","F"),
					new OrientationItem("A","R"),	new OrientationItem("P","L")
				},
				ToItems=new OrientationItem[]
				{
					new OrientationItem("P","F"),	new OrientationItem("A","F"),
					new OrientationItem("R","P"),	new OrientationItem("R","P")
				}
			},
			new LayoutProfile()
			{
				Name="M2 (P,F) (A,F)/(R,P) (R,P)",
				Columns=2,
				Rows=1,
				FromItems=new OrientationItem[]
				{
					new OrientationItem("A","F"), 	new OrientationItem("P","F")
				},
				ToItems=new OrientationItem[]
				{
					new OrientationItem("P","F"),	new OrientationItem("A","F")
				}
			}
		};

		public LayoutProfile[] CRViewProfiles
		{
			get { return cRViewProfiles; }
			set
			{
				cRViewProfiles = value;
				// The null check skips the call when nothing is subscribed. The event fires on
				// every assignment, even when the same array is assigned again.
				if (CRViewProfilesChanged != null)
					CRViewProfilesChanged.Invoke(this, EventArgs.Empty);
			}
		}

		public event EventHandler CRViewProfilesChanged;

		/// <summary>
		/// The video-freeze defaults are a threshold of 0.7, a buffer count of 3, live mode on and
		/// a dispersion threshold of 5000.
		/// </summary>
		public double VideoFreezeThreshold = 0.7;
        public int VideoFreezeBufferCount = 3;
        public bool VideoFreezeLiveMode = true;
        public int VideoFreezeDispersionThreshold = 5000;

		public string[] SupressOverlaysCompilationReference = new string[] { "Welsario.Framework.Cpp.dll" };
	}
}
