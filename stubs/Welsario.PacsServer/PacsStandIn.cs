// Stand-in for a PACS the project can't hold. Built on the program's own DICOM server classes
// (Welsario.Dicom.Services: DicomServerEngine, IDicomMessageProcessorBuilder, StoreClient) it
// answers, on 127.0.0.1 only, what the Q/R window and its retrievers send: C-ECHO, C-FIND
// (patient/study/series/image levels, patient and study root), C-MOVE (C-STORE to a configured
// move destination), C-GET (C-STORE on the same association) and C-STORE into the folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Welsario.Dicom.Lib;
using Welsario.Dicom.Services;
using Welsario.EntLib.Logging;

namespace Welsario.PacsServer
{
	/// <summary>
	/// A PACS over a folder of DICOM files. Start() listens on 127.0.0.1:Port and returns once it
	/// answers; Stop() closes it.
	/// </summary>
	public class PacsStandIn : IDisposable
	{
		DicomServerEngine _engine;

		public PacsStandIn(string folder, int port, string aeTitle)
		{
			if (folder == null)
				throw new ArgumentNullException("folder");
			Index = new DicomFolderIndex(Path.GetFullPath(folder));
			Port = port;
			AETitle = string.IsNullOrEmpty(aeTitle) ? "PACS" : aeTitle;
			MoveDestinations = new Dictionary<string, IPEndPoint>(StringComparer.OrdinalIgnoreCase);
		}

		public PacsStandIn(string folder, int port)
			: this(folder, port, "PACS")
		{
		}

		public string Folder { get { return Index.Folder; } }
		public int Port { get; private set; }
		public string AETitle { get; private set; }
		public DicomFolderIndex Index { get; private set; }

		/// <summary>
		/// C-MOVE destinations: AE title (any case) to the address its store SCP listens on.
		/// </summary>
		public IDictionary<string, IPEndPoint> MoveDestinations { get; private set; }

		public void Start()
		{
			if (_engine != null)
				return;
			Directory.CreateDirectory(Folder);
			// The engine binds on its own thread and only logs a failure: check the port first.
			var probe = new TcpListener(IPAddress.Loopback, Port);
			probe.Start();
			probe.Stop();
			_engine = new DicomServerEngine(new DicomServerEngineConfig2
			{
				EndPoint = new IPEndPoint(IPAddress.Loopback, Port),
				AETitle = AETitle,
				CheckCalledAETitle = true,
				MaxPDataLen = 0x40000,
				AlternateAETitles = new string[0],
				Clients = new IDicomServerClientConfig[0],
				BuildersList = new IDicomMessageProcessorBuilder[] { new Builder(this) }
			});
			_engine.Start();
			WaitListening(Port, AETitle);
		}

		public void Stop()
		{
			if (_engine == null)
				return;
			_engine.Dispose();
			_engine = null;
			// The listener closes on the engine's own thread a little later: wait for the port to
			// be free, so that a new server can start on it at once.
			for (int i = 0; i < 100; i++)
			{
				try
				{
					var listener = new TcpListener(IPAddress.Loopback, Port);
					listener.Start();
					listener.Stop();
					break;
				}
				catch (SocketException)
				{
					Thread.Sleep(50);
				}
			}
		}

		public void Dispose()
		{
			Stop();
		}

		/// <summary>
		/// Waits until the server answers a C-ECHO. (A bare TCP connect that closes at once would do
		/// harm: DicomServerSession reads the peer's address outside its error handling, and a
		/// socket already closed then fails the session's thread and the process with it.)
		/// </summary>
		internal static void WaitListening(int port, string aeTitle)
		{
			var config = new DicomClientBase.Config { CalledAETitle = aeTitle, CallingAETitle = "STANDIN", EndPoint = new IPEndPoint(IPAddress.Loopback, port) };
			for (int i = 0; ; i++)
			{
				try
				{
					new VerificationClient((DicomClientBase.IConfig)config).ExecuteSession();
					return;
				}
				catch (Exception ex)
				{
					if (i == 100)
						throw new InvalidOperationException(string.Format("Nothing answers on 127.0.0.1:{0}.", port), ex);
					Thread.Sleep(50);
				}
			}
		}

