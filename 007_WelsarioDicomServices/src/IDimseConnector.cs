/*
 * Contracts for exchanging DIMSE messages over an established association. The connector reports
 * its endpoints, its accepted presentation contexts and whether data is waiting. It receives a
 * command with its dataset into a caller stream, as a parsed dataset, or with no dataset, and
 * sends commands with an optional dataset or with a stream of a given length.
 */
using System.Collections.Generic;
using Welsario.Dicom.Lib;
using System.Net;
using System.IO;
using static Welsario.Dicom.Lib.AssociateRQPdu;

namespace Welsario.Dicom.Services
{
	public interface IDimseConnector
	{
		EndPoint LocalEndPoint { get; }
		EndPoint RemoteEndPoint { get; }

		bool DataAvailable { get; }

		DicomServParams ReceiveMessage(out PresentationContextInfo context, Stream dataStream);
		DicomServParams ReceiveMessage(out PresentationContextInfo context, out DicomDataSet dataset);
		DicomServParams ReceiveMessage(out PresentationContextInfo context, out DicomDataSet dataset, DicomReader.ReadOptionsEnum readerOptions);
		DicomServParams ReceiveMessage(out PresentationContextInfo context);

		/// <summary>
		/// These variants wait at most msWait milliseconds for a message.
		/// </summary>
		DicomServParams TryReceiveMessage(out PresentationContextInfo context, Stream dataStream, int msWait);
		DicomServParams TryReceiveMessage(out PresentationContextInfo context, out DicomDataSet dataset, int msWait);

		PresentationContextInfoCollection AcceptedContexts { get; }
		bool SendMessage(PresentationContextInfo context, DicomServParams command, DicomDataSet dataSet);
		bool SendMessage(PresentationContextInfo context, DicomServParams command, Stream dataStream, int dataLen);

		bool SendMessage(PresentationContextInfo context, DicomServParams command);
	}

	public interface IDimseConnector2 : IDimseConnector
	{
		IEnumerable<DimsePduItem> UserItems { get; }
	}

}
