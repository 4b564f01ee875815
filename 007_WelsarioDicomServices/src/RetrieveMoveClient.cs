/*
 * Runs a C-MOVE retrieval as a client while hosting a temporary local DICOM server that receives
 * the C-STORE requests the move produces. Every public Retrieve overload funnels into the
 * protected Retrieve, which runs ExecuteQueryRetrieveSession inside the base ExecuteSession. That
 * method passes ExecuteQuerySession a callback that builds and starts a DicomServerEngine around a
 * StoreServerBuilder, and it disposes the engine when the session returns or throws. Each stored
 * instance reaches the caller either as raw UIDs, transfer syntax and stream, or as a parsed
 * DicomDataSet. Move responses go to onMoveRspResultDelegate.
 */
using System;
using System.Linq;
using System.IO;
using Welsario.Dicom.Lib;
using Welsario.Dicom.Services.DimseResponseStatuses;
using ServiceClass = System.Action<Welsario.Dicom.Services.PresentationContextInfo>;
using Welsario.EntLib.Logging;

namespace Welsario.Dicom.Services
{
    /// <summary>
    /// DICOM C-MOVE client.
    /// </summary>
    /// <description>
    /// DICOM PS 3.4 C.4.2.2 Service Definition 
    /// </description>    
    public class RetrieveMoveClient : QueryMoveClient
    {
        /// <summary>
        /// Marked obsolete with error set to true, so any call fails to compile. Callers must cast
        /// the config to DicomClientBase.IConfig to reach the constructor below.
        /// </summary>
        [Obsolete("Должен использоваться RetrieveMoveClient(IConfig config). Просто  поставь явное преобразование к (DicomClientBase.IConfig)", true)]
        public RetrieveMoveClient(DicomClientBase.Config config) : base(config) { }

        public RetrieveMoveClient(DicomClientBase.IConfig config) :
            base(config)
        {
        }
        
        public void Retrieve(IDicomRetrieveObject query, IDicomServerEngineConfig serverConfig, 
            Action<DicomCMoveRspParams> onMoveRspResultDelegate, 
            Action<string, string, string, System.IO.Stream> onCStoreDelegate)
        {
            this.Retrieve(query, serverConfig, onMoveRspResultDelegate, onCStoreDelegate, null);
        }

        public void Retrieve(IDicomRetrieveObject query, IDicomServerEngineConfig serverConfig, 
            Action<DicomCMoveRspParams> onMoveRspResultDelegate, 
            Action<DicomDataSet> onCStoreDelegate)
        {
            this.Retrieve(query, serverConfig, onMoveRspResultDelegate, null, onCStoreDelegate);
        }

        /// <summary>
        /// The string forms wrap moveDestination in a new DicomServerEngineConfig, so the local
        /// store server's configuration is built from that value alone.
        /// </summary>
        public void Retrieve(IDicomRetrieveObject query, string moveDestination,
            Action<DicomCMoveRspParams> onMoveRspResultDelegate,
            Action<string, string, string, Stream> onCStoreDelegate)
        {            
            this.Retrieve(query, new DicomServerEngineConfig(moveDestination), onMoveRspResultDelegate, onCStoreDelegate, null);
        }

        public void Retrieve(IDicomRetrieveObject query, string moveDestination,
            Action<DicomCMoveRspParams> onMoveRspResultDelegate,
            Action<DicomDataSet> onCStoreDelegate)
        {
            this.Retrieve(query, new DicomServerEngineConfig(moveDestination), onMoveRspResultDelegate, null, onCStoreDelegate);
        }

        /// <summary>
        /// The public overloads pass the caller's store callback in one slot and null in the other.
        /// If both were non-null, onCStoreDelegate1 would win. If both are null, no
        /// StoreServiceBuilder is assigned here.
        /// </summary>
        protected void Retrieve(IDicomRetrieveObject query, IDicomServerEngineConfig serverConfig, 
            Action<DicomCMoveRspParams> onMoveRspResultDelegate,
            Action<string, string, string, Stream> onCStoreDelegate1,
            Action<DicomDataSet> onCStoreDelegate2)
        {
            // The session body is wrapped in a lambda, and the base ClientContexts are passed as
            // the session's context list.
            this.ExecuteSession(() => {
                return ExecuteQueryRetrieveSession(query, serverConfig,
                    onMoveRspResultDelegate, onCStoreDelegate1, onCStoreDelegate2);
            }, ClientContexts.ToArray());
        }        

        protected DicomServRspParams ExecuteQueryRetrieveSession(IDicomRetrieveObject query, IDicomServerEngineConfig serverConfig,
            Action<DicomCMoveRspParams> onMoveRspResultDelegate,
            Action<string, string, string, Stream> onCStoreDelegate1,
            Action<DicomDataSet> onCStoreDelegate2)
        {
            // Declared outside the try so that the finally block sees an engine created inside the
            // callback, because the closure writes to this same variable.
            DicomServerEngine server = null;
            try
            {                
                // serverConfig.AETitle is passed along with the query. Engine creation is deferred
                // into the callback, so no local server exists unless ExecuteQuerySession invokes
                // it.
                return ExecuteQuerySession(
                    Connector, query,
                    serverConfig.AETitle,
                delegate(PresentationContextInfo ctx)
                {
                    server = new DicomServerEngine(serverConfig);
                    if (onCStoreDelegate1 != null)
                    {
                        server.StoreServiceBuilder = new StoreServerBuilder(onCStoreDelegate1);
                    }
                    else if (onCStoreDelegate2 != null)
                    {
                        server.StoreServiceBuilder = new StoreServerBuilder(onCStoreDelegate2);
                    }
                    // The engine is started before control goes back to ExecuteQuerySession.
                    server.Start();
                },
                    onMoveRspResultDelegate);                
            }
            finally
            {
                // Still null if the callback never ran, for example if ExecuteQuerySession threw
                // before calling it.
                if (server != null)
                {
                    server.Dispose();
                }
            }
        }

        
        #region Phantom
        /// <summary>
        /// Holds exactly one of the two callbacks, set by whichever constructor was used, and
        /// passes it to every StoreServer it creates.
        /// </summary>
        private class StoreServerBuilder : IDicomMessageProcessorBuilder
        {
            private Action<string, string, string, System.IO.Stream> _onCStoreDelegate1;
            private Action<DicomDataSet> _onCStoreDelegate2;