		/// <summary>
		/// Accepts the query/retrieve models, and the storage classes (offered by C-GET for the
		/// images coming back, and by C-STORE).
		/// </summary>
		class Builder : IDicomMessageProcessorBuilder
		{
			readonly PacsStandIn _pacs;

			public Builder(PacsStandIn pacs)
			{
				_pacs = pacs;
			}

			public IDicomMessageProcessor CreateInstance(string aeTitle)
			{
				return new Processor(_pacs);
			}

			public bool IsSupportAbstractSyntax(string abstractSyntaxName)
			{
				var type = DicomLib.SOPClassUID.GetServiceType(abstractSyntaxName);
				return type == DicomLib.ServiceType.QueryRetrieveService || type == DicomLib.ServiceType.StorageService;
			}

			public void ConfigureSession(DicomServerSession dicomServerSession)
			{
			}
		}

		/// <summary>
		/// One per association.
		/// </summary>
		class Processor : IDicomMessageProcessor
		{
			readonly PacsStandIn _pacs;
			int _messageID = 1000;

			public Processor(PacsStandIn pacs)
			{
				_pacs = pacs;
			}

			public bool ProcessMessage(IDimseConnector connector, PresentationContextInfo context, DicomServParams command, Stream dataStream)
			{
				if (command is DicomCFindRqParams)
					Find(connector, context, (DicomCFindRqParams)command, dataStream);
				else if (command is DicomCMoveRqParams)
					Move(connector, context, (DicomCMoveRqParams)command, dataStream);
				else if (command is DicomCGetRqParams)
					Get(connector, context, (DicomCGetRqParams)command, dataStream);
				else if (command is DicomCStoreRqParams)
					Store(connector, context, (DicomCStoreRqParams)command, dataStream);
				else if (command is DicomCEchoRqParams)
					connector.SendMessage(context, new DicomCEchoRspParams((DicomCEchoRqParams)command, 0));
				// A C-CANCEL arriving after its operation ended has nothing left to cancel.
				return true;
			}

			public void OnLeaveSession(IDimseConnector connector)
			{
			}

			void Find(IDimseConnector connector, PresentationContextInfo context, DicomCFindRqParams rq, Stream dataStream)
			{
				IList<DicomDataSet> answers;
				try
				{
					var identifier = context.ReadDataSet(dataStream, DicomReader.ReadOptionsEnum.QueryDataStream);
					var level = identifier.GetData(DicomFolderIndex.QueryRetrieveLevelTag) as string;
					var levelKey = DicomFolderIndex.LevelKey(level);
					if (levelKey == null)
					{
						connector.SendMessage(context, new DicomCFindRspParams(rq, DicomCFindRspParams.ResponseStatusEnum.IdentifierDoesNotMatch));
						return;
					}
					answers = _pacs.Index.Find(identifier, levelKey.Value)
						.Select(entity => _pacs.Index.Answer(identifier, entity, level.Trim().ToUpperInvariant(), _pacs.AETitle))
						.ToList();
				}
				catch (Exception ex)
				{
					Log.WriteError(ex.ToString());
					connector.SendMessage(context, new DicomCFindRspParams(rq, (DicomCFindRspParams.ResponseStatusEnum)0xC000));
					return;
				}
				foreach (var answer in answers)
				{
					connector.SendMessage(context, new DicomCFindRspParams(rq, DicomCFindRspParams.ResponseStatusEnum.Pending), answer);
				}
				connector.SendMessage(context, new DicomCFindRspParams(rq, DicomCFindRspParams.ResponseStatusEnum.Success));
			}

			/// <summary>
			/// Counters of the C-STORE sub-operations of one C-MOVE or C-GET.
			/// </summary>
			class SubOperations
			{
				public int Remaining, Completed, Failed, Warning;
				public bool Cancelled;

				public void Done(DicomCStoreRspParams rsp)
				{
					Remaining--;
					if (rsp == null || rsp.HasFailureStatus)
						Failed++;
					else if (rsp.Status != 0)
						Warning++;
					else
						Completed++;
				}

