// Stand-in for a DICOM print server the project can't hold. Built on the program's own DICOM
// server classes (Welsario.Dicom.Services) it accepts, on 127.0.0.1 only, the Basic Grayscale and
// Basic Color Print Management meta SOP classes as PrintClient proposes them (DICOM PS3.4 H):
// N-CREATE film session and film box (with the image boxes its display format implies), N-SET
// image box (each image written to the output folder as a DICOM file), N-ACTION print (a summary
// file) and N-DELETE. C-ECHO is answered by the engine's own verification service.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Welsario.Dicom.Lib;
using Welsario.Dicom.Services;
using Welsario.EntLib.Logging;

namespace Welsario.DicomPrintServer
{
	/// <summary>
	/// A DICOM printer that "prints" into a folder: film&lt;n&gt;_image&lt;position&gt;.dcm for every
	/// image box set, print&lt;k&gt;.txt for every print action. Start() listens on 127.0.0.1:Port and
	/// returns once it answers; Stop() closes it.
	/// </summary>
	public class PrintServerStandIn : IDisposable
	{
		const string SecondaryCaptureImageStorage = "1.2.840.10008.5.1.4.1.1.7";
		const string UIDRoot = "1.2.643.18619941.3.77";

		DicomServerEngine _engine;
		int _films;
		int _prints;

		public PrintServerStandIn(string outputFolder, int port, string aeTitle)
		{
			if (outputFolder == null)
				throw new ArgumentNullException("outputFolder");
			OutputFolder = Path.GetFullPath(outputFolder);
			Port = port;
			AETitle = string.IsNullOrEmpty(aeTitle) ? "PRINTSCP" : aeTitle;
		}

		public PrintServerStandIn(string outputFolder, int port)
			: this(outputFolder, port, "PRINTSCP")
		{
		}

		public string OutputFolder { get; private set; }
		public int Port { get; private set; }
		public string AETitle { get; private set; }

