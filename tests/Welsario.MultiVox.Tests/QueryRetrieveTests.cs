using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using NUnit.Framework;
using Welsario.Dicom.Lib;
using Welsario.Dicom.Services;
using Welsario.MultiVox.Mode2D.DicomQR;

namespace Welsario.MultiVox.Tests
{
	/// <summary>
	/// The study query of the Q/R window (Session) against a C-FIND SCP built here on the
	/// program's DICOM server classes: it answers one study and keeps the identifier it got.
	/// </summary>
	[TestFixture]
	public class QueryRetrieveTests
	{
		const string StudyUid = "1.2.826.0.1.3680043.2.1125.77.1";

		class FindScp : IDicomMessageProcessorBuilder, IDicomMessageProcessor
		{
			public DicomDataSet Received;

			public IDicomMessageProcessor CreateInstance(string aeTitle) { return this; }
			public bool IsSupportAbstractSyntax(string name)
			{
				return DicomLib.SOPClassUID.GetServiceType(name) == DicomLib.ServiceType.QueryRetrieveService;
			}
			public void ConfigureSession(DicomServerSession session) { }

			public bool ProcessMessage(IDimseConnector connector, PresentationContextInfo context, DicomServParams command, Stream data)
			{
				var rq = (DicomCFindRqParams)command;
				Received = context.ReadDataSet(data);
				var study = new DicomDataSet();
				study.Add(new DicomElement(0x00080052, DicomLib.VR.CS, "STUDY"));
				study.Add(new DicomElement(0x00100010, DicomLib.VR.PN, "Test^Patient"));
				study.Add(new DicomElement(0x0020000D, DicomLib.VR.UI, StudyUid));
				connector.SendMessage(context, new DicomCFindRspParams(rq, DicomCFindRspParams.ResponseStatusEnum.Pending), study);
				connector.SendMessage(context, new DicomCFindRspParams(rq, DicomCFindRspParams.ResponseStatusEnum.Success));
				return true;
			}
			public void OnLeaveSession(IDimseConnector connector) { }
		}

		static int FreePort()
		{
			var l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int p = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			return p;
		}

		static string Text(object value)
		{
			var a = value as Array;
			if (a == null) return Convert.ToString(value);
			var parts = new string[a.Length];
			for (int i = 0; i < a.Length; i++)
				parts[i] = a.GetValue(i) is DateTime ? ((DateTime)a.GetValue(i)).ToString("yyyyMMdd") : Convert.ToString(a.GetValue(i));
			return string.Join("\\", parts);
		}

		static QRSettings.QRSourceItem Source(int port)
		{
			return new QRSettings.QRSourceItem { Name = "PACS", AETitle = "TESTSCP", Address = "127.0.0.1", Port = port };
		}

		static CStudyResponce[] Find(QRSettings.QRSourceItem source, Query query)
		{
			var session = new Session();
			return session.EndQuery(session.BeginQuery(source, query, null, null));
		}

		[Test]
		public void StudyQuery_SendsFilterKeysAndReturnsFoundStudies()
		{
			var scp = new FindScp();
			int port = FreePort();
			var engine = new DicomServerEngine(new DicomServerEngineConfig2
			{
				EndPoint = new IPEndPoint(IPAddress.Loopback, port),
				AETitle = "TESTSCP",
				CheckCalledAETitle = true,
				MaxPDataLen = 16384,
				AlternateAETitles = new string[0],
				Clients = new IDicomServerClientConfig[0],
				BuildersList = new IDicomMessageProcessorBuilder[] { scp }
			});
			engine.Start();
			try
			{
				for (int i = 0; i < 100; i++)
				{
					try { using (new TcpClient("127.0.0.1", port)) break; }
					catch (SocketException) { Thread.Sleep(50); }
				}
				// The last week runs from seven days back up to the start of tomorrow.
				var period = Period.LastWeek.ToDateTimePeriod();
				Assert.AreEqual(new DateTime?[] { DateTime.Now.Date.AddDays(-7), DateTime.Now.Date.AddDays(1) }, period);
				var found = Find(Source(port), new Query { PatientID = "P-1", Modalities = new[] { "CT", "MR" }, DateFrom = period[0], DateTo = period[1] });

				Assert.AreEqual(1, found.Length);
				Assert.AreEqual(StudyUid, found[0].studyReponse.StudyInstanceUID);
				Assert.AreEqual("PACS", found[0].source.Name);
				Assert.AreEqual("P-1", Text(scp.Received.GetData(0x00100020)));
				Assert.AreEqual("CT\\MR", Text(scp.Received.GetData(0x00080061)));
				Assert.IsNotNull(scp.Received.FindItem(0x00080020));
			}
			finally
			{
				engine.Dispose();
			}
		}

		[Test]
		public void StudyQuery_ToUnreachableSource_ReportsFailureAndReturnsNull()
		{
			var session = new Session();
			string last = null;
			session.QueryStateChanged += (s, text, state) => last = text;
			var result = session.EndQuery(session.BeginQuery(Source(FreePort()), new Query(), null, null));
			Assert.IsNull(result);
			Assert.AreEqual("C-Find request failed", last);
		}
	}
}