				public void Fill(IRetrieveProgressResponse rsp, bool withRemaining)
				{
					rsp.NumberOfRemainingSubOperations = withRemaining ? Remaining : (int?)null;
					rsp.NumberOfCompleteSubOperations = Completed;
					rsp.NumberOfFailedSubOperations = Failed;
					rsp.NumberOfWarningSubOperations = Warning;
				}

				/// <summary>
				/// Success, B000 when some failed, A702 when none could be done, FE00 on cancel.
				/// </summary>
				public int FinalStatus
				{
					get
					{
						if (Cancelled)
							return 0xFE00;
						if (Failed == 0 && Warning == 0)
							return 0;
						return Completed == 0 && Warning == 0 ? 0xA702 : 0xB000;
					}
				}
			}

			/// <summary>
			/// Polls the association for a C-CANCEL sent while sub-operations go on.
			/// </summary>
			static bool CancelArrived(IDimseConnector connector)
			{
				if (!connector.DataAvailable)
					return false;
				PresentationContextInfo context;
				return connector.ReceiveMessage(out context) is DicomCCancelRqParams;
			}

			void Move(IDimseConnector connector, PresentationContextInfo context, DicomCMoveRqParams rq, Stream dataStream)
			{
				IList<DicomFolderInstance> found;
				IPEndPoint destination;
				try
				{
					var identifier = context.ReadDataSet(dataStream, DicomReader.ReadOptionsEnum.QueryDataStream);
					found = _pacs.Index.Select(identifier);
				}
				catch (Exception ex)
				{
					Log.WriteError(ex.ToString());
					connector.SendMessage(context, new DicomCMoveRspParams(rq, DicomCMoveRspParams.ResponseStatusEnum.FailureUnableToCalculateNumberOfMatches, false));
					return;
				}
				if (rq.MoveDestination == null || !_pacs.MoveDestinations.TryGetValue(rq.MoveDestination.Trim(), out destination))
				{
					connector.SendMessage(context, new DicomCMoveRspParams(rq, DicomCMoveRspParams.ResponseStatusEnum.FailureUnknownMoveDestination, false));
					return;
				}

				var counters = new SubOperations { Remaining = found.Count };
				// One association per SOP class and (compressed) transfer syntax, as StoreClient
				// proposes one storage class.
				foreach (var group in found.GroupBy(i => i.SOPClassUID + "|" + (IsNative(i.TransferSyntax) ? "" : i.TransferSyntax)))
				{
					if (counters.Cancelled)
						break;
					var pending = new Queue<DicomFolderInstance>(group);
					int answered = 0;
					var client = new StoreClient((DicomClientBase.IConfig)new DicomClientBase.Config
					{
						CalledAETitle = rq.MoveDestination.Trim(),
						CallingAETitle = _pacs.AETitle,
						EndPoint = destination
					});
					client.SopClassUID = group.First().SOPClassUID;
					if (!IsNative(group.First().TransferSyntax))
					{
						client.TransferSyntaxes.Clear();
						client.TransferSyntaxes.Push(group.First().TransferSyntax);
					}
					client.OnDataSet = ts => pending.Count == 0 || counters.Cancelled ? null : pending.Dequeue().Load();
					client.OnResponse = rsp =>
					{
						answered++;
						counters.Done(rsp);
						counters.Cancelled = CancelArrived(connector);
						if (!counters.Cancelled && counters.Remaining > 0)
						{
							var progress = new DicomCMoveRspParams(rq, DicomCMoveRspParams.ResponseStatusEnum.Pending, false);
							counters.Fill(progress, true);
							connector.SendMessage(context, progress);
						}
						return counters.Cancelled ? StoreClient.OnResponseAction.Break : StoreClient.OnResponseAction.Ignore;
					};
					try
					{
						client.ExecuteSession();
					}
					catch (Exception ex)
					{
						Log.WriteError(string.Format("C-STORE to '{0}' at {1} failed: {2}", rq.MoveDestination, destination, ex.Message));
					}
					if (!counters.Cancelled)
					{
						// Whatever the session could not send counts as failed.
						for (int i = answered; i < group.Count(); i++)
							counters.Done(null);
					}
				}
				var final = new DicomCMoveRspParams(rq, (DicomCMoveRspParams.ResponseStatusEnum)counters.FinalStatus, false);
				counters.Fill(final, counters.Cancelled);
				connector.SendMessage(context, final);
			}

