/*
 * Sends a storage commitment report to a peer as the requesting side of an association.
 * ExecuteSession stores a report factory and opens the session through the base class with two
 * proposed presentation contexts. The base then calls back into OnExecuteSession, which builds the
 * report, sends it as an N-EVENT-REPORT request with its data set and returns the peer's reply.
 * The factory lives in a property, so it must be set before that callback runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welsario.Dicom.Lib;
using Welsario.Dicom.Services.DimseResponseStatuses;
using Welsario.EntLib.Logging;
using Welsario.Framework;

namespace Welsario.Dicom.Services.StorageCommitment
{
    /// <summary> Предоставляет возможность отправить извещение от SCP агенту SCU </summary>
    public class StorageCommitmentReportClient : DicomClientBase
    {
        public string SopClassUID { get; private set; }

        public string SopInstanceUID { get; private set; }

        internal Func<StorageCommitmentReport> ReportFactory { get; set; }

        /// <summary>
        /// A stack built from an array enumerates the last element first, so TransferSyntaxes and
        /// ToArray list "1.2.840.10008.1.2.1" before "1.2.840.10008.1.2".
        /// </summary>
        private Stack<string> _transferSyntaxes =
            new Stack<string>(new string[] { "1.2.840.10008.1.2", "1.2.840.10008.1.2.1" });

        public StorageCommitmentReportClient(IConfig config)
            : base(config)
        {
            SopClassUID = "1.2.840.10008.1.20.1";
            SopInstanceUID = "1.2.840.10008.1.20.1.1";
        }

        public IEnumerable<string> TransferSyntaxes { get { return _transferSyntaxes; } }

        /// <summary> Выполняет сессию </summary>
        public void ExecuteSession(Func<StorageCommitmentReport> reportFactory)
        {
            ReportFactory = reportFactory;
            // Context IDs 1 and 3 are odd, as DICOM requires, and both contexts propose the same
            // transfer syntax list.
            ExecuteSession(() => OnExecuteSession(Connector),
                new AssociateRQPdu.PresentationContextRQItem(1, "1.2.840.10008.1.1", _transferSyntaxes.ToArray()),
                new AssociateRQPdu.PresentationContextRQItem(3, SopClassUID, _transferSyntaxes.ToArray()));
        }

        internal DicomServRspParams OnExecuteSession(IDimseConnector connector)
        {
            // The accepted storage commitment context is used for sending. Without it, the session
            // fails.
            var activePresentationContext = connector.AcceptedContexts.Where(c => c.AbstractSyntaxName == SopClassUID).FirstOrDefault();
            if (activePresentationContext == null)
                throw new DimseSessionRequredServiceAbsentException(SopClassUID);

            // The factory runs only after a matching context was accepted, so no report is built
            // for a refused session.
            var report = ReportFactory();

            var neventReport = new StorageCommitmentNEventReport(report);

            connector.SendMessage(activePresentationContext, neventReport, report.ToDataSet());

            // The received context overwrites the local variable, and the 'as' cast yields null
            // when the reply is not an N-EVENT-REPORT response.
            return connector.ReceiveMessage(out activePresentationContext) as DicomNEventReportRspParams;
        }
    }

    internal class StorageCommitmentNEventReport : DicomNEventReportRqParams
    {
        public StorageCommitmentObject ReportObject { get; private set; }

        /// <summary>
        /// The request uses message ID 1 and fixed class and instance UIDs, and takes its event
        /// type from the report object.
        /// </summary>
        public StorageCommitmentNEventReport(StorageCommitmentObject reportObject)
            : base(1, "1.2.840.10008.1.20.1", "1.2.840.10008.1.20.1.1", reportObject.EventTypeID)
        {
            ReportObject = reportObject;
        }
    }
}