            public StoreServerBuilder(Action<string, string, string, System.IO.Stream> onCStoreDelegate)
            {
                if (onCStoreDelegate == null)
                {
                    throw new ArgumentNullException("onCStoreDelegate");
                }
                _onCStoreDelegate1 = onCStoreDelegate;
            }

            public StoreServerBuilder(Action<DicomDataSet> onCStoreDelegate)
            {
                if (onCStoreDelegate == null)
                {
                    throw new ArgumentNullException("onCStoreDelegate");
                }
                _onCStoreDelegate2 = onCStoreDelegate;
            }

            #region IDicomMessageProcessorBuilder Members

            /// <summary>
            /// Checks the raw-stream callback first. Each constructor sets only one field and
            /// rejects null, so whichever branch runs always gets a non-null delegate.
            /// </summary>
            IDicomMessageProcessor IDicomMessageProcessorBuilder.CreateInstance(string aeTitle)
            {
                if (_onCStoreDelegate1 != null)
                {
                    return new StoreServer(_onCStoreDelegate1);
                }
                else
                {
                    return new StoreServer(_onCStoreDelegate2);
                }
            }

            bool IDicomMessageProcessorBuilder.IsSupportAbstractSyntax(string abstractSyntaxName)
            {
                // Accepts every abstract syntax that DicomLib classifies as a storage service.
                return (DicomLib.SOPClassUID.GetServiceType(abstractSyntaxName) == DicomLib.ServiceType.StorageService);
            }
            #endregion
            
            public void ConfigureSession(DicomServerSession dicomServerSession)
            {
                // Sets the receive buffer to four maximum PDU data lengths. For example, a
                // MaxPDataLen of 16384 gives 65536.
                dicomServerSession.Connector.ReceiveBufferSize = dicomServerSession.Connector.MaxPDataLen * 4;
            }
        }
    

        /// <summary>
        /// Handles one C-STORE request per call and always answers it: with Success, or with
        /// RefusedOutOfResources if the callback or dataset parsing throws.
        /// </summary>
        private class StoreServer : IDicomMessageProcessor
        {
            private Action<string, string, string, Stream> _onCStoreDelegate1;
            private Action<DicomDataSet> _onCStoreDelegate2;


            public StoreServer(Action<string, string, string, Stream> onCStoreDelegate)
            {
                if (onCStoreDelegate == null)
                {
                    throw new ArgumentNullException("onCStoreDelegate");
                }
                _onCStoreDelegate1 = onCStoreDelegate;
            }

            public StoreServer(Action<DicomDataSet> onCStoreDelegate)
            {
                if (onCStoreDelegate == null)
                {
                    throw new ArgumentNullException("onCStoreDelegate");
                }
                _onCStoreDelegate2 = onCStoreDelegate;
            }

        public bool ProcessMessage(IDimseConnector dimseConnector, PresentationContextInfo context, DicomServParams command, Stream dataStream)
        {
            // Anything other than a C-STORE request is rejected with ArgumentException before any
            // response is sent.
            DicomCStoreRqParams rq = command as DicomCStoreRqParams;

            if (rq == null)
            {
                throw new ArgumentException();
            }

            if (dimseConnector == null)
            {
                throw new NullReferenceException();
            }

            try
            {
                if (_onCStoreDelegate1 != null)
                {
                    // The raw callback gets the stream unparsed, along with the request UIDs and
                    // the context's transfer syntax.
                    _onCStoreDelegate1(rq.AffectedSOPClassUID, rq.AffectedSOPInstUID, context.TransferSyntaxName, dataStream);
                }
                else
                {
                    // The dataset is parsed through the presentation context the request arrived
                    // on.
                    DicomDataSet dataset = context.ReadDataSet(dataStream);
                    _onCStoreDelegate2(dataset);
                }
            }
            catch (Exception ex)
            {
                // An exception from the callback or from parsing is logged by its message only and
                // turned into a failure response. The method still returns true.
                Log.WriteError(ex.Message);
                this.SendResponse(dimseConnector, rq, DicomCStoreRspParams.ResponseStatusEnum.RefusedOutOfResources, context);
                return true;
            }
            this.SendResponse(dimseConnector, rq, DicomCStoreRspParams.ResponseStatusEnum.Success, context);
            return true;
        }

        /// <summary>
        /// Builds the C-STORE response from the request, sends it on the same presentation context,
        /// then logs it.
        /// </summary>
        public void SendResponse(IDimseConnector dimseConnector, DicomCStoreRqParams rq, DicomCStoreRspParams.ResponseStatusEnum status, PresentationContextInfo context)
        {
            DicomCStoreRspParams response = new DicomCStoreRspParams(rq, status);
            dimseConnector.SendMessage(context, response);
            Log.Write(response);
        }        

        public void OnLeaveSession(IDimseConnector dimseConnector)
        {            
        }
    }
        #endregion  
    }
}