			void Get(IDimseConnector connector, PresentationContextInfo context, DicomCGetRqParams rq, Stream dataStream)
			{
				IList<DicomFolderInstance> found;
				try
				{
					var identifier = context.ReadDataSet(dataStream, DicomReader.ReadOptionsEnum.QueryDataStream);
					found = _pacs.Index.Select(identifier);
				}
				catch (Exception ex)
				{
					Log.WriteError(ex.ToString());
					connector.SendMessage(context, new DicomCGetRspParams(rq, DicomCGetRspParams.ResponseStatusEnum.FailureUnableToCalculateNumberOfMatches, false));
					return;
				}

				var counters = new SubOperations { Remaining = found.Count };
				foreach (var instance in found)
				{
					// The images go back on the storage contexts the requester offered with its C-GET.
					var storeContext = connector.AcceptedContexts.FirstOrDefault(c => c.AbstractSyntaxName == instance.SOPClassUID
						&& (IsNative(instance.TransferSyntax) ? IsNative(c.TransferSyntaxName) : c.TransferSyntaxName == instance.TransferSyntax));
					if (storeContext == null)
					{
						counters.Done(null);
					}
					else
					{
						connector.SendMessage(storeContext, new DicomCStoreRqParams(++_messageID, instance.SOPClassUID, instance.SOPInstanceUID, 0), instance.Load());
						PresentationContextInfo answeredOn;
						var answer = connector.ReceiveMessage(out answeredOn);
						if (answer is DicomCCancelRqParams)
						{
							counters.Cancelled = true;
							break;
						}
						counters.Done(answer as DicomCStoreRspParams);
					}
					if (counters.Remaining > 0)
					{
						if (CancelArrived(connector))
						{
							counters.Cancelled = true;
							break;
						}
						var progress = new DicomCGetRspParams(rq, DicomCGetRspParams.ResponseStatusEnum.Pending, false);
						counters.Fill(progress, true);
						connector.SendMessage(context, progress);
					}
				}
				var final = new DicomCGetRspParams(rq, (DicomCGetRspParams.ResponseStatusEnum)counters.FinalStatus, false);
				counters.Fill(final, counters.Cancelled);
				connector.SendMessage(context, final);
			}

			/// <summary>
			/// Keeps what is sent as &lt;SOP Instance UID&gt;.dcm in the folder; the next query finds it.
			/// </summary>
			void Store(IDimseConnector connector, PresentationContextInfo context, DicomCStoreRqParams rq, Stream dataStream)
			{
				var status = DicomCStoreRspParams.ResponseStatusEnum.Success;
				try
				{
					var uid = rq.AffectedSOPInstUID ?? "";
					if (uid.Length == 0 || uid.Any(c => c != '.' && !char.IsDigit(c)))
						throw new InvalidDataException(string.Format("Invalid SOP Instance UID '{0}'.", uid));
					using (var file = new FileStream(Path.Combine(_pacs.Folder, uid + ".dcm"), FileMode.Create, FileAccess.Write))
					using (var writer = new DicomFileWriter(file, context.TransferSyntaxName))
					{
						writer.Write(dataStream, (int)(dataStream.Length - dataStream.Position), rq.AffectedSOPClassUID, uid);
					}
				}
				catch (Exception ex)
				{
					Log.WriteError(ex.ToString());
					status = DicomCStoreRspParams.ResponseStatusEnum.RefusedOutOfResources;
				}
				connector.SendMessage(context, new DicomCStoreRspParams(rq, status));
			}

			static bool IsNative(string transferSyntax)
			{
				return transferSyntax == DicomLib.TransferSyntax.ImplicitVRLittleEndian
					|| transferSyntax == DicomLib.TransferSyntax.ExplicitVRLittleEndian
					|| transferSyntax == DicomLib.TransferSyntax.ExplicitVRBigEndian;
			}
		}
	}
}
