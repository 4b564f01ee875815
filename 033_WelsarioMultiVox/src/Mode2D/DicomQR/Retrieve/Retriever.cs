/*
 * Retrieves one study or one series from the configured DICOM source, by C-MOVE or C-GET as the
 * source's UseMOVE flag selects. Each incoming instance is checked for cancellation, saved through
 * a storer from the factory and queued as a StoreInformation. When background loading is on, it is
 * also handed to the loader. Progress responses go to the progress container, which gets Finish at
 * the end. GetItems runs the retrieval on a long-running task and yields queued results as they
 * arrive, while Retrieve runs it on the calling thread and discards the queue.
 */
namespace Welsario.MultiVox.Mode2D.DicomQR.Retrieve
{
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Net;
    using System.Threading;

    using Welsario.Dicom.Services;
    using System;

    using Welsario.Dicom.Lib;
    using Welsario.EntLib.Logging;
    using Welsario.Framework;
    using System.Threading.Tasks;

    public class Retriever
    {
        private readonly CStudyResponce studyResponse;
        private readonly CSeriesResponce seriesResp;
        private readonly IDicomProgressContainer progressContainer;
        private readonly IDataSetStorerFactory storerFactory;
        private readonly ILoader loader;

        public CStudyResponce StudyResponse { get { return studyResponse; } }
        public CSeriesResponce SeriesResp { get { return seriesResp; } }

        internal IDataSetStorerFactory StorerFactory { get { return storerFactory; } }

        /// <summary>
        /// The study response takes precedence over the series response here.
        /// </summary>
        private QRSettings.QRSourceItem Source
        {
            get
            {
                if (studyResponse != null)
                {
                    return studyResponse.source;
                }

                if (seriesResp.source != null)
                {
                    return seriesResp.source;
                }

                throw new Exception();
            }
        }

        public Retriever(CStudyResponce studyResponse, CSeriesResponce seriesResp, IDicomProgressContainer progressContainer, IDataSetStorerFactory storerFactory, ILoader loader)
        {
            this.studyResponse = studyResponse;
            this.seriesResp = seriesResp;
            this.progressContainer = progressContainer;
            this.storerFactory = storerFactory;
            this.loader = loader;
        }

        /// <summary>
        /// Precedence is the reverse of Source: if both responses are set, the series-level request
        /// replaces the study one, so only that series is fetched; with neither,
        /// InvalidOperationException.
        /// </summary>
        private IDicomRetrieveObject GetRetrieveObject()
        {
            IDicomRetrieveObject obj = null;
            if (studyResponse != null)
            {
                obj = new StudyLevelRetrieve { StudyInstanceUIDs = new[] { ((StudyLevelQueryResponseObject)studyResponse.studyReponse).StudyInstanceUID } };
            }
            if (seriesResp != null)
            {
                obj = new SeriesLevelRetrieve
                {
                    SeriesInstanceUIDs = new[] { seriesResp.seriesReponse.SeriesInstanceUID },
                    StudyInstanceUID = seriesResp.seriesReponse.StudyInstanceUID
                };
            }
            if (obj == null)
            {
                throw new InvalidOperationException("seriesResp == null && resp == null");
            }
            return obj;
        }

        public IEnumerable<StoreInformation> GetItems()
        {
            // Source is read at once, but the retrieval starts only when the returned sequence is
            // enumerated, since RetrieveItems is an iterator.
            if (Source.UseMOVE)
            {
                return RetrieveItems(_Retrieve_Move);
            }

            return RetrieveItems(_Retrieve_CGET);
        }

        public void Retrieve()
        {
            if (Source.UseMOVE)
            {
                // A throwaway queue; results reach only storage and the loader.
                _Retrieve_Move(new ConcurrentQueue<StoreInformation>());
            }
            else
            {
                _Retrieve_CGET(new ConcurrentQueue<StoreInformation>());
            }
        }

