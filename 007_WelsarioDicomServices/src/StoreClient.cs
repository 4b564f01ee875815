/*
 * Sends a series of DICOM instances to a peer over one association as C-STORE requests.
 * ExecuteSession checks SopClassUID and the transfer syntaxes, then proposes a verification
 * context and a context for SopClassUID. OnExecuteSession then pulls datasets from the OnDataSet
 * callback one at a time, sending each and waiting for its response before fetching the next.
 * OnResponse can ignore failure statuses or stop the loop; otherwise a failure status throws
 * StoreClientException. Private tags are stripped before sending when the config asks for it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welsario.Dicom.Lib;
using Welsario.Dicom.Services.DimseResponseStatuses;
using static Welsario.Dicom.Lib.AssociateRQPdu;

namespace Welsario.Dicom.Services
{
    /// <summary>
    /// DICOM C-STORE client
    /// </summary>
    /// <description>
    /// DICOM PS 3.4
    /// </description>
    public class StoreClient : DicomClientBase
    {
        /// <summary>
        /// Returned by OnResponse. Default throws on a failure status and continues otherwise.
        /// Ignore continues even after a failure. Break stops after this response, but still throws
        /// if the response failed.
        /// </summary>
        public enum OnResponseAction
        {
            Default,
            Ignore,
            Break,
        }

        /// <summary>
        /// Called with the accepted context's transfer syntax. Returning null ends the session, or
        /// throws if a positive instance count was requested.
        /// </summary>
        public delegate DicomDataSet OnDataSetDelegate(string transferSyntax);
        public delegate OnResponseAction OnResponseDelegate(DicomCStoreRspParams rsp);

        public OnDataSetDelegate OnDataSet;
        public OnResponseDelegate OnResponse;

        private string _sopClassUID;
        private string _sopInstanceUID;

        /// <summary>
        /// Zero or negative means no limit. Set by ExecuteSession(int).
        /// </summary>
        private int _instancesToSend = -1;

        /// <summary>
        /// A Stack built from an array pushes the elements in order, so ToArray yields
        /// "1.2.840.10008.1.2.1" first and "1.2.840.10008.1.2" second. That is the order offered in
        /// both proposed contexts.
        /// </summary>
        private Stack<string> _transferSyntaxes = new Stack<string>(new string[] {"1.2.840.10008.1.2", "1.2.840.10008.1.2.1"});
        /// <summary>
        /// Reset to 0 per session and incremented before each send. It also drives the message ID.
        /// </summary>
        private int _instanceCounter;

        private bool _removePrivateTags;

        public interface IConfig : DicomClientBase.IConfig {
            bool RemovePrivateTags { get; }
        }
        
        public new class Config : DicomClientBase.Config, IConfig
        {
            private bool _removePrivateTags;

            public bool RemovePrivateTags
            {
                get { return _removePrivateTags; }
                set { _removePrivateTags = value; }
            }                                   
        }

        [Obsolete("Должен использоваться StoreClient(IConfig config). Просто  поставь явное преобразование к (DicomClientBase.IConfig)", true)]
        public StoreClient(StoreClient.Config config) : this((IConfig) config) {
            _removePrivateTags = config.RemovePrivateTags;
        }

        public StoreClient(StoreClient.IConfig config) :
            base((DicomClientBase.IConfig) config)
        {
            _removePrivateTags = config.RemovePrivateTags;
        }

        /// <summary>
        /// Config without RemovePrivateTags, so private tags are kept.
        /// </summary>
        public StoreClient(DicomClientBase.IConfig config) :
            base(config)
        {
            _removePrivateTags = false;
        }

        public string SopClassUID
        {
            get { return this._sopClassUID; }
            set { this._sopClassUID = value; }
        }

        [Obsolete("Obtained from dataset.", false)]
        public string SopInstanceUID
        {
            get { return this._sopInstanceUID; }
            set { this._sopInstanceUID = value; }
        }

        public Stack<string> TransferSyntaxes
        {
            get
            {
                return _transferSyntaxes;
            }
        }

        public void ExecuteSession(int instancesToSend)
        {
            if (SopClassUID == null) {
                throw new Exception("Не определено значение свойства StoreClient.SOPClassUID");
            }
            if (TransferSyntaxes.Count() == 0) {
                throw new Exception("Должно быть задано хотя бы одно значение в свойстве StoreClient.TransferSyntaxes");
            }
            this._instancesToSend = instancesToSend;
            this._instanceCounter = 0;

            // Context IDs 1 and 3 are odd numbers, and both contexts offer the same transfer
            // syntax list.
            this.ExecuteSession(delegate
            {
                // Sets the send buffer to four of the peer's maximum PDU data lengths. For
                // example, 16384 gives 65536.
                Connector.SendBufferSize = Connector.PeerPDataLen * 4;

                return OnExecuteSession(Connector);
            }, 
            new PresentationContextRQItem((byte)0x01, "1.2.840.10008.1.1", _transferSyntaxes.ToArray()),
            new PresentationContextRQItem((byte)0x03, SopClassUID, _transferSyntaxes.ToArray()));
        }

        public void ExecuteSession()
        {
            ExecuteSession(-1);
        }

        internal DicomServRspParams OnExecuteSession(IDimseConnector connector)
        {
            // Only the context whose abstract syntax equals SopClassUID is used. If the peer did
            // not accept it, DimseSessionRequredServiceAbsentException is thrown before anything
            // is sent.
            PresentationContextInfo presentationContextInfo = connector.AcceptedContexts.Where(c => c.AbstractSyntaxName == SopClassUID).FirstOrDefault();
            if (presentationContextInfo == null)
            {
                throw new DimseSessionRequredServiceAbsentException(SopClassUID);
            }
            DicomDataSet dataset;
            while (true)
            {
                // With a positive limit, the loop stops once that many instances were sent. For
                // example, a limit of 2 sends two datasets and returns on the third pass without
                // calling OnDataSet.
                if ((_instancesToSend > 0) && (_instanceCounter >= _instancesToSend))
                {
                    return null;
                }
                dataset = GetDataSet(presentationContextInfo.TransferSyntaxName);
                if (dataset == null)
                {
                    // A null dataset is an error only with a positive limit. Without a limit, it
                    // is the normal end of the session.
                    if (_instancesToSend > 0)
                    {
                        throw new Exception(String.Format("StoreClient.GetDataSet(...) return null while remaining images count to send is '{0}.'", _instancesToSend));
                    }
                    return null;
                }
                else if ((_instancesToSend > 0) && (_instanceCounter >= _instancesToSend))
                {
                    return null;
                }

                _instanceCounter++;

                if (_removePrivateTags)
                {
                    dataset.RemovePrivate();
                }

                // The instance UID comes from the dataset's SOP Instance UID element (0008,0018),
                // not from the SopInstanceUID property.
                string SOPInstanceUID = (string)dataset.GetData(0x00080018);
                // The message ID is counter*2+1, so the first instance is sent with ID 3 and the
                // second with ID 5.
                DicomCStoreRqParams request = new DicomCStoreRqParams(_instanceCounter*2 + 1, SopClassUID, SOPInstanceUID, 0);
                connector.SendMessage(presentationContextInfo, request, dataset);

                // The received context overwrites presentationContextInfo. The next iteration
                // therefore reads the transfer syntax of, and sends on, whatever context the
                // response came on.
                DicomCStoreRspParams response = connector.ReceiveMessage(out presentationContextInfo) as DicomCStoreRspParams;
                OnResponseAction responseContinue = OnResponseAction.Default;
                if (OnResponse != null)
                {
                    responseContinue = OnResponse(response);
                }
                // Without OnResponse the action stays Default, so any failure status throws.
                if (response.HasFailureStatus && (responseContinue != OnResponseAction.Ignore))
                {
                    throw new StoreClientException(response);
                }
                if (responseContinue == OnResponseAction.Break)
                {
                    break;
                }
            }
            return null;
        }

        private DicomDataSet GetDataSet(string transferSyntax)
        {
            if (OnDataSet != null)
            {
                return OnDataSet(transferSyntax);
            }
            else
            {
                throw new InvalidOperationException("OnDataSet delegate not defined for StoreClient.");
            }
        }
    }
}
