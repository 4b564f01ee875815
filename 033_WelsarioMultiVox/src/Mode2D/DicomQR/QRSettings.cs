/*
 * Keeps the saved query settings: a list of remote DICOM sources, a port, a calling AE title and a
 * background-loading flag, plus per-user choices remembered between runs. Session runs study-level
 * and series-level queries against one source on a worker thread by calling a stored delegate's
 * BeginInvoke, and the result comes back through the matching End method. Each query reports
 * progress through QueryStateChanged, collects responses of the expected type, and tags each one
 * with the source it came from. If anything in a query throws, it reports failure, logs the
 * exception and returns null instead of rethrowing.
 */
namespace Welsario.MultiVox.Mode2D.DicomQR
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Welsario.Dicom.Lib;
	using Welsario.Dicom.Services;
	using Welsario.EntLib.Logging;
	using Welsario.Framework;
	using Welsario.MultiVox.Base;

	/// <summary>
	/// These settings use the Default location, while QRUserSettings below uses the User location.
	/// </summary>
	[Serializable, SerializableSettings(SerializableSettingsLocation.Default)]
	public class QRSettings : SerializableSettings<QRSettings>
	{
		/// <summary>
		/// 104 is the well-known DICOM port.
		/// </summary>
		public int QRCMovePort = 104;
		public string CallingAETitle = "MULTIVOX";

		/// <summary>
		/// Starts as an empty array rather than null, so callers can enumerate Items straight after
		/// construction.
		/// </summary>
		private QRSourceItem[] items = new QRSourceItem[0];

		public QRSourceItem[] Items
		{
			get
			{
				return this.items;
			}

			// ItemsChanged fires only when the whole array is replaced, even with the same array.
			// Changing an element in place raises nothing.
			set
			{
				this.items = value;

				if (this.ItemsChanged != null)
				{
					this.ItemsChanged(this, EventArgs.Empty);
				}
			}
		}

		public bool BackgroundLoading = true;

		public event EventHandler ItemsChanged;

		[Serializable]
		public class QRSourceItem : ICloneable
		{
			/// <summary>
			/// New items default to the name of the ISO_IR_100 character set, stored as a string.
			/// </summary>
			private string charSet = DicomLib.CharacterSets.ISO_IR_100.ToString();
			/// <summary>
			/// Each new item gets a fresh Guid, but the setter and Clone can make items share an
			/// Id.
			/// </summary>
			private Guid id = Guid.NewGuid();
			private string moveDestination;
			private bool useMOVE;
			private string name;
			private string aETitle;
			private string address;
			private int port;
			private int timeout = 30;

			public string CharSet
			{
				get { return this.charSet; }
				set { this.charSet = value; }
			}
			
			public string MoveDestination
			{
				get { return this.moveDestination; }
				set { this.moveDestination = value; }
			}

			public bool UseMOVE
			{
				get { return this.useMOVE; }
				set { this.useMOVE = value; }
			}

			public Guid Id
			{
				get { return this.id; }
				set { this.id = value; }
			}

			public string Name
			{
				get { return this.name; }
				set { this.name = value; }
			}

			public string AETitle
			{
				get { return this.aETitle; }
				set { this.aETitle = value; }
			}

			public string Address
			{
				get { return this.address; }
				set { this.address = value; }
			}

			public int Port
			{
				get { return this.port; }
				set { this.port = value; }
			}

			public int Timeout
			{
				get { return this.timeout; }
				set { this.timeout = value; }
			}

			/// <summary>
			/// The copy is shallow, but every field is a string or a value type, so the copy shares
			/// no mutable state. It keeps the same Id as the original.
			/// </summary>
			public object Clone()
			{
				return this.MemberwiseClone();
			}

			/// <summary>
			/// Returns Name, which is null until it is set.
			/// </summary>
			public override string ToString()
			{
				return this.Name;
			}
		}
	}

   	[Serializable, SerializableSettings(SerializableSettingsLocation.User)]
	public class QRUserSettings : SerializableSettings<QRUserSettings>
	{
		public Guid LastSourceGuid;
		public Period Period;
		/// <summary>
		/// Empty rather than null when no filter has been saved.
		/// </summary>
		public string[] LastModalityFilter = new string[0];
	}
}