        /// <summary>
        /// Bridges the producer task and the caller: the task fills the queue, and this iterator
        /// drains it on the enumerating thread until the task has ended.
        /// </summary>
        private static IEnumerable<StoreInformation> RetrieveItems(Action<ConcurrentQueue<StoreInformation>> a)
        {
            var queue = new ConcurrentQueue<StoreInformation>();
            // Set by the continuation once the task ends, whether it succeeded or failed.
            var finished = new ManualResetEvent(false);

            var t = Task.Factory.StartNew(() => a(queue), TaskCreationOptions.LongRunning).ContinueWith(task =>
            {
                finished.Set();
                if (task.Exception != null)
                {
                    Log.WriteCritical(task.Exception);
                    // Throwing faults continuation t, so the final t.Wait raises the error to the
                    // caller after queued items are drained.
                    throw task.Exception;
                }
            });

            // Exits only when the task has finished and the queue is empty, polling every 100 ms;
            // e.g. three items enqueued just before finishing are still yielded, then the next
            // check sees both conditions and stops.
            while (!finished.WaitOne(100) || !queue.IsEmpty)
            {
                while (!queue.IsEmpty)
                {
                    StoreInformation sinfo;
                    if (queue.TryDequeue(out sinfo))
                    {
                        yield return sinfo;
                    }
                    else
                    {
                        Thread.Sleep(100);
                    }
                }
            }

            t.Wait();
        }

        private void _Retrieve_CGET(ConcurrentQueue<StoreInformation> queue)
        {
            var client = new RetrieveGetClient((DicomClientBase.IConfig)Source.ToDicomConfig());
            var retrieveObj = GetRetrieveObject();

            // The storer is disposed when client.Retrieve returns, before Finish is called.
            using (var storer = storerFactory.CreateStorer())
            {
                client.Retrieve(
                    retrieveObj,
                    getRsp =>
                    {
                        if (progressContainer.IsCanceled)
                        {
                            // Cancellation is checked on every progress and data callback and
                            // raised as CancelException from inside it.
                            throw new CancelException();
                        }

                        progressContainer.Progress(getRsp);
                    },
                    dataset =>
                    {
                        if (progressContainer.IsCanceled)
                        {
                            throw new CancelException();
                        }

                        var sinfo = storer.Store(dataset);
                        queue.Enqueue(sinfo);

                        // The setting is read per instance, so a change applies partway through a
                        // retrieval.
                        if (SerializableSettings<QRSettings>.Instance.BackgroundLoading)
                        {
                            loader.LoadInstance(sinfo.FilePath);
                        }
                    });
            }

            progressContainer.Finish();
        }

        /// <summary>
        /// Static, so C-MOVE retrievals in all Retriever instances take turns; each one passes a
        /// server config on the same QRCMovePort.
        /// </summary>
        private static object __moveLockObject = new object();

        private void _Retrieve_Move(ConcurrentQueue<StoreInformation> queue)
        {
            using (var storer = storerFactory.CreateStorer())
            {
                lock (__moveLockObject)
                {
                    var config = Source.ToDicomConfig();
                    var mover = new RetrieveMoveClient((DicomClientBase.IConfig)config);
                    var retrieveObj = GetRetrieveObject();

                    // Falls back to the calling AE title when MoveDestination is null or empty;
                    // e.g. empty MoveDestination and calling title X give destination X.
                    var destination = string.IsNullOrEmpty(Source.MoveDestination) ? config.CallingAETitle : Source.MoveDestination;
                    // IPAddress.Any covers all local interfaces on the configured move port.
                    var serverConfig = new DicomServerEngineConfig(destination, false, new IPEndPoint(IPAddress.Any, SerializableSettings<QRSettings>.Instance.QRCMovePort));
                    mover.Retrieve(retrieveObj, serverConfig, rsp =>
                    {
                        if (progressContainer.IsCanceled)
                        {
                            throw new CancelException();
                        }

                        progressContainer.Progress(rsp);
                    }, (sopClassUID, sopInstanceUID, transferSyntax, dataStream) =>
                    {
                        if (progressContainer.IsCanceled)
                        {
                            throw new CancelException();
                        }

                        // The stream overload is used because this callback gives raw data plus
                        // its UIDs and transfer syntax, not a parsed dataset.
                        var sinfo = storer.Store(sopClassUID, sopInstanceUID, transferSyntax, dataStream);
                        queue.Enqueue(sinfo);

                        if (SerializableSettings<QRSettings>.Instance.BackgroundLoading)
                        {
                            loader.LoadInstance(sinfo.FilePath);
                        }
                    });
                }
            }

            progressContainer.Finish();
        }
    }
}
