/*
 * Runs one DICOM upper-layer association over a TCP connection. It opens or wraps the socket,
 * frames DIMSE commands and data sets into P-DATA PDUs and reads them back, and handles abort and
 * release at the end. The TcpClient and the proxy stream built on it are shared by all methods, so
 * a session must be built from a client or connected with Connect before any send or receive, and
 * must not be used after Close. Sending encodes the command in the default syntax, then any data
 * set in the context's transfer syntax. Receiving reads command fragments up to the last one,
 * decodes the command and, if it announces a data set, reads that as well.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Net.Sockets;
using Welsario.Dicom.Lib;
using Welsario.EntLib.Logging;
using System.IO;
using System.Threading;

namespace Welsario.Dicom.Services
{
    /// <summary>
    /// Holds the socket, the PDU stream, the negotiated contexts and the PDU length limits for a
    /// single association.
    /// </summary>
    public class DicomSessionBase: IDimseConnector2, IDimseConnector, IDisposable
    {
        /// <summary>
        /// Fallback for MaxPDataLen and PeerPDataLen whenever either is set to 0.
        /// </summary>
        public static readonly int DefaultPDATALen = 256 * 1024;
		public static readonly int DefaultTcpBuffersSize = 64 * 1024;
		/// <summary>
		/// Upper bound that the SendBufferSize and ReceiveBufferSize setters clamp to.
		/// </summary>
		public static readonly int MaxTcpBuffersSize= 512 * 1024;

        private TcpClient _tcpClient;
        private CancellationToken? _ct;

        public PresentationContextInfoCollection AcceptedContexts { get; internal set; }

        public IEnumerable<AssociateRQPdu.DimsePduItem> UserItems { get; internal set; }

        /// <summary>
        /// Leaves the session without a socket; callers must use Connect or a TcpClient constructor
        /// before any stream operation.
        /// </summary>
        internal DicomSessionBase()
        {
            CharacterSet = DicomLib.CharacterSets.Default;
            AcceptedContexts = new PresentationContextInfoCollection();
            UserItems = new AssociateRQPdu.DimsePduItem[] { };
        }

        /// <summary>
        /// Wraps an already connected client, such as one taken from a listener, and builds the PDU
        /// stream from its network stream.
        /// </summary>
        internal DicomSessionBase(TcpClient tcpClient)
            : this()
        {
            _tcpClient = tcpClient;
            // Turns off Nagle's algorithm so small PDUs such as release and abort go out without
            // waiting to be batched.
            _tcpClient.NoDelay = true;
            _stream = DimsePdu.ProxyStream.ToProxyStream(_tcpClient.GetStream());
        }

        internal DicomSessionBase(TcpClient tcpClient, CancellationToken ct)
            : this(tcpClient)
        {
            _ct = ct;
        }

        public TcpClient TcpClient
        {
            get
            {
                return _tcpClient;
            }
        }

        private DimsePdu.ProxyStream _stream;
        public DimsePdu.ProxyStream Stream
        {
            get
            {
                return _stream;
            }
        }

        /// <summary>
        /// Replaces any existing client. Buffer sizes are set before connecting, and the PDU stream
        /// is built only after the socket is connected.
        /// </summary>
        internal void Connect(IPEndPoint endPoint)
        {
            _tcpClient = new TcpClient();
            _tcpClient.NoDelay = true;
            _tcpClient.SendBufferSize = DefaultTcpBuffersSize;
            _tcpClient.ReceiveBufferSize = DefaultTcpBuffersSize;
           _tcpClient.Connect(endPoint);
           _stream = DimsePdu.ProxyStream.ToProxyStream(_tcpClient.GetStream());
        }

        public int SendBufferSize
        {
            get
            {
                return _tcpClient.SendBufferSize;
            }
            set
            {
                // Requests above the cap are clamped: a 1 MiB request becomes 512 KiB, while
                // smaller values pass through unchanged.
                _tcpClient.SendBufferSize = Math.Min(value, MaxTcpBuffersSize);
            }
        }

        public int ReceiveBufferSize
        {
            get
            {
                return _tcpClient.ReceiveBufferSize;
            }
            set
            {
                _tcpClient.ReceiveBufferSize = Math.Min(value, MaxTcpBuffersSize);
            }
        }

        private int _maxPDataLen = DefaultPDATALen;

        /// <summary>
        /// Maximum length of PDU which can be RECEIVED.
        /// 0 - default
        /// </summary>
        public int MaxPDataLen
        {
            // Passed to DataPdu.ReadDataPdus as the limit for incoming PDUs.
            get { return _maxPDataLen; }

            set
            {
                if (value < 0)
                    throw new ArgumentException("Negative value for MaxPDataLen");
                // Odd values round down, e.g. 16385 becomes 16384; 1 rounds to 0 and so falls back
                // to the 256 KiB default.
                value = (value / 2) * 2;  //  round down to even value
                if (value == 0)
                    _maxPDataLen = DefaultPDATALen;
                else
                    _maxPDataLen = value;
            }
        }

        private int _peerPDataLen = DefaultPDATALen;
        /// <summary>
        /// pdv item length which can be SENT
        /// 0 - default
        /// </summary>
        public int PeerPDataLen
        {

            // Used as the fragment size when command and data bytes are split into outgoing P-DATA
            // PDUs.
            get        { return _peerPDataLen; }

            set
            {
                if (value < 0)
                    throw new ArgumentException("Negative value for PeerPDataLen");
                // Same rounding as MaxPDataLen: 65537 becomes 65536, and 0 or 1 selects
                // DefaultPDATALen.
                value = (value / 2) * 2;  //  round down to even value
                if (value == 0)
                    _peerPDataLen = DefaultPDATALen;
                else
                    _peerPDataLen = value;
            }
        }

        public DicomLib.CharacterSets CharacterSet { get; set; }

        public bool DataAvailable
        {
            get
            {
                return _stream.DataAvailable();
            }
        }

        /// <summary>
        /// Flushes after each PDU, so association-level PDUs reach the peer at once instead of
        /// staying in the buffer.
        /// </summary>
        public void SendPdu(DimsePdu pdu)
        {
            Log.WriteTransfer(pdu);
            pdu.Write(_stream);
            _stream.Flush();
        }

        public DimsePdu ReceivePdu()
        {
            var pdu = DimsePdu.ReadPdu(_stream);
            Log.WriteTransfer(pdu);
            return pdu;
        }

        /// <summary>
        /// The control-flow timeout bounds each wait in WaitClossingSession; the P-DATA timeout is
        /// used by ReceiveMessage and replaces any negative msWait.
        /// </summary>
        private int _msControlFlowTimeOut = 30 * 1000;
        private int _msPDataTransferTimeOut = 120 * 1000;
        
        /// <summary>
        /// Validates the command, turns it into a data set, encodes it in the default syntax with a
        /// command group length in front, and sends the bytes as command PDVs on the given context.
        /// It throws if no context is given or if the command cannot produce its elements.
        /// </summary>
        private bool SendCommandMessage(DicomServParams command, PresentationContextInfo context)
        {
            if (context == null)
                throw new InvalidOperationException("Current presentation context not selected. See Context property.");

            Log.WriteTransfer(context);
            Log.WriteTransfer(command);

            command.Validate();

            DicomDataSet cmdDs = new DicomDataSet();
            if (!command.GetDicomElements(cmdDs))
            {
                throw new Exception(
                    String.Format("Fail request elements from {0}", command.ToString()));
            }

            Log.Write(string.Format("DicomSessionBase.SendCommandMessage: \r\n{0}", cmdDs.ToString(6, "\r\n\t\t")), new Guid("85832b80-d74f-421e-98db-7e23fdc7ba4f"), "Debug", System.Diagnostics.TraceEventType.Transfer);

            using (var commandStream = new MemoryStream())
            {
                using (DicomWriter writer = new DicomWriter(commandStream, DicomLib.DefaultSyntax))
                {
                    long cmdGroupLenPos = 0;
                    // A placeholder value is written first, because the group length can only be
                    // known after the rest of the command is encoded.
                    writer.Write(new DicomElement(
                        DicomLib.TagGroupLength, DicomLib.VR.UL, UInt32.MaxValue));
                    cmdGroupLenPos = commandStream.Position;

                    writer.Write(cmdDs);

                    // Length of all bytes after the group length element: if the placeholder ends
                    // at offset p and the command ends at p+100, the value is 100.
                    cmdGroupLenPos = commandStream.Position - cmdGroupLenPos;
                    commandStream.Seek(0, SeekOrigin.Begin);

                    // Rewriting at offset 0 overwrites the placeholder in place, because a UL
                    // element has the same encoded size whatever its value.
                    writer.Write(new DicomElement(
                        DicomLib.TagGroupLength, DicomLib.VR.UL, (uint)cmdGroupLenPos));
                }

                commandStream.Seek(0, SeekOrigin.Begin);
                // The true argument marks these PDVs as command fragments; the whole buffer is
                // sent in pieces of at most PeerPDataLen bytes.
                DataPdu.WriteDataPdus(_stream, context.ID, true, commandStream, (int) commandStream.Length,
                                      _peerPDataLen);
            }
            return true;
        }

        public bool SendMessage(PresentationContextInfo context, DicomServParams command)
        {
            // This overload carries no data set, so a command that announces one is rejected
            // before anything is written.
            if (command.HasDataSet)
                throw new InvalidDataException(
                    "Data set not supplied for message [command.HasDataSet == true].");

            var ret = SendCommandMessage(command, context);

            if (ret)
                _stream.Flush();

            return ret;
        }

        /// <summary>
        /// Sends the command, then dataLen bytes copied raw from dataStream as data PDVs; the bytes
        /// must already be encoded in the context's transfer syntax.
        /// </summary>
        public bool SendMessage(PresentationContextInfo context, DicomServParams command, System.IO.Stream dataStream, int dataLen)
        {
            if (command.HasDataSet && dataStream == null)
                throw new InvalidDataException(
                    "Data set not supplied for message [command.HasDataSet == true].");

            SendCommandMessage(command, context);

            // With a null stream or a length of 0 only the command is sent.
            if (dataStream != null && dataLen > 0)
            {
                DataPdu.WriteDataPdus(_stream, context.ID, false, dataStream, dataLen, _peerPDataLen);
            }

            _stream.Flush();
            return true;
        }

        /// <summary>
        /// Buffers the whole data set in memory, then parses it with the receiving context's
        /// transfer syntax and the given reader options.
        /// </summary>
        public DicomServParams ReceiveMessage(out PresentationContextInfo context, out DicomDataSet dataset, DicomReader.ReadOptionsEnum readerOptions)
        {
            using (MemoryStream dataStream = new MemoryStream())
            {
                DicomServParams res = ReceiveMessage(out context, dataStream);
                dataset = context.ReadDataSet(dataStream, readerOptions);
                return res;
            }
        }

        public DicomServParams ReceiveMessage(out PresentationContextInfo context)
        {
            DicomDataSet dataset;
            return ReceiveMessage(out context, out dataset);
        }

        public DicomServParams ReceiveMessage(out PresentationContextInfo context, out DicomDataSet dataset)
        {
            return ReceiveMessage(out context, out dataset, DicomReader.ReadOptionsEnum.None);
        }

        /// <summary>
        /// Turns a timeout of _msPDataTransferTimeOut into an exception; a non-data PDU already
        /// throws inside TryReceiveMessage.
        /// </summary>
        public DicomServParams ReceiveMessage(out PresentationContextInfo context, Stream dataStream)
        {
            DicomServParams res = TryReceiveMessage(out context, dataStream, _msPDataTransferTimeOut);
            if (res == null)
                throw new Exception(
                    String.Format("ReceiveMessage() time out {0} milliseconds.",
                                  _msPDataTransferTimeOut));
            return res;
        }

        /// <summary>
        /// Returns null on timeout and leaves dataset null; otherwise parses the buffered data set
        /// with the context's syntax.
        /// </summary>
        public DicomServParams TryReceiveMessage(out PresentationContextInfo context, out DicomDataSet dataset, int msWait)
        {
            dataset = null;

            using (MemoryStream dataStream = new MemoryStream())
            {
                DicomServParams res = TryReceiveMessage(out context, dataStream, msWait);
                if (res == null)
                    return null;
                dataset = context.ReadDataSet(dataStream, DicomReader.ReadOptionsEnum.None);
                return res;
            }
        }

        public enum TryReceiveMessageResultEnum
        {
            Success = 0,
            TimeOut = 1,
            NonDataPdu = 2
        }

        [Flags]
        public enum TryReceiveMessageBehaviourFlags
        {
            ThrowOnTimeOut = 0,
            ThrowOnNonDataPdu = 0x01
        }
       
        /// <summary>
        /// Calls the full overload with throwOnTimeOut false and throwOnNonDataPdu true, so a
        /// timeout gives null while an abort or release PDU throws
        /// DimseSessionDataPduExpectedException.
        /// </summary>
        public DicomServParams TryReceiveMessage(out PresentationContextInfo context, Stream dataStream, int msWait)
        {
            DicomServParams result = null;
            DimsePdu pdu;
            if (TryReceiveMessage(out pdu, out result, out context, dataStream, msWait, false, true) == DicomSessionBase.TryReceiveMessageResultEnum.Success)
                return result;
            return null;
        }

        /// <summary>
        /// Reads P-DATA PDUs until a command ends. If the command announces a data set, a second
        /// read fills dataStream and its result is returned. If a read ends on a fragment that is
        /// neither command type, the loop starts again with a fresh command buffer. A negative
        /// msWait selects the P-DATA transfer timeout.
        /// </summary>
        public TryReceiveMessageResultEnum TryReceiveMessage(out DimsePdu pdu, out DicomServParams message, out PresentationContextInfo context, Stream dataStream, int msWait, bool throwOnTimeOut, bool throwOnNonDataPdu)
        {
            message = null;
            context = null;

            if (msWait < 0)
            {
                msWait = _msPDataTransferTimeOut;
            }

            pdu = null;
            while (true)
            {
                using (var commandStream = new MemoryStream())
                {
                    TryReceiveMessageResultEnum pduReadResult = ReadDataPdus(out pdu, commandStream, dataStream, msWait, throwOnTimeOut, throwOnNonDataPdu);
                    if (pduReadResult == TryReceiveMessageResultEnum.TimeOut)
                    {
                        // Logs only when a positive wait ran out, so a zero-wait poll with nothing
                        // to read stays silent.
                        if (msWait > 0)
                        {
                            Log.WriteVerbose(
                                string.Format("TryReceiveMessage return with time out while waiting '{0}' milliseconds.", msWait));
                        }

                        return pduReadResult;
                    }
                    else if (pduReadResult == TryReceiveMessageResultEnum.NonDataPdu)
                    {
                        return pduReadResult;
                    }

                    // The cast holds because ReadDataPdus returns NonDataPdu for any other PDU
                    // type.
                    var dataPdu = (DataPdu) pdu;
					// ReadDataPdus returns only after a last fragment, so this branch is not
					// reached; a last command fragment is handled below, where the data set it
					// announces is read as well.
					if (dataPdu.LastItemType == DataPdu.PdvItemType.CommandFraction)
					{
						commandStream.Seek(0, SeekOrigin.Begin);
						message = ReadCommandMessage(commandStream);

						context = AcceptedContexts[dataPdu.PresentationContextID];
						Log.WriteTransfer(context);
                        Log.WriteTransfer(message);

						return TryReceiveMessageResultEnum.Success;
					}

					if (dataPdu.LastItemType == DataPdu.PdvItemType.CommandLast)
					{
						commandStream.Seek(0, SeekOrigin.Begin);
						message = ReadCommandMessage(commandStream);

						// The PDU's presentation context ID picks the accepted context, which
						// later decides the transfer syntax used to parse the data set.
						context = AcceptedContexts[dataPdu.PresentationContextID];
						Log.WriteTransfer(context);
                        Log.WriteTransfer(message);

						if (!message.HasDataSet)
							return TryReceiveMessageResultEnum.Success;

						// The out pdu becomes the last data PDU, and dataStream is left rewound
						// for the caller.
						return ReadDataPdus(out pdu, commandStream, dataStream, msWait, throwOnTimeOut, throwOnNonDataPdu);
					}
                }
            }
        }

        /// <summary>
        /// DataPdu.ReadDataPdus returns null when msWait passes with no PDU. The two flags choose
        /// between returning a status and throwing. On success dataStream is rewound to 0 so
        /// callers can parse it, which requires a seekable stream.
        /// </summary>
        private TryReceiveMessageResultEnum ReadDataPdus(out DimsePdu pdu, MemoryStream commandStream, Stream dataStream, int msWait, bool throwOnTimeOut, bool throwOnNonDataPdu)
        {
            pdu = DataPdu.ReadDataPdus(_stream, commandStream, dataStream, _maxPDataLen, msWait);
            if (pdu == null)
            {
                if (!throwOnTimeOut)
                    return TryReceiveMessageResultEnum.TimeOut;
                throw new Exception(
                    String.Format("Time out while waiting '{0}' milliseconds for data transfer.", msWait));
            }
            Log.WriteTransfer(pdu.ToString(), new Guid("7ca9c017-0364-4569-8847-891dc40c7d23"));
            
            if (!(pdu is DataPdu))
            {
                if (!throwOnNonDataPdu)
                    return TryReceiveMessageResultEnum.NonDataPdu;
                throw new DimseSessionDataPduExpectedException(pdu);
            }
            dataStream.Seek(0, SeekOrigin.Begin);

            return TryReceiveMessageResultEnum.Success;
        }

        private DicomDataSet ReadDataMessage(PresentationContextInfo context, Stream dataStream)
        {
            using (DicomReader reader = new DicomReader(dataStream, context.TransferSyntaxName))
            {
                return reader.ReadDataSet();
            }
        }

        private DicomServParams ReadCommandMessage(MemoryStream commandStream)
        {
            // Commands are always decoded in the default syntax, whatever transfer syntax the
            // context negotiated.
            using (DicomReader reader = new DicomReader(commandStream, DicomLib.DefaultSyntax))
            {
                DicomDataSet dsCmd = reader.ReadDataSet();
				Log.Write(string.Format("DicomSessionBase.ReadCommandMessage: \r\n{0}", dsCmd.ToString(6, "\r\n\t\t")), new Guid("940c5f45-9463-4528-8cf1-0dad51e514ed"), "Debug", System.Diagnostics.TraceEventType.Transfer);
                return DicomServParams.FromDataSet(dsCmd);
            }
        }

        /// <summary>
        /// Encodes the data set straight into a DataPduWriterStream, which splits it into data PDVs
        /// of at most PeerPDataLen bytes, using the session's CharacterSet for text values.
        /// </summary>
        public bool SendMessage(PresentationContextInfo context, DicomServParams command, DicomDataSet dataSet)
        {
            if (command.HasDataSet && dataSet == null)
                throw new InvalidDataException(
                    "Data set not supplied for message [command.HasDataSet == true].");

            SendCommandMessage(command, context);

            // This if statement governs the whole using block, so a null data set sends only the
            // command.
            if (dataSet != null)
            using (DataPdu.DataPduWriterStream dataStream =
                          new DataPdu.DataPduWriterStream(_stream, context.ID, false, _peerPDataLen))
            {
                using (DicomWriter writer = new DicomWriter(dataStream, context.TransferSyntaxName))
                {
                    writer.EncodingContext.CharacterSet = CharacterSet;
                	Log.Write(string.Format("DicomSessionBase.SendMessage (data: {1}): \r\n{0}", dataSet.ToString(6, "\r\n\t\t"), writer.EncodingContext.CharacterSet), new Guid("284d335c-906c-4ad4-b5b0-86d7bc6828d6"), "Debug", System.Diagnostics.TraceEventType.Transfer);
                    writer.Write(dataSet);
                }
            }
            _stream.Flush();
            return true;
        }

        //this reason will be sent on abort
        public void AbortSession(AbortPdu.AbortReason reason)
        {
            // Sends a provider abort and waits for the peer to close; if the peer answers with a
            // new association request or data that cannot be parsed, the abort is sent again.
            do
            {
                AbortPdu abortPdu = new
                    AbortPdu(AbortPdu.AbortSource.Provider, reason);
                abortPdu.Write(_stream);
                _stream.Flush();
            }
            while (!WaitClossingSession());
        }

        /// <summary>
        /// Waits for pdus to closing connection
        /// ignores non-abort and non-release Pdus
        /// </summary>
        /// <returns>true if closing connection needed</returns>
        [System.Diagnostics.DebuggerNonUserCode]
        public bool WaitClossingSession() 
        {
            // Returns true when the read times out, when an abort arrives or when any exception
            // other than DimsePdu.InvalidDataException ends the read. It returns false on an
            // AssociateRQPdu or that InvalidDataException. Every other PDU is read and dropped.
            try
            {
                while (true)
                {
                    //timeout is necessary because sender may lack handle ReleaseRQPdu and wait valid pdu
                    var pdu = DimsePdu.ReadPdu(_stream, _msControlFlowTimeOut);
                    if (pdu == null)
                        break; //timeout
                    if (pdu.GetType() == typeof (AbortPdu))
                        break; //accept
                    if (pdu.GetType() == typeof (AssociateRQPdu))
                        return false;
                }
            }
            catch (DimsePdu.InvalidDataException)
            {
                return false;
            }
            catch
            {
            }

            return true;
        }

        //closes connection immediately
        public void CloseConnection()
        {
            // Drops the socket without sending release or abort PDUs.
            Close();
        }

        /// <summary>
        /// Fields are set to null after closing, so a second call, such as Dispose after
        /// CloseConnection, does nothing.
        /// </summary>
        private void Close()
        {
            if (_stream != null)
            {
                _stream.Close();
                _stream = null;
            }

            if (_tcpClient != null)
            {
                _tcpClient.Close();
                _tcpClient = null;
            }
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>
        /// Always ends in an exception. An abort is reported at once. A release request is
        /// answered, the peer is given time to close, and then
        /// DimseSessionReleasedByServerException is thrown. Any other PDU causes an abort before
        /// the unexpected-PDU exception is thrown.
        /// </summary>
        protected void ProcessNonDataPduFromServerInTransferStage(DimsePdu pdu)
        {
            if (pdu is AbortPdu)
                throw new DimseSessionAbortedByServerException((AbortPdu) pdu);

            if (pdu is ReleaseRQPdu)
            {
                ReleaseRPPdu relPdu = new ReleaseRPPdu();
                SendPdu(relPdu);

                // waiting for peer closing. peer can send some data waiting for release rsp  ( example - conquest dicom server TCM plugin )
                // http://dicom.offis.de/pipermail/forum/2010-March/028197.html
                do
                {
                } while (!WaitClossingSession());

                throw new DimseSessionReleasedByServerException((ReleaseRQPdu) pdu);
            }
            AbortSession(AbortPdu.AbortReason.NotSpecified);
            throw new DimseSessionUnexpectedPduException(pdu);
         }

        protected void CloseSession()
        {
            // Set once the peer sends its own release request while ours is pending; after that,
            // further data PDUs are no longer skipped.
            bool isReleaseRQPduReceived = false;
            try
            {
                ReleaseRQPdu relPdu = new ReleaseRQPdu();
                SendPdu(relPdu);

                //There might be incoming data in transit
                while (true)
                {
                    // Data PDUs in transit are drained until the peer answers. A release request
                    // from the peer is answered with a release response. Any other PDU, or a data
                    // PDU after the peer's release request, leaves the loop and leads to an abort.
                    DimsePdu receivePdu = ReceivePdu();
                    if (receivePdu is ReleaseRPPdu)
                        return;
                    if (receivePdu is AbortPdu)
                        return;
                    if (receivePdu is DataPdu && !isReleaseRQPduReceived)
                        continue;
                    if (receivePdu is ReleaseRQPdu)
                    {
                        ReleaseRPPdu relrpPdu = new ReleaseRPPdu();
                        isReleaseRQPduReceived = true;
                        SendPdu(relrpPdu);
                        continue;
                    }
                    break; //unexpected pdu
                }
                AbortSession(AbortPdu.AbortReason.NotSpecified);

            }
            catch (Exception e)
            {
                // Every failure during release, including the abort itself, is logged and
                // swallowed, so CloseSession never throws.
                Log.WriteVerbose(e);
            }
        }

        #region IDimseConnector2 Members

        public EndPoint LocalEndPoint
        {
            get
            {
                return _tcpClient.Client.LocalEndPoint;
            }
        }

        public EndPoint RemoteEndPoint
        {
            get
            {
                return _tcpClient.Client.RemoteEndPoint;
            }
        }

        #endregion
    }

    /// <summary>
    /// Session variant built around a client accepted by a listener; it adds nothing to the base.
    /// </summary>
    public class DimseServerConnector : DicomSessionBase
    {
        public DimseServerConnector(TcpClient tcpClient)
            : base(tcpClient)
        {
        }
    }
}
