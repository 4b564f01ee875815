/*
 * Runs the program's DICOM clients against a DicomServerEngine hosted in the same process on a
 * free loopback port, covering C-ECHO, C-STORE, C-FIND, storage commitment in both directions, and
 * rejected or failed associations. One engine serves the whole fixture, with three services: a
 * store service that writes received objects into a new temporary folder, a query server, and a
 * commitment request server. The commitment server's answer callback stores the status in
 * reportAnswer and sets reportAnswered from the server's thread. Tests that read those two fields
 * reset them through CommitmentClient first. Teardown disposes the engine and then deletes the
 * folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using NUnit.Framework;
using Welsario.Dicom.Lib;
using Welsario.Dicom.Services.DimseResponseStatuses;
using Welsario.Dicom.Services.NullServers;
using Welsario.Dicom.Services.Storage;
using Welsario.Dicom.Services.StorageCommitment;

namespace Welsario.Dicom.Services.Tests
{
    /// <summary>
    /// The program's own DICOM clients against its own server engine over 127.0.0.1.
    /// </summary>
    [TestFixture]
    public class DicomNetworkTests
    {
        /// <summary>
        /// This is the standard CT Image Storage SOP Class UID, used both as the stored objects'
        /// class and as the client's negotiated class.
        /// </summary>
        const string CTImageStorage = "1.2.840.10008.5.1.4.1.1.2";

        string saveTo;
        int port;
        DicomServerEngine engine;
        /// <summary>
        /// Written by the server's callback and read by tests only after reportAnswered is
        /// signalled.
        /// </summary>
        ResponseStatus reportAnswer;
        readonly ManualResetEvent reportAnswered = new ManualResetEvent(false);

        static int FreePort()
        {
            // Port 0 lets the operating system choose a free port, which is read back and released
            // so that a server or client can use it next.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int p = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return p;
        }

        [OneTimeSetUp]
        public void StartServer()
        {
            // A GUID-named folder keeps files left over from other runs from appearing in
            // Directory.GetFiles.
            saveTo = Path.Combine(Path.GetTempPath(), "dicomsrv-" + Guid.NewGuid().ToString("N"));
            port = FreePort();
            // CheckCalledAETitle makes the engine reject any called title other than TESTSCP. The
            // commitment builder's report lambda builds a report from every referenced SOP of the
            // request, which the success test receives as a StorageCommitmentSuccessReport.
            var config = new DicomServerEngineConfig2
            {
                EndPoint = new IPEndPoint(IPAddress.Loopback, port),
                AETitle = "TESTSCP",
                CheckCalledAETitle = true,
                MaxPDataLen = 16384,
                AlternateAETitles = new string[0],
                Clients = new IDicomServerClientConfig[0],
                BuildersList = new IDicomMessageProcessorBuilder[]
                {
                    new DicomNullStoreServiceBuilder(new DicomNullStoreServiceSettings().SetSaveTo(saveTo)),
                    new DicomNullQueryServerBuilder(),
                    new DicomCommitmentRequestServerBuilder(null,
                        (rq, ctx) => StorageCommitmentReport.MakeReport(rq, rq.ReferencedSOPSequence, null),
                        (ctx, status) => { reportAnswer = status; reportAnswered.Set(); })
                }
            };
            engine = Started(config);
        }

        static DicomServerEngine Started(DicomServerEngineConfig2 config)
        {
            var started = new DicomServerEngine(config);
            started.Start();
            // The listener binds on its own thread: wait until it answers.
            for (int i = 0; i < 100; i++)
            {
                // Each attempt opens and immediately closes a probe connection. There are up to
                // 100 attempts 50 ms apart, about 5 seconds in all.
                try { using (new TcpClient("127.0.0.1", config.EndPoint.Port)) return started; }
                catch (SocketException) { Thread.Sleep(50); }
            }
            Assert.Fail("server did not start");
            // Assert.Fail throws, so this return is only there to satisfy the compiler.
            return null;
        }

        [OneTimeTearDown]
        public void StopServer()
        {
            // The engine is disposed before the folder is deleted, so the store service is no
            // longer writing into it.
            engine.Dispose();
            if (Directory.Exists(saveTo))
                Directory.Delete(saveTo, true);
        }

        /// <summary>
        /// The method is generic so it returns the caller's own config type, such as
        /// StoreClient.Config, with the endpoint and both AE titles filled in.
        /// </summary>
        T Config<T>(T config) where T : DicomClientBase.Config
        {
            config.EndPoint = new IPEndPoint(IPAddress.Loopback, port);
            config.CalledAETitle = "TESTSCP";
            config.CallingAETitle = "TESTSCU";
            return config;
        }

        [Test]
        public void CEcho_IsAnsweredWithSuccess()
        {
            var client = new VerificationClient(Config(new DicomClientBase.Config()));
            client.ExecuteSession();
            Assert.IsNotNull(client.Status);
            // Status 0 is the DICOM success status.
            Assert.AreEqual(0, client.Status.Status);
        }

        [Test]
        public void CStore_SendsDataSetThatArrivesAsFile()
        {
            // Ticks make the SOP Instance UID differ between runs, and the saved file's name is
            // checked for it below.
            string uid = "1.2.826.0.1.3680043.2.1125." + DateTime.Now.Ticks;
            var ds = new DicomDataSet();
            ds.Add(new DicomElement(0x00080016, DicomLib.VR.UI, CTImageStorage));
            ds.Add(new DicomElement(0x00080018, DicomLib.VR.UI, uid));
            ds.Add(new DicomElement(0x00100010, DicomLib.VR.PN, "Test^Patient"));

            var responses = new List<DicomCStoreRspParams>();
            bool sent = false;
            var client = new StoreClient((StoreClient.IConfig)Config(new StoreClient.Config()));
            client.SopClassUID = CTImageStorage;
            // OnDataSet is asked for each next dataset until it returns null. The sent flag makes
            // it hand out ds exactly once.
            client.OnDataSet = ts => { if (sent) return null; sent = true; return ds; };
            client.OnResponse = rsp => { responses.Add(rsp); return StoreClient.OnResponseAction.Default; };
            client.ExecuteSession();

            Assert.AreEqual(1, responses.Count);
            Assert.IsFalse(responses[0].HasFailureStatus);
            // The saved file's name contains the SOP Instance UID, which is how it is matched to
            // the object sent.
            string file = Directory.GetFiles(saveTo).Single();
            StringAssert.Contains(uid, file);
            using (var fs = File.OpenRead(file))
            using (var reader = new DicomFileReader(fs))
            {
                var read = reader.ReadDataSet();
                var name = read.GetData(0x00100010);
                Assert.AreEqual("Test^Patient", name is string[] ? ((string[])name)[0] : name);
            }
        }

        [Test]
        public void CStore_WithCountEqualToDataSets_SendsAllWithoutError()
        {
            var ds = new DicomDataSet();
            ds.Add(new DicomElement(0x00080016, DicomLib.VR.UI, CTImageStorage));
            ds.Add(new DicomElement(0x00080018, DicomLib.VR.UI, "1.2.826.0.1.3680043.2.1125.1." + DateTime.Now.Ticks));
            var queue = new Queue<DicomDataSet>(new[] { ds });

            int responses = 0;
            var client = new StoreClient((StoreClient.IConfig)Config(new StoreClient.Config()));
            client.SopClassUID = CTImageStorage;
            client.OnDataSet = ts => queue.Count > 0 ? queue.Dequeue() : null;
            client.OnResponse = rsp => { responses++; return StoreClient.OnResponseAction.Default; };
            // The count passed to ExecuteSession equals the single queued dataset, and exactly one
            // response must arrive.
            client.ExecuteSession(1);

            Assert.AreEqual(1, responses);
        }

        [Test]
        public void CFind_StudyQueryEndsWithoutMatches()
        {
            var results = new List<IDicomQueryResponseObject>();
            var client = new QueryClient((DicomClientBase.IConfig)Config(new DicomClientBase.Config()));
            // results.Add is called once per matching response, and the null query server sends
            // none.
            client.Query(new StudyLevelStudyRootQuery(), results.Add);
            Assert.AreEqual(0, results.Count);
        }

        StorageCommitmentRequestClient CommitmentClient()
        {
            // Clearing the shared answer state first keeps a previous test's signal from
            // satisfying this test's WaitOne.
            reportAnswer = null;
            reportAnswered.Reset();
            return new StorageCommitmentRequestClient(new DicomClientBaseConfigBuilder
            {
                EndPoint = new IPEndPoint(IPAddress.Loopback, port),
                CalledAETitle = "TESTSCP",
                CallingAETitle = "TESTSCU",
                MaxPDataLen = 16384
            }.Build());
        }

        static StorageCommitmentRequest CommitmentRequest()
        {
            return new StorageCommitmentRequest("1.2.826.0.1.3680043.2.1125.2." + DateTime.Now.Ticks,
                new[] { new StorageCommitmentReferencedStoredSOPSequence(CTImageStorage, "1.2.826.0.1.3680043.2.1125.3", null, null, null) },
                null, null);
        }

        [Test]
        public void StorageCommitment_ReportReachesTheHandlerAndIsAnsweredWithSuccess()
        {
            StorageCommitmentReport received = null;
            // CommitmentRequest is passed as a method group, so the client calls it to build the
            // request. The report handler stores what arrives.
            CommitmentClient().ExecuteSession(CommitmentRequest, r => received = r, 5);

            Assert.IsInstanceOf<StorageCommitmentSuccessReport>(received);
            // The server answers the report on its own thread, so the test waits up to 5 seconds
            // for the callback.
            Assert.IsTrue(reportAnswered.WaitOne(5000));
            Assert.AreEqual(0, reportAnswer.Status);
        }

        [Test]
        public void StorageCommitment_ReportWhoseHandlerThrowsIsAnsweredWithProcessingFailure()
        {
            // The handler throws on every report, and the client must answer that report with a
            // failure status.
            CommitmentClient().ExecuteSession(CommitmentRequest, r => { throw new InvalidOperationException(); }, 5);

            Assert.IsTrue(reportAnswered.WaitOne(5000));
            // 0x110 is the DICOM processing-failure status.
            Assert.AreEqual(0x110, reportAnswer.Status);
        }

        [Test]
        public void StorageCommitment_ReportToAServerBuiltWithoutHandlerIsAnsweredWithSuccess()
        {
            // A second engine on its own port takes the title TESTSCU and has only a report server
            // built without a handler.
            int reportPort = FreePort();
            using (Started(new DicomServerEngineConfig2
            {
                EndPoint = new IPEndPoint(IPAddress.Loopback, reportPort),
                AETitle = "TESTSCU",
                CheckCalledAETitle = true,
                MaxPDataLen = 16384,
                AlternateAETitles = new string[0],
                Clients = new IDicomServerClientConfig[0],
                BuildersList = new IDicomMessageProcessorBuilder[] { new DicomCommitmentReportServerBuilder() }
            }))
            {
                // The titles are swapped relative to the other tests, so the called title TESTSCU
                // passes the second engine's check.
                var client = new StorageCommitmentReportClient(new DicomClientBaseConfigBuilder
                {
                    EndPoint = new IPEndPoint(IPAddress.Loopback, reportPort),
                    CalledAETitle = "TESTSCU",
                    CallingAETitle = "TESTSCP",
                    MaxPDataLen = 16384
                }.Build());
                var request = CommitmentRequest();
                // The report is built from a fresh request in the same way as the main server's
                // report lambda.
                client.ExecuteSession(() => StorageCommitmentReport.MakeReport(request, request.ReferencedSOPSequence, null));

                // A report server with no handler still answers with status 0.
                Assert.AreEqual(0, client.Status.Status);
            }
        }

        [Test]
        public void Association_WithUnknownCalledAETitle_IsRejected()
        {
            var config = Config(new DicomClientBase.Config());
            config.CalledAETitle = "NOTTHISSCP";
            var ex = Assert.Throws<DimseSessionRejectedByServerException>(() => new VerificationClient(config).ExecuteSession());
            // The rejection PDU must name an unrecognised called AE title as the reason.
            Assert.AreEqual(AssociateRJPdu.RejectionReason.CalledAETitleNotRecognized, ex.PDU.SourceReason);
        }

        [Test]
        public void Association_ToPortWithoutListener_FailsToConnect()
        {
            var config = Config(new DicomClientBase.Config());
            // A freshly released port has no listener, so the connection attempt is refused with a
            // SocketException.
            config.EndPoint = new IPEndPoint(IPAddress.Loopback, FreePort());
            var client = new VerificationClient(config);
            Assert.Throws<SocketException>(() => client.ExecuteSession());
        }
    }
}
