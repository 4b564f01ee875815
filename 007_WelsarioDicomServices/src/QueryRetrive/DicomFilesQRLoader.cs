/*
 * Downloads a study from a DICOM query/retrieve server to files or to a caller-supplied sink.
 * RetrieveByStudyID first runs a study-level C-FIND, and optionally a series-level one. It then
 * retrieves each study or series with C-GET, or with C-MOVE when a server config was given to the
 * constructor. Each received dataset goes to a save function, by default SaveData, which writes it
 * under folder\series UID\SOP instance UID. Progress goes out through four events: before and
 * after each series, and per object with its size and count.
 */
using Welsario.Dicom.Lib;
using static Welsario.Dicom.Lib.AssociateRQPdu;
using Welsario.EntLib.Logging;
using Welsario.Framework;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Welsario.Framework.XmlDumpExtension;
namespace Welsario.Dicom.Services.QueryRetrive
{
	class DicomFilesQRLoader
	{
		/// <summary>
		/// Settings for the QueryClient and retrieve clients that talk to the remote peer.
		/// </summary>
		private DicomClientBase.IConfig _clientConfig;
		/// <summary>
		/// Null unless the two-argument constructor was used; when set, it switches retrieval to
		/// C-MOVE and is handed to RetrieveMoveClient.
		/// </summary>
		private IDicomServerEngineConfig _serverConfig;

		public DicomFilesQRLoader(DicomClientBase.IConfig clientConfig)
		{
			_clientConfig = clientConfig;
		}

		public DicomFilesQRLoader(DicomClientBase.IConfig clientConfig, IDicomServerEngineConfig serverConfig) :
			this(clientConfig)
		{
			_serverConfig = serverConfig;
		}



		public bool CMoveServiceUsed { get { return _serverConfig != null; } }

		/// <summary>
		/// Raised around each study or series retrieval with its UID, its 1-based position and the
		/// total count; the After form also carries an exception argument.
		/// </summary>
		public event Action<string, int, int> BeforeRetriveSeries;
		public event Action<string, int, int, Exception> AfterRetriveSeries;

		/// <summary>
		/// Raised per stored object with the series or study UID the retrieve was made for, an
		/// instance UID, and the byte count returned by the save function.
		/// </summary>
		public event Action<string, string, long> AfterObjectLoad1;

		/// <summary>
		/// Raised per stored object with the running object count and the total taken from the
		/// first Pending response.
		/// </summary>
		public event Action<int, int> AfterObjectLoad2;



