using System.Net.Sockets;
using System.Diagnostics;

namespace Welsario.Dicom.Lib
{
	/// <summary>
	///	Internal class which defines the switch settings used to
	///	control the creation of, and contents of, trace log files.
	/// </summary>
	internal class TraceSwitchers {
		#region Switch object declarations
		/// <summary>
		/// Each switch reads its enabled state from the application .config file by the name given
		/// in the static constructor, and defaults to off.
		/// </summary>
		static System.Diagnostics.BooleanSwitch _dicomReaderTraceSwitch;
		static System.Diagnostics.BooleanSwitch _dicomWriterTraceSwitch;
        static System.Diagnostics.BooleanSwitch _dicomWriterIgnorePrivateTagsSwitch;
        static System.Diagnostics.BooleanSwitch _dimsePduTraceSwitch;
		#endregion

		#region Static constructor
		/// <summary>
		/// The static TraceSwitchers class constructor initializes
		/// each trace switch with its application setting defined
		/// equivalent name.
		/// </summary>
		static TraceSwitchers() {
			// Create each internal switch and set its location in the
			// configuration (.config) file, then set it's default setting to off.
			_dicomReaderTraceSwitch = new BooleanSwitch("DicomReaderTraceSwitch",
				"Welsario.Dicom.Lib.DicomReader system trace boolean switch.",
				"false");
			_dicomWriterTraceSwitch = new BooleanSwitch("DicomWriterTraceSwitch",
				"Welsario.Dicom.Lib.DicomWriter system trace boolean switch.",
				"false");
            // Unlike the other switches, this one changes writer output rather than tracing: when
            // on, the writer is meant to skip private tags.
            _dicomWriterIgnorePrivateTagsSwitch = new BooleanSwitch("DicomWriterIgnorePrivateTagsSwitch",
                "Welsario.Dicom.Lib.DicomWriter system boolean switch for ignoring private data.",
                "false");
			_dimsePduTraceSwitch = new BooleanSwitch("DimsePduTraceSwitch",
				"Welsario.Dicom.Lib.DimsePdu system trace boolean switch.",
				"false");
		}
		#endregion

		#region TraceSwitchers class properties
		//////////////////////////////////////////////////////////////////////////////////////
		/// Internal enabled state properties
		///
		internal static bool DicomReaderTrace {
			// Read on every call, so a caller that checks it often pays for the switch lookup each
			// time rather than caching the value.
			get { return _dicomReaderTraceSwitch.Enabled; }
		}
		internal static bool DicomWriterTrace {
			get { return _dicomWriterTraceSwitch.Enabled; }
		}
        internal static bool DicomWriterIgnorePrivateTags
        {
            get { return _dicomWriterIgnorePrivateTagsSwitch.Enabled; }
        }
		internal static bool DimsePduTrace {
			get { return _dimsePduTraceSwitch.Enabled; }
		}
		#endregion

	}

}