		public void Start()
		{
			if (_engine != null)
				return;
			Directory.CreateDirectory(OutputFolder);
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
			// Ready once it answers a C-ECHO. (A bare TCP connect that closes at once would do harm:
			// DicomServerSession reads the peer's address outside its error handling, and a socket
			// already closed then fails the session's thread and the process with it.)
			var config = new DicomClientBase.Config { CalledAETitle = AETitle, CallingAETitle = "STANDIN", EndPoint = new IPEndPoint(IPAddress.Loopback, Port) };
			for (int i = 0; ; i++)
			{
				try
				{
					new VerificationClient((DicomClientBase.IConfig)config).ExecuteSession();
					break;
				}
				catch (Exception ex)
				{
					if (i == 100)
						throw new InvalidOperationException(string.Format("Nothing answers on 127.0.0.1:{0}.", Port), ex);
					Thread.Sleep(50);
				}
			}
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

		class Builder : IDicomMessageProcessorBuilder
		{
			readonly PrintServerStandIn _server;

			public Builder(PrintServerStandIn server)
			{
				_server = server;
			}

			public IDicomMessageProcessor CreateInstance(string aeTitle)
			{
				return new PrintSession(_server, aeTitle);
			}

			public bool IsSupportAbstractSyntax(string abstractSyntaxName)
			{
				return abstractSyntaxName == DicomLib.SOPClassUID.BasicGrayscalePrintManagementMetaSOPClass
					|| abstractSyntaxName == DicomLib.SOPClassUID.BasicColorPrintManagementMetaSOPClass;
			}

			public void ConfigureSession(DicomServerSession dicomServerSession)
			{
			}
		}

		class ImageBox
		{
			public string UID;
			public int Position;
			public string File;
		}

		class FilmBox
		{
			public string UID;
			public int Number;
			public DicomDataSet Attributes;
			public List<ImageBox> ImageBoxes = new List<ImageBox>();
		}

		/// <summary>
		/// The print objects of one association: one film session and its film boxes.
		/// </summary>
		class PrintSession : IDicomMessageProcessor
		{
			// DIMSE N- statuses (PS3.7 C): processing failure, no such instance, no such class,
			// invalid attribute value, missing attribute.
			const int ProcessingFailure = 0x0110, NoSuchInstance = 0x0112, NoSuchClass = 0x0118,
				InvalidAttributeValue = 0x0106, MissingAttribute = 0x0120;

			readonly PrintServerStandIn _server;
			readonly string _callingAE;
			string _sessionUID;
			DicomDataSet _sessionAttributes;
			readonly List<FilmBox> _filmBoxes = new List<FilmBox>();

			public PrintSession(PrintServerStandIn server, string callingAE)
			{
				_server = server;
				_callingAE = callingAE;
			}

			public void OnLeaveSession(IDimseConnector connector)
			{
			}

			public bool ProcessMessage(IDimseConnector connector, PresentationContextInfo context, DicomServParams command, Stream dataStream)
			{
				try
				{
					if (command is DicomNCreateRqParams)
						Create(connector, context, (DicomNCreateRqParams)command, dataStream);
					else if (command is DicomNSetRqParams)
						Set(connector, context, (DicomNSetRqParams)command, dataStream);
					else if (command is DicomNActionRqParams)
						connector.SendMessage(context, new DicomNActionRspParams((DicomNActionRqParams)command, Print((DicomNActionRqParams)command)));
					else if (command is DicomNDeleteRqParams)
						connector.SendMessage(context, new DicomNDeleteRspParams((DicomNDeleteRqParams)command, Delete((DicomNDeleteRqParams)command)));
				}
				catch (Exception ex)
				{
					Log.WriteError(ex.ToString());
					var rq = command as DicomServRqParams;
					if (rq != null)
						connector.SendMessage(context, new DicomServRspParams(rq, false, new Dicom.Services.DimseResponseStatuses.ResponseStatus(ProcessingFailure)));
				}
				return true;
			}

			void Create(IDimseConnector connector, PresentationContextInfo context, DicomNCreateRqParams rq, Stream dataStream)
			{
				var attributes = rq.HasDataSet ? context.ReadDataSet(dataStream) : new DicomDataSet();
				var uid = string.IsNullOrEmpty(rq.AffectedSOPInstUID) ? DicomLib.NewUID(UIDRoot) : rq.AffectedSOPInstUID;
				if (rq.AffectedSOPClassUID == DicomLib.SOPClassUID.BasicFilmSessionSOPClass)
				{
					// A new film session replaces the one before it, with its film boxes.
					_sessionUID = uid;
					_sessionAttributes = attributes;
					_filmBoxes.Clear();
					connector.SendMessage(context, CreateResponse(rq, 0, uid, false));
				}
				else if (rq.AffectedSOPClassUID == DicomLib.SOPClassUID.BasicFilmBoxSOPClass)
				{
					int boxes = ImageBoxCount(attributes.GetData(0x20100010) as string);
					if (_sessionUID == null)
					{
						connector.SendMessage(context, CreateResponse(rq, ProcessingFailure, uid, false));
						return;
					}
					if (boxes <= 0)
					{
						connector.SendMessage(context, CreateResponse(rq, boxes < 0 ? InvalidAttributeValue : MissingAttribute, uid, false));
						return;
					}
					var filmBox = new FilmBox { UID = uid, Number = Interlocked.Increment(ref _server._films), Attributes = attributes };
					var imageBoxClass = context.AbstractSyntaxName == DicomLib.SOPClassUID.BasicColorPrintManagementMetaSOPClass
						? DicomLib.SOPClassUID.DICOM_UID_SOP_COLOR_IMG_BOX : DicomLib.SOPClassUID.DICOM_UID_SOP_GRAY_IMG_BOX;
					var references = new List<DicomDataSet>();
					for (int position = 1; position <= boxes; position++)
					{
						var imageBox = new ImageBox { UID = DicomLib.NewUID(UIDRoot), Position = position };
						filmBox.ImageBoxes.Add(imageBox);
						var reference = new DicomDataSet();
						reference.Add(new DicomElement(0x00081150, DicomLib.VR.UI, imageBoxClass));
						reference.Add(new DicomElement(0x00081155, DicomLib.VR.UI, imageBox.UID));
						references.Add(reference);
					}
					_filmBoxes.Add(filmBox);
					var answer = attributes.Clone();
					answer.Add(new DicomElement(0x20100510, DicomLib.VR.SQ, references.ToArray()));
					connector.SendMessage(context, CreateResponse(rq, 0, uid, true), answer);
				}
				else
				{
					connector.SendMessage(context, CreateResponse(rq, NoSuchClass, uid, false));
				}
			}

			/// <summary>
			/// DicomNCreateRspParams(rq, status) neither names the instance the SCP created nor
			/// carries a data set; the N-CREATE-RSP is built from its command elements instead.
			/// </summary>
			static DicomNCreateRspParams CreateResponse(DicomNCreateRqParams rq, int status, string uid, bool hasDataSet)
			{
				var command = new DicomDataSet();
				command.Add(new DicomElement(0x00000002, DicomLib.VR.UI, rq.AffectedSOPClassUID));
				command.Add(new DicomElement(0x00000100, DicomLib.VR.US, (int)DicomServParams.CommandType.N_CREATE_RSP));
				command.Add(new DicomElement(0x00000120, DicomLib.VR.US, rq.MsgID));
				command.Add(new DicomElement(0x00000800, DicomLib.VR.US, hasDataSet ? 0x0102 : 0x0101));
				command.Add(new DicomElement(0x00000900, DicomLib.VR.US, status));
				command.Add(new DicomElement(0x00001000, DicomLib.VR.UI, uid));
				return new DicomNCreateRspParams(command);
			}

			/// <summary>
			/// Image boxes on a film of the given Image Display Format (PS3.3 C.13.5.1):
			/// STANDARD\c,r gives c*r, ROW\r1,r2,... and COL\c1,c2,... the sum, SLIDE and SUPERSLIDE
			/// one, CUSTOM\n n. 0 when the format is missing, -1 when it is not understood.
			/// </summary>
			static int ImageBoxCount(string format)
			{
				if (string.IsNullOrEmpty(format))
					return 0;
				var parts = format.Trim().Split('\\');
				var kind = parts[0].Trim().ToUpperInvariant();
				var numbers = new List<int>();
				if (parts.Length > 1)
				{
					foreach (var n in parts[1].Split(','))
					{
						int value;
						if (!int.TryParse(n.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) || value <= 0)
							return -1;
						numbers.Add(value);
					}
				}
				switch (kind)
				{
					case "STANDARD": return numbers.Count == 2 ? numbers[0] * numbers[1] : -1;
					case "ROW":
					case "COL": return numbers.Count > 0 ? numbers.Sum() : -1;
					case "SLIDE":
					case "SUPERSLIDE": return 1;
					case "CUSTOM": return numbers.Count == 1 ? numbers[0] : -1;
					default: return -1;
				}
			}

			void Set(IDimseConnector connector, PresentationContextInfo context, DicomNSetRqParams rq, Stream dataStream)
			{
				var attributes = rq.HasDataSet ? context.ReadDataSet(dataStream) : new DicomDataSet();
				int status = 0;
				var filmBox = _filmBoxes.FirstOrDefault(f => f.ImageBoxes.Any(i => i.UID == rq.RequestedSOPInstUID));
				if (filmBox != null)
				{
					var imageBox = filmBox.ImageBoxes.First(i => i.UID == rq.RequestedSOPInstUID);
					// Basic Grayscale (2020,0110) or Basic Color (2020,0111) Image Sequence, one item.
					var image = (attributes.GetData(0x20200110) ?? attributes.GetData(0x20200111)) as DicomDataSet[];
					if (image == null || image.Length == 0)
					{
						status = MissingAttribute;
					}
					else
					{
						imageBox.File = string.Format(CultureInfo.InvariantCulture, "film{0:000}_image{1:00}.dcm", filmBox.Number, imageBox.Position);
						WriteImage(Path.Combine(_server.OutputFolder, imageBox.File), image[0], imageBox.UID);
					}
				}
				else if (rq.RequestedSOPInstUID == _sessionUID && _sessionUID != null)
				{
					foreach (var element in attributes)
						_sessionAttributes.Add(element);
				}
				else
				{
					var box = _filmBoxes.FirstOrDefault(f => f.UID == rq.RequestedSOPInstUID);
					if (box == null)
						status = NoSuchInstance;
					else
						foreach (var element in attributes)
							box.Attributes.Add(element);
				}
				connector.SendMessage(context, new DicomNSetRspParams(rq, status));
			}

			/// <summary>
			/// The image of an image box as a Secondary Capture file, its instance UID the image box's.
			/// </summary>
			static void WriteImage(string path, DicomDataSet image, string uid)
			{
				var dataset = image.Clone();
				dataset.Add(new DicomElement(0x00080016, DicomLib.VR.UI, SecondaryCaptureImageStorage));
				dataset.Add(new DicomElement(0x00080018, DicomLib.VR.UI, uid));
				using (var file = new FileStream(path, FileMode.Create, FileAccess.Write))
				using (var writer = new DicomFileWriter(file))
				{
					writer.Write(dataset, SecondaryCaptureImageStorage, uid);
				}
			}

			/// <summary>
			/// N-ACTION print of the film session (all its film boxes) or of one film box: writes
			/// print&lt;k&gt;.txt with the attributes and the image files of each film.
			/// </summary>
			int Print(DicomNActionRqParams rq)
			{
				IEnumerable<FilmBox> films;
				if (rq.RequestedSOPInstUID == _sessionUID && _sessionUID != null)
					films = _filmBoxes;
				else
					films = _filmBoxes.Where(f => f.UID == rq.RequestedSOPInstUID).ToList();
				if (!films.Any())
					return rq.RequestedSOPInstUID == _sessionUID && _sessionUID != null ? 0xC600 : NoSuchInstance; // C600: film session has no film box
				var text = new StringBuilder();
				text.AppendFormat("Print job from '{0}' to '{1}' at {2:yyyy-MM-dd HH:mm:ss}\r\n", _callingAE, _server.AETitle, DateTime.Now);
				text.AppendFormat("Film session {0}\r\n", _sessionUID);
				AppendAttributes(text, _sessionAttributes, "  ");
				foreach (var film in films)
				{
					text.AppendFormat("Film box {0} ({1}), {2} image box(es)\r\n", film.Number, film.UID, film.ImageBoxes.Count);
					AppendAttributes(text, film.Attributes, "  ");
					foreach (var box in film.ImageBoxes)
						text.AppendFormat("  image {0}: {1}\r\n", box.Position, box.File ?? "(empty)");
				}
				var name = string.Format(CultureInfo.InvariantCulture, "print{0:000}.txt", Interlocked.Increment(ref _server._prints));
				File.WriteAllText(Path.Combine(_server.OutputFolder, name), text.ToString());
				return 0;
			}

			static void AppendAttributes(StringBuilder text, DicomDataSet attributes, string indent)
			{
				foreach (var element in attributes.Where(e => e.VR != DicomLib.VR.SQ && e.Data != null))
					text.AppendFormat("{0}({1:X4},{2:X4}) {3}\r\n", indent, element.Tag >> 16, element.Tag & 0xFFFF, element.PrintValue());
			}

			int Delete(DicomNDeleteRqParams rq)
			{
				if (rq.RequestedSOPInstUID == _sessionUID && _sessionUID != null)
				{
					_sessionUID = null;
					_sessionAttributes = null;
					_filmBoxes.Clear();
					return 0;
				}
				return _filmBoxes.RemoveAll(f => f.UID == rq.RequestedSOPInstUID) > 0 ? 0 : NoSuchInstance;
			}
		}
	}
}