namespace Welsario.MultiVox.Mode2D.DicomQR
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Welsario.Dicom.Services;
	using Welsario.EntLib.Logging;
	using Welsario.MultiVox.Base;

	/// <summary>
	/// Pairs one series response with the source item it was queried from.
	/// </summary>
	public class CSeriesResponce
	{
		public SeriesLevelQueryResponse seriesReponse;
		public QRSettings.QRSourceItem source;
	}

	public class CStudyResponce
	{
		public StudyLevelForStudyRootQueryResponse studyReponse;
		public QRSettings.QRSourceItem source;
	}

	public class Session
	{
		public event QueryStateChangedHandler QueryStateChanged;

		/// <summary>
		/// The delegates are kept in fields because EndInvoke must be called on the same delegate
		/// instance whose BeginInvoke started the call.
		/// </summary>
		private Func<Query, QRSettings.QRSourceItem, object, CStudyResponce[]> _queryDelegate;
		private Func<string, QRSettings.QRSourceItem, object, CSeriesResponce[]> _seriesQueryDelegate;

		public Session()
		{
			this._queryDelegate = this.ExecuteQuerySession;
			this._seriesQueryDelegate = this.ExecuteSeriesQuerySession;
		}

		public IAsyncResult BeginSeriesQuery(QRSettings.QRSourceItem source, string studyInstanceUID, AsyncCallback callback, object state)
		{
			// state is passed twice. The first copy reaches the worker so it can go out with each
			// QueryStateChanged event, and the second becomes the IAsyncResult's AsyncState.
			return this._seriesQueryDelegate.BeginInvoke(studyInstanceUID, source, state, callback, state);
		}

		public IAsyncResult BeginQuery(QRSettings.QRSourceItem source, Query query, AsyncCallback callback, object state)
		{
			return this._queryDelegate.BeginInvoke(query, source, state, callback, state);
		}

		/// <summary>
		/// Blocks until the worker ends. The worker catches its own exceptions, so a failed query
		/// yields null here instead of throwing.
		/// </summary>
		public CStudyResponce[] EndQuery(IAsyncResult result)
		{
			return this._queryDelegate.EndInvoke(result);
		}

		public CSeriesResponce[] EndSeriesQuery(IAsyncResult result)
		{
			return this._seriesQueryDelegate.EndInvoke(result);
		}

		private CSeriesResponce[] ExecuteSeriesQuerySession(string studyInstanceUID, QRSettings.QRSourceItem source, object state)
		{
			try
			{
				if (this.QueryStateChanged != null)
				{
					this.QueryStateChanged(this, "Begin series session", state);
				}

				var q = new QueryClient((DicomClientBase.IConfig)source.ToDicomConfig());

				if (this.QueryStateChanged != null)
				{
					this.QueryStateChanged(this,"Retrieve ... ", state);
				}

				List<SeriesLevelQueryResponse> studyData = new List<SeriesLevelQueryResponse>();

				var name = new SeriesLevelQuery();

				name.StudyInstanceUID = studyInstanceUID;

				// The callback keeps only SeriesLevelQueryResponse objects and silently drops
				// responses of any other type.
				q.Query(name, r =>
				{
					if (r is SeriesLevelQueryResponse)
					{
						studyData.Add((SeriesLevelQueryResponse)r);
					}
				});

				if (this.QueryStateChanged != null)
				{
					this.QueryStateChanged(this,
						 string.Format("Retrieved {0} items", studyData.Count),
						state);
				}

				// Wraps each response with the source that produced it, so callers can tell which
				// source a series came from.
				return studyData.ToArray().Select(p => new CSeriesResponce { source = source, seriesReponse = p }).ToArray();
			}
			catch (Exception e)
			{
				if (this.QueryStateChanged != null)
				{
					this.QueryStateChanged(this, "C-Find request failed", state);
				}

				Log.WriteCritical(e);
			}

			return null;
		}

		private CStudyResponce[] ExecuteQuerySession(Query query, QRSettings.QRSourceItem source, object state)
		{
			try
			{
				if (this.QueryStateChanged != null)
				{
					this.QueryStateChanged(this, "Begin query session", state);
				}

				var q = new QueryClient((DicomClientBase.IConfig)source.ToDicomConfig());

				if (this.QueryStateChanged != null)
				{
					this.QueryStateChanged(this, "Retrieve ... ", state);
				}

				List<StudyLevelForStudyRootQueryResponse> studyData = new List<StudyLevelForStudyRootQueryResponse>();

				// The query gets only the criteria the caller supplied. Null or empty fields stay
				// at the query object's defaults.
				var name = new StudyLevelStudyRootQuery();
				if (!string.IsNullOrEmpty(query.AccessionNumber))
				{
					name.AccessionNumber = query.AccessionNumber;
				}

				if (query.DateBirth.HasValue)
				{
					// Birth date goes in as a one-element array, while StudyDate below gets a
					// two-element from/to pair.
					name.PatientBirthDate = new DateTime[] { query.DateBirth.Value };
				}

				// The date range is applied only when both ends are set. With DateFrom set and
				// DateTo null, there is no study date filter at all.
				if (query.DateFrom.HasValue && query.DateTo.HasValue)
				{
					name.StudyDate = new DateTime[] { query.DateFrom.Value, query.DateTo.Value };
				}

				if (query.Modalities != null && query.Modalities.Length > 0)
				{
					name.ModalitiesInStudy = query.Modalities;
				}

				if (!string.IsNullOrEmpty(query.PatientID))
				{
					name.PatientID = query.PatientID;
				}

				if (!string.IsNullOrEmpty(query.PatientName))
				{
					name.PatientName = query.PatientName;
				}

				if (!string.IsNullOrEmpty(query.ReferringPhys))
				{
					name.ReferringPhysicianName = query.ReferringPhys;
				}

				if (!string.IsNullOrEmpty(query.StudyDescription))
				{
					name.StudyDescription = query.StudyDescription;
				}

				// Logs the time spent on the study query at verbose level when the scope closes.
				using (new ScopeStopwatchToVerbose("Dicom Query Studies"))
				{
					q.Query(name, r =>
					{
						if (r is StudyLevelForStudyRootQueryResponse)
						{
							studyData.Add((StudyLevelForStudyRootQueryResponse)r);
						}
					});
				}

				if (this.QueryStateChanged != null)
				{
					this.QueryStateChanged(this,
						 string.Format("Retrieved {0} items", studyData.Count),
						state);
				}

				return studyData.ToArray().Select(p => new CStudyResponce { source = source, studyReponse = p }).ToArray();
			}
			catch (Exception e)
			{
				if (this.QueryStateChanged != null)
				{
					this.QueryStateChanged(this, "C-Find request failed", state);
				}

				Log.WriteCritical(e);
			}

			return null;
		}
	}
}

namespace Welsario.MultiVox.Mode2D.DicomQR.Retrieve
{
	/// <summary>
	/// Pairs a stored instance UID with the file path it was saved to.
	/// </summary>
	public struct StoreInformation
	{
		public string InstanceUID { get; set; }
		public string FilePath { get; set; }
	}
}
