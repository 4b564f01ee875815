/*
 * Serves one accepted TCP connection as a DICOM association on its own worker thread. Main runs
 * ExecuteSession, which reads the first PDU and then either negotiates the association or aborts.
 * On acceptance, DataTransferStep loops over incoming messages and hands each one to a message
 * processor that is created per builder and cached for the session. The loop ends on a release, an
 * abort or a processor refusal. Afterwards the session disposes itself and removes itself from the
 * server's Sessions list, locking on the server object as GetMessageProcessorBuilder does. The
 * connector carries the negotiated PDU lengths and the accepted presentation contexts between
 * these steps.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Linq;
using Welsario.Dicom.Lib;
using Welsario.EntLib.Logging;
using System.Collections.Generic;


namespace Welsario.Dicom.Services
{
  public class DicomServerSession: WorkThread {
    #region Private fields

    //Объект, выполняющий сервер
    private DicomServerEngine _server;
    //NETWORK MACHINE
    private DimseServerConnector _connector;

    /// <summary>
    /// One processor per builder per session: contexts sharing a builder reuse the same instance,
    /// and all cached processors are disposed with the session.
    /// </summary>
    private Dictionary<IDicomMessageProcessorBuilder, IDicomMessageProcessor> _messageProcessorsCache = new Dictionary<IDicomMessageProcessorBuilder, IDicomMessageProcessor>();
    #endregion

    #region Public properties

    //User defined properties of peer AE
    private AssociateRQPdu.DimsePduItem[] _peerUserInfo;

    //Peer AE title
    private string _aeTitle;

    public DimseServerConnector Connector { get { return _connector; } }

    #endregion

    #region Service stuff

    /// <summary>
    /// _startTime and _endTime feed SessionTime; _endTime stays null until Dispose.
    /// </summary>
    private DateTime _startTime;
    private DateTime? _endTime;

    #endregion

    #region Construction

    /// <summary>
    /// Names the thread after the remote IP address and the local endpoint. Both the local and peer
    /// PDU limits start at the server's MaxPDataLen, and association negotiation may later lower
    /// the peer limit.
    /// </summary>
    public DicomServerSession(DicomServerEngine server, TcpClient tcpClient)
      : base(String.Format("Session with '{0}' on '{1}'",
                            ((IPEndPoint) tcpClient.Client.RemoteEndPoint)
                              .Address.ToString(), tcpClient.Client.LocalEndPoint.ToString())) {
      _server = server;
      _connector = new DimseServerConnector(tcpClient);
      _startTime = DateTime.Now;
      _connector.MaxPDataLen = _server.MaxPDataLen;
      _connector.PeerPDataLen = _server.MaxPDataLen;
    }

    /// <summary>
    /// Closes the connector first and stamps the end time. It then disposes each cached processor
    /// that implements IDisposable and ignores their exceptions, so one failing processor neither
    /// stops the rest nor skips base disposal.
    /// </summary>
    public override void Dispose(bool disposing)
    {
        _connector.Dispose();
        _endTime = DateTime.Now;

        foreach (var messageProcessor in _messageProcessorsCache.Values)
        {
            try
            {
                var processorAsDisposable = messageProcessor as IDisposable;
                if (processorAsDisposable != null)
                {
                    processorAsDisposable.Dispose();
                }
            }
            catch (Exception)
            {

            }
        }
        _messageProcessorsCache.Clear();
        base.Dispose(disposing);
    }

    public override string ToString() {
      return String.Format("DicomServerSession with remote '{0}' on local '{1}'",
                            _connector.TcpClient.Client.RemoteEndPoint.ToString(), _connector.TcpClient.Client.LocalEndPoint.ToString());
    }
    #endregion

    #region Service methods
    /// <summary>
    /// Elapsed time up to the end stamp, or up to now while the session is still open.
    /// </summary>
    TimeSpan SessionTime { get { return (_endTime ?? DateTime.Now) - _startTime; } }
    #endregion

    #region WorkThread members

    /// <summary>
    /// The main DICOM session thread.
    /// </summary>
    protected override void Main(object obj) {
      EndPoint remote = _connector.TcpClient.Client.RemoteEndPoint;

      try {
        Log.WriteVerbose(String.Format("New dicom session with remote '{0}' on local '{1}'",
                             remote.ToString(), _connector.TcpClient.Client.LocalEndPoint.ToString()));

        ExecuteSession();
      }
      catch (Exception ex) {
        // Exceptions escaping the session are only logged, so the thread always reaches the
        // cleanup below.
        Log.WriteVerbose(string.Format("Unhandled dicom session exception: {0}", ex.Message));
      }
      finally {
        // Dispose runs before removal from the server list; the server object is the same lock
        // used for processor builder lookup.
        Dispose();
        lock (_server) {
          _server.Sessions.Remove(this);
        }
      }
    }

    private void ExecuteSession() {
      try {

        // Only this first PDU is examined here; anything other than an associate request or an
        // abort leads to an abort with reason UnexpectedPdu.
        DimsePdu pdu = _connector.ReceivePdu();

        if (pdu.GetType() == typeof (AssociateRQPdu)) {
          if (AcceptAssociateRQ((AssociateRQPdu) pdu)) {
            // A zero or negative server MaxPDataLen falls back to MaxPDataLenConst for sizing
            // receive streams.
            DataTransferStep(_server.MaxPDataLen > 0 ? _server.MaxPDataLen : _server.MaxPDataLenConst);
          }
          else {
            // Reached whenever AcceptAssociateRQ returns false, including after it has already
            // sent a rejection PDU.
            _connector.AbortSession(AbortPdu.AbortReason.NotSpecified);
          }
        }
        else if (pdu.GetType() == typeof (AbortPdu)) {
          CloseSessionStep();
        }
        else {
          _connector.AbortSession(AbortPdu.AbortReason.UnexpectedPdu);
        }
      }
      catch (IOException dex) {
        // I/O errors skip sending an abort, while any other error below tries to send one with
        // reason NotSpecified.
        Log.WriteDebug(dex, new Guid("0C7BFB76-6981-4F63-8E9D-282FA3E21E80"));
        CloseSessionStep();
      }
      catch (Exception ex) {
        Log.WriteDebug(ex, new Guid("0C7BFB76-6981-4F63-8E9D-282FA3E21E80"));
        _connector.AbortSession(AbortPdu.AbortReason.NotSpecified);
      }
    }
    #endregion

    #region Session steps
    [Obsolete("Use DicomSessionBase")]
    private void CloseSessionStep() {
    }

    /// <summary>
    /// Checks the request in order: the called AE title when enabled, the application context, the
    /// protocol version, the presence of contexts, and then context acceptance. The first failure
    /// returns false. On success it merges the peer's maximum PDU length and sends the associate
    /// accept with the server's own user information.
    /// </summary>
    private bool AcceptAssociateRQ(AssociateRQPdu assoc) {
      _aeTitle = assoc.CallingAETitle;

      if (_server.CheckCalledAETitle)
      {
          string servAe = null;
          // Case-insensitive prefix test, so a server title 'PACS' accepts a called title of
          // 'PACS' or 'PACS2'. Alternate titles are tried in order only when the primary one does
          // not match.
          if (assoc.CalledAETitle.StartsWith(_server.AETitle, StringComparison.OrdinalIgnoreCase))
          {
              servAe = _server.AETitle;
          }
          if (servAe == null)
          {
              servAe =
                  _server.AlternateAETitles.Where(
                      aet => assoc.CalledAETitle.StartsWith(aet, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
              if (servAe != null)
              {
                  Log.WriteVerbose(String.Format("Сервер вызывается с альтернативным AET '{0}'", servAe));
              }
          }
          if (servAe == null)
          {
              AssociateRJPdu answer = new AssociateRJPdu(AssociateRJPdu.RejectionReason.CalledAETitleNotRecognized);
              _connector.SendPdu(answer);
              Log.WriteVerbose(answer.ToString(), new Guid("b0d2619b-a523-4fed-8e73-31bffaa170e7"));
              return false;
          }
      }

      // This is the only application context name accepted; any other is rejected with
      // ApplicationContextNameNotSupported.
      if (assoc.ApplicationContextName != "1.2.840.10008.3.1.1.1") {
        AssociateRJPdu answer = new AssociateRJPdu(AssociateRJPdu.RejectionReason.ApplicationContextNameNotSupported);
        _connector.SendPdu(answer);
        Log.WriteVerbose(answer.ToString(), new Guid("61540454-ac8c-448a-bd34-0e6a6bc03b8a"));
        return false;
      }

      if (assoc.ProtocolVersion != 1) {
        AssociateRJPdu answer =
          new AssociateRJPdu(AssociateRJPdu.RejectionReason.ProtocolVersionNotSupported);
        _connector.SendPdu(answer);
        Log.WriteVerbose(answer.ToString(), new Guid("6abfa0c3-906e-4164-96ff-31880c3d67ea"));
        return false;
      }

      // No rejection PDU is sent here; the false result makes the caller send an abort.
      if (assoc.PresentationContexts.Length == 0) {
        return false;
      }

      // Null means no context could be accepted, which the caller also answers with an abort.
      List<AssociateRQPdu.PresentationContextACItem> answerItems = AcceptPresentationContexts(assoc.PresentationContexts);
      if (answerItems == null) {
        return false;
      }

      _peerUserInfo = assoc.UserInfo;
      //Check User Info Items
      foreach (AssociateRQPdu.DimsePduItem item in _peerUserInfo) {
        if (item is AssociateRQPdu.UserInfoMaxLenSubItem) {
          int maxLen = (item as AssociateRQPdu.UserInfoMaxLenSubItem).MaxLen;
          //Maximal Length == 0 means unlimited size of P-Data-TF PDV
          if (maxLen <= 0) {
            break;
          }
          //Choose least of two maximal lengths
          _connector.PeerPDataLen = Math.Min(_connector.PeerPDataLen, maxLen);
          break;
        }
      }

      AssociateRQPdu.DimsePduItem[] serverUserInfo = new AssociateRQPdu.DimsePduItem[] {
                                                             new AssociateRQPdu.UserInfoMaxLenSubItem(
                                                               _server.MaxPDataLen),
                                                             new AssociateRQPdu.UserInfoImplUIDSubItem(
                                                               "1.2.643.18619941.3"),
                                                             new AssociateRQPdu.UserInfoImplNameSubItem(
                                                               "ALDADICOM 03.01")
                                                           };

      AssociateACPdu answerPdu= new AssociateACPdu(assoc, answerItems.ToArray(), serverUserInfo);
      _connector.SendPdu(answerPdu);

      // An empty or blank calling AE title is replaced by the remote IP address, which becomes the
      // name passed to processor builders.
      if (_aeTitle.Trim().Length == 0) {
        _aeTitle = ((IPEndPoint) _connector.RemoteEndPoint).Address.ToString();
      }
      return true;
    }

    /// <summary>
    /// Looks up the builder under the server lock. Any lookup exception is logged and turned into
    /// null, which rejects the context as an unsupported abstract syntax.
    /// </summary>
    private IDicomMessageProcessorBuilder GetMessageProcessorBuilder(string abstractSyntaxName)
    {
        try
        {
            lock (_server)
            {
                return _server.GetMessageProcessorBuilder(abstractSyntaxName);
            }
        }
        catch (Exception ex)
        {
            Log.WriteVerbose(ex);
        }
        return null;
    }

    /// <summary>
    /// Answers every requested context with either acceptance or a reason, and stores the accepted
    /// ones with their builders on the connector even when none succeed. allSuccess becomes true as
    /// soon as one context is accepted, so the answer list is returned if at least one was accepted
    /// and null otherwise.
    /// </summary>
    private List<AssociateRQPdu.PresentationContextACItem> AcceptPresentationContexts(AssociateRQPdu.DimsePduItem[] contexts) {

      bool allSuccess = false;
      List<AssociateRQPdu.PresentationContextACItem> answerItems = new List<AssociateRQPdu.PresentationContextACItem>();
      List<PresentationContextInfo> acceptedContexts = new List<PresentationContextInfo>();

      foreach (AssociateRQPdu.PresentationContextRQItem item in contexts) {

        //Search Service
        IDicomMessageProcessorBuilder proccBuilder = GetMessageProcessorBuilder(item.AbstractSyntaxName);
        if (proccBuilder == null) {
          answerItems.Add(new AssociateRQPdu.PresentationContextACItem(item.ID,
            AssociateRQPdu.PresentationContextACItem.ContextResultStatus.AbstractSyntaxNotSupportedByProvider, null));
          continue;
        }

        //Choose syntax
        string syntax = SelectTransferSyntax(item.TransferSyntaxNames);
        if (syntax == null) {
          answerItems.Add(new AssociateRQPdu.PresentationContextACItem(item.ID,
            AssociateRQPdu.PresentationContextACItem.ContextResultStatus.TransferSyntaxesNotSupportedByProvider, null));
          continue;
        }

        //else
        AssociateRQPdu.PresentationContextACItem answer =
          new AssociateRQPdu.PresentationContextACItem(item.ID, AssociateRQPdu.PresentationContextACItem.ContextResultStatus.Acceptance, syntax);
        answerItems.Add(answer);

        acceptedContexts.Add(new PresentationContextInfo(item.ID, item.AbstractSyntaxName, answer.TransferSyntaxName, proccBuilder));

        allSuccess = true;
      }

      _connector.AcceptedContexts = new PresentationContextInfoCollection(acceptedContexts);

      if (!allSuccess) {
        return null;
      }
      return answerItems;
    }

    /// <summary>
    /// Among the requested syntaxes, picks the one placed latest in TransferSyntax.SupportedList.
    /// Unsupported names give index -1 and are skipped, and a duplicate later in the request wins a
    /// tie. Example: with SupportedList [A, B, C] and a request of [C, A], C at position 2 beats A
    /// at 0, so C is returned; null means none is supported.
    /// </summary>
    private string SelectTransferSyntax(List<string> requestedSyntaxes) {
      //"We should choose syntax with the highest syntax priority"

      int quality = 0, index = -1;
      List<string> syntaxes = new List<string>(DicomLib.TransferSyntax.SupportedList);

      for (int i = 0; i < requestedSyntaxes.Count; ++i) {
        int ind = syntaxes.FindIndex(delegate(string key) { return key == requestedSyntaxes[i]; });
        if (ind >= quality) {
          quality = ind;
          index = i;
        }
      }

      if (index >= 0) {
        return requestedSyntaxes[index];
      }
      else {
        return null;
      }
    }

    #region DATA-TRANSFER STEP
    /// <summary>
    /// Runs the message loop and then answers how it ended. A release request gets a release
    /// response and a wait for the peer to close, and an abort needs no reply. Anything else,
    /// including null when a processor refused a message, triggers an UnexpectedPdu abort.
    /// </summary>
    private void DataTransferStep(int maxPDataLen) {
      try {
        DimsePdu response = DataTransfer(maxPDataLen);

        if (response is ReleaseRQPdu) {
          ReleaseRPPdu release = new ReleaseRPPdu();
          _connector.SendPdu(release);
          _connector.WaitClossingSession();
        }
        else if (!(response is AbortPdu)) {
          _connector.AbortSession(AbortPdu.AbortReason.UnexpectedPdu);
        }
      }
      catch (IOException ex) {
        // I/O failures are logged without an abort. Other failures, such as a processor that
        // cannot be created, send an abort with reason NotSpecified.
        Log.WriteVerbose(ex);
      }
      catch (Exception ex) {
        Log.WriteVerbose(ex);
        _connector.AbortSession(AbortPdu.AbortReason.NotSpecified);
      }
    }

    /// <summary>
    /// Tells each cached processor that the session is ending; a failure in one is logged as
    /// critical and does not stop the others.
    /// </summary>
    private void OnLeaveSession()
    {
        foreach (var messageProcessor in _messageProcessorsCache.Values)
        {
            try
            {
                messageProcessor.OnLeaveSession(_connector);
            }
            catch (Exception ex)
            {
                Log.WriteCritical(ex);
            }
        }
    }

    /// <summary>
    /// Creates the processor on first use of a builder, passing the calling AE title. A null from
    /// the builder is not cached and raises an exception. ConfigureSession runs on every call, not
    /// only at creation.
    /// </summary>
    private IDicomMessageProcessor GetMessageProcessor(PresentationContextInfo context)
    {
        IDicomMessageProcessor processor = null;
        if (!_messageProcessorsCache.TryGetValue(context.ProcessorBuilder, out processor))
        {
            processor = context.ProcessorBuilder.CreateInstance(_aeTitle);
            if (processor != null)
            {
                _messageProcessorsCache.Add(context.ProcessorBuilder, processor);
            }
        }
        if (processor == null)
        {
            throw new Exception(String.Format("Can't create message processor for accepted context '{0}'.", context));
        }
        context.ProcessorBuilder.ConfigureSession(this);
        return processor;
    }

    /// <summary>
    /// Receives messages until a non-data PDU arrives or a processor returns false. Receive streams
    /// come from a bag keyed by the remote IP address and go back to it after each message, whether
    /// handling succeeds or throws. The result is the non-data PDU, either received directly or
    /// carried by DimseSessionDataPduExpectedException, or null when a processor stopped the loop.
    /// OnLeaveSession runs on every exit path.
    /// </summary>
    private DimsePdu DataTransfer(int maxPDataLen) {

        MemoryStreamBag streamBag;
        Stream stream;
        PresentationContextInfo presentationContext;
        DicomServParams msgParams = null;
        DimsePdu result;

        try
        {
            streamBag = MemoryStreamBag.GetBag(((IPEndPoint)_connector.TcpClient.Client.RemoteEndPoint).Address.ToString());
            while(true)
            {
                stream = null;
                try 
                {
                    stream = streamBag.DequeueStream(maxPDataLen);
                    DicomSessionBase.TryReceiveMessageResultEnum receiveResult = _connector.TryReceiveMessage(out result, out msgParams, out presentationContext, stream, -1, true, false);
                    if (receiveResult == DicomSessionBase.TryReceiveMessageResultEnum.NonDataPdu)
                    {
                        break;
                    }
                    // Rewound so the processor reads the received message from its start.
                    stream.Seek(0, SeekOrigin.Begin);
                    IDicomMessageProcessor processor = GetMessageProcessor(presentationContext);
                    if (!processor.ProcessMessage(_connector, presentationContext, msgParams, stream))
                    {
                        result = null;
                        break;
                    }
                }
                finally
                {
                    streamBag.EnqueueStream(stream);
                }
            }
        }
        catch (DimseSessionDataPduExpectedException dEx)
        {
            result = dEx.PDU;
        }
        catch(DimseSessionException)
        {
            throw;
        }
        finally
        {
            OnLeaveSession();
        }
        return result;
      }
    #endregion
    #endregion
  }
}