		/// <summary>
		/// Stores under saveTo\studyID, creating that folder if needed; with saveTo C:\data and
		/// study 42, objects land in C:\data\42\series UID\SOP instance UID.
		/// </summary>
		public void RetrieveByStudyID(string studyID, bool bySeries, bool isStudyUID, DirectoryInfo saveTo)
		{
			saveTo = new DirectoryInfo(saveTo + @"\" + studyID);
			if (!saveTo.Exists)
			{
				saveTo.Create();
			}
			RetrieveByStudyID(studyID, bySeries, isStudyUID, ds => SaveData(ds, saveTo));
		}

		/// <summary>
		/// Finds the studies to fetch and retrieves them one by one, passing every received dataset
		/// to saveDataFunc; throws when the query finds no study or, in series mode, no series.
		/// </summary>
		public void RetrieveByStudyID(string studyID, bool bySeries, bool isStudyUID, Func<DicomDataSet, long> saveDataFunc)
		{
			Log.SetContextItem("blockID", "{36A7B5A6-28DA-4849-AFA6-F45712ECA43E}");

			QueryClient queryClient = new QueryClient(_clientConfig);
			// Runs when the query association opens and refuses the session unless the peer sent
			// an implementation class UID sub-item (user item type 0x52) equal to the expected
			// value.
			queryClient.BeforeExecuteSession += c =>
			{
				DimsePduItem item = c.UserItems.Where(i => (int)i.Type == 0x52)
						.FirstOrDefault();

				if (item == null || ((UserInfoImplUIDSubItem)item).Data != "1.2.643.18619941.03")
				{
					throw new Exception("Неизвестный тип сервера.").SetEventUID("{3E11AB64-F78B-459B-B733-A179FFAD08A5}");
				}
			};

			// Study-level Study Root C-FIND keyed only by Study ID; each response is logged and
			// kept.
			StudyLevelStudyRootQuery queryParams = new StudyLevelStudyRootQuery();
			queryParams.StudyID = studyID;
			Log.Write(string.Format("Запрос данных исследования '{0}'", studyID), Guid.Parse("{5D423164-55C9-46D9-BC79-4FCD3EE5E081}"));
			List<IDicomQueryResponseObject> studyQueryResults = new List<IDicomQueryResponseObject>();

			queryClient.Query(queryParams, rsp =>
			{
				Log.WriteTransfer(rsp.XmlDump());
				studyQueryResults.Add(rsp);
			});
			// With isStudyUID the argument itself is used as the Study Instance UID and the query
			// results are ignored; otherwise every response must be a study-root study-level
			// response, or Cast throws.
			string[] studyInstanceUIDs = isStudyUID ? new string[] { studyID } : studyQueryResults.Cast<StudyLevelForStudyRootQueryResponse>().Select(sr => sr.StudyInstanceUID).ToArray();
			if (studyInstanceUIDs.Count() == 0)
			{
				throw new Exception(string.Format("Не найдено данных исследования '{0}'", studyID)).SetEventUID("{F92E701E-69B1-4CC2-AF57-C5C8EEEEDE9B}");
			}
			Log.Write(string.Format("Найдено '{0}' серий.", studyInstanceUIDs.Count()), Guid.Parse("{E127698B-E84F-451F-92AF-6FEB8BBE2784}"));
			// Series mode: one series-level C-FIND per study, then one retrieve per series UID
			// found across all studies.
			if (bySeries)
			{
				List<IDicomQueryResponseObject> seriesQueryResults = new List<IDicomQueryResponseObject>();
				foreach (string StudyInstanceUID in studyInstanceUIDs)
				{
					SeriesLevelQuery seriesQueryParams = new SeriesLevelQuery();
					seriesQueryParams.StudyInstanceUID = StudyInstanceUID;

					queryClient.Query(seriesQueryParams, rsp =>
					{
						Log.WriteTransfer(rsp.XmlDump());
						seriesQueryResults.Add(rsp);
					});
				}
				string[] seriesUIDs = seriesQueryResults.Cast<SeriesLevelQueryResponse>().Select(r => r.SeriesInstanceUID).ToArray();
				if (seriesUIDs.Count() == 0)
				{
					throw new Exception(string.Format("Не найдено данных исследования '{0}'", studyID)).SetEventUID("{225D9C8E-9D4E-462B-A73B-93C9A184CF11}");
				}
				Log.Write(string.Format("Найдено '{0}' серий.", seriesUIDs.Count()), Guid.Parse("{36419C0C-FC76-4A8E-BBAA-C549FCB63E4D}"));

				Exception processingException = null;
				int totalSeriesNumber = seriesUIDs.Count();
				// seriesNumber counts from 0 but is reported from 1, so the first of 3 series is
				// announced as 1 of 3.
				for (int seriesNumber = 0; seriesNumber < totalSeriesNumber; seriesNumber++)
				{
					string seriesUID = seriesUIDs[seriesNumber];
					RiseBeforeRetriveSeries(seriesUID, seriesNumber + 1, totalSeriesNumber);
					if (CMoveServiceUsed)
					{
						// No study UID is supplied for a series move; the request names only the
						// series.
						RetriveBySeriesCMove(null, seriesUID, saveDataFunc);
					}
					else
					{
						RetriveBySeriesCGet(seriesUID, saveDataFunc);
					}
					RiseAfterRetriveSeries(seriesUID, seriesNumber + 1, totalSeriesNumber, processingException);
				}
			}
			else
			{
				// Study mode: one retrieve per study UID, reported through the same series events.
				Exception processingException = null;
				int totalSeriesNumber = studyInstanceUIDs.Count();
				for (int seriesNumber = 0; seriesNumber < totalSeriesNumber; seriesNumber++)
				{
					string studyInstanceUID = studyInstanceUIDs[seriesNumber];
					RiseBeforeRetriveSeries(studyInstanceUID, seriesNumber + 1, totalSeriesNumber);
					if (CMoveServiceUsed)
					{
						RetriveByStudyCMove(studyInstanceUID, saveDataFunc);
					}
					else
					{
						RetriveByStudyCGet(studyInstanceUID, saveDataFunc);
					}
					RiseAfterRetriveSeries(studyInstanceUID, seriesNumber + 1, totalSeriesNumber, processingException);
				}
			}
		}

		/// <summary>
		/// Overload that writes each object into saveTo through SaveData.
		/// </summary>
		internal void RetriveBySeriesCGet(string seriesUID, DirectoryInfo saveTo)
		{
			RetriveBySeriesCGet(seriesUID, ds => SaveData(ds, saveTo));
		}
		/// <summary>
		/// C-GET of one series; the first callback sees each C-GET response, the second each
		/// received dataset.
		/// </summary>
		internal void RetriveBySeriesCGet(string seriesUID, Func<DicomDataSet, long> saveDataFunc)
		{
			SeriesLevelRetrieve retreveParams = new SeriesLevelRetrieve();
			retreveParams.SeriesInstanceUIDs = new[] { seriesUID };

			RetrieveGetClient retrieveGetClient = new RetrieveGetClient(_clientConfig);
			int objectCount = 0;
			// 1 means the total is not yet known. The first Pending response that arrives while it
			// is still 1 replaces it with NumberOfRemainingSubOperations: if that response reports
			// 12, later ones reporting 11 and 10 leave it at 12. A Pending response without that
			// count makes .Value throw.
			int totalObjectsCount = 1;
			retrieveGetClient.Retrieve(retreveParams, rsp =>
			{
				Log.WriteTransfer(rsp.XmlDump());
				if (rsp.ResponseStatus == DicomCGetRspParams.ResponseStatusEnum.Pending)
				{
					if (totalObjectsCount == 1)
					{
						totalObjectsCount = rsp.NumberOfRemainingSubOperations.Value;
					}
				}
			},
			(data) =>
			{
				Log.WriteTransfer(data);
				long dataSize = saveDataFunc(data);

				RiseAfterObjectLoad1(seriesUID, "", dataSize);
				// Pre-increment makes the first stored object report 1 of total.
				RiseAfterObjectLoad2(++objectCount, totalObjectsCount);
			});
		}

		internal void RetriveByStudyCGet(string studyUID, DirectoryInfo saveTo)
		{
			RetriveByStudyCGet(studyUID, ds => SaveData(ds, saveTo));
		}
		/// <summary>
		/// Same flow as the series C-GET, but the request names one study and the events carry the
		/// study UID.
		/// </summary>
		internal void RetriveByStudyCGet(string studyUID, Func<DicomDataSet, long> saveDataFunc)
		{
			StudyLevelRetrieve retreveParams = new StudyLevelRetrieve();
			retreveParams.StudyInstanceUIDs = new[] { studyUID };

			RetrieveGetClient retrieveGetClient = new RetrieveGetClient(_clientConfig);
			int objectCount = 0;
			int totalObjectsCount = 1;
			retrieveGetClient.Retrieve(retreveParams, rsp =>
			{
				Log.WriteTransfer(rsp.XmlDump());
				if (rsp.ResponseStatus == DicomCGetRspParams.ResponseStatusEnum.Pending)
				{
					if (totalObjectsCount == 1)
					{
						totalObjectsCount = rsp.NumberOfRemainingSubOperations.Value;
					}
				}
			},
			data =>
			{
				Log.WriteTransfer(data);

				long dataSize = saveDataFunc(data);
				RiseAfterObjectLoad1(studyUID, "", dataSize);
				RiseAfterObjectLoad2(++objectCount, totalObjectsCount);
			});
		}

		internal void RetriveBySeriesCMove(string studyInstanceUID, string seriesUID, DirectoryInfo saveTo)
		{
			RetriveBySeriesCMove(studyInstanceUID, seriesUID, ds => SaveData(ds, saveTo));
		}

		/// <summary>
		/// C-MOVE of one series; _serverConfig is handed to RetrieveMoveClient with the request,
		/// and counting and saving work as in the C-GET methods.
		/// </summary>
		internal void RetriveBySeriesCMove(string studyInstanceUID, string seriesUID, Func<DicomDataSet, long> saveDataFunc)
		{
			SeriesLevelRetrieve retreveParams = new SeriesLevelRetrieve();
			retreveParams.StudyInstanceUID = studyInstanceUID;
			retreveParams.SeriesInstanceUIDs = new[] { seriesUID };

			RetrieveMoveClient retrieveGetClient = new RetrieveMoveClient(_clientConfig);
			int objectCount = 0;
			int totalObjectsCount = 1;
			retrieveGetClient.Retrieve(retreveParams, _serverConfig, rsp =>
			{
				Log.WriteTransfer(rsp.XmlDump());
				if (rsp.ResponseStatus == DicomCMoveRspParams.ResponseStatusEnum.Pending)
				{
					if (totalObjectsCount == 1)
					{
						totalObjectsCount = rsp.NumberOfRemainingSubOperations.Value;
					}
				}
			},
			data =>
			{
				Log.WriteTransfer(data);
				long dataSize = saveDataFunc(data);

				RiseAfterObjectLoad1(seriesUID, "", dataSize);
				RiseAfterObjectLoad2(++objectCount, totalObjectsCount);
			});
		}

		internal void RetriveByStudyCMove(string studyUID, DirectoryInfo saveTo)
		{
			RetriveByStudyCMove(studyUID, ds => SaveData(ds, saveTo));
		}
		/// <summary>
		/// Study-level C-MOVE counterpart of RetriveByStudyCGet.
		/// </summary>
		internal void RetriveByStudyCMove(string studyUID, Func<DicomDataSet, long> saveDataFunc)
		{
			StudyLevelRetrieve retreveParams = new StudyLevelRetrieve();
			retreveParams.StudyInstanceUIDs = new[] { studyUID };

			RetrieveMoveClient retrieveGetClient = new RetrieveMoveClient(_clientConfig);
			int objectCount = 0;
			int totalObjectsCount = 1;
			retrieveGetClient.Retrieve(retreveParams, _serverConfig, rsp =>
			{
				Log.WriteTransfer(rsp.XmlDump());
				if (rsp.ResponseStatus == DicomCMoveRspParams.ResponseStatusEnum.Pending)
				{
					if (totalObjectsCount == 1)
					{
						totalObjectsCount = rsp.NumberOfRemainingSubOperations.Value;
					}
				}
			},
			data =>
			{
				Log.WriteTransfer(data);

				long dataSize = saveDataFunc(data);
				RiseAfterObjectLoad1(studyUID, "", dataSize);
				RiseAfterObjectLoad2(++objectCount, totalObjectsCount);
			});
		}



		/// <summary>
		/// Writes the dataset to its computed file, replacing any existing file, and returns the
		/// stream position after writing, which is reported as the object's size.
		/// </summary>
		private long SaveData(DicomDataSet dataset, DirectoryInfo saveTo)
		{
			using (FileStream stream = new FileStream(GetPath(dataset, saveTo).FullName, FileMode.Create, FileAccess.Write, FileShare.Read))
			using (DicomWriter writer = new DicomWriter(stream))
			{
				writer.Write(dataset);
				return stream.Position;
			}
		}

		/// <summary>
		/// Builds saveTo\SeriesInstanceUID\SOPInstanceUID and creates the series folder; both UIDs
		/// come from the dataset and pass through CombineWithinFolder.
		/// </summary>
		private FileInfo GetPath(DicomDataSet dataset, DirectoryInfo saveTo)
		{
			SeriesModule seriesModule = DicomModule.FromDataSet<SeriesModule>(dataset);
			SOPCommonModule sopCommonModule = DicomModule.FromDataSet<SOPCommonModule>(dataset);
			saveTo = new DirectoryInfo(CombineWithinFolder(saveTo, seriesModule.SeriesInstanceUID));
			if (!saveTo.Exists)
			{
				saveTo.Create();
			}
			return new FileInfo(CombineWithinFolder(saveTo, sopCommonModule.SOPInstanceUID));
		}

		/// <summary>
		/// Returns folder\name as a full path, but throws InvalidDataException when the result
		/// would leave folder: with folder C:\out, name 1.2.3 gives C:\out\1.2.3, while ..\x
		/// resolves to C:\x, which lacks the prefix C:\out\ and is rejected.
		/// </summary>
		private static string CombineWithinFolder(DirectoryInfo folder, string name)
		{
			// Trimming and then adding one separator makes the prefix end in exactly one
			// separator, so a sibling such as C:\out2 cannot pass as inside C:\out.
			string basePath = Path.GetFullPath(folder.FullName).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			string fullPath = Path.GetFullPath(folder + @"\" + name);
			if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
			{
				throw new InvalidDataException(string.Format("Недопустимый идентификатор объекта '{0}'.", name));
			}
			return fullPath;
		}

		/// <summary>
		/// Each Rise method copies the event into a local first, so a handler removed by another
		/// thread between the null check and the call cannot cause a NullReferenceException.
		/// </summary>
		private void RiseBeforeRetriveSeries(string seriesUID, int seriesNumber, int totalSeriesNumber)
		{
			var hnd = BeforeRetriveSeries;
			if (hnd != null)
			{
				hnd(seriesUID, seriesNumber, totalSeriesNumber);
			}
		}
		private void RiseAfterRetriveSeries(string seriesUID, int seriesNumber, int totalSeriesNumber, Exception ex)
		{
			var hnd = AfterRetriveSeries;
			if (hnd != null)
			{
				hnd(seriesUID, seriesNumber, totalSeriesNumber, ex);
			}
		}


		private void RiseAfterObjectLoad1(string seriesUID, string instanceUID, long dataSize)
		{
			var hnd = AfterObjectLoad1;
			if (hnd != null)
			{
				hnd(seriesUID, instanceUID, dataSize);
			}
		}

		private void RiseAfterObjectLoad2(int doneCount, int totalCount)
		{
			var hnd = AfterObjectLoad2;
			if (hnd != null)
			{
				hnd(doneCount, totalCount);
			}
		}


	}
}
