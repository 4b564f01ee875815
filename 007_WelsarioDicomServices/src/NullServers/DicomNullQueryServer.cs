/*
 * Answers every query/retrieve request with a single Success response and no matches, after
 * logging the identifier it received. The builder creates a new processor for each association and
 * ignores the AE title. It accepts only abstract syntaxes classed as QueryRetrieveService, and it
 * sizes the send buffer of each session before messages flow.
 */
using System.IO;
using Welsario.Dicom.Lib;
using Welsario.EntLib.Logging;

namespace Welsario.Dicom.Services.NullServers
{
	public class DicomNullQueryServerBuilder : IDicomMessageProcessorBuilder
	{
		IDicomMessageProcessor IDicomMessageProcessorBuilder.CreateInstance(string aeTitle)
		{
			return new DicomNullQueryServer();
		}
		bool IDicomMessageProcessorBuilder.IsSupportAbstractSyntax(string abstractSyntaxName)
		{
			return DicomLib.SOPClassUID.GetServiceType(abstractSyntaxName) == DicomLib.ServiceType.QueryRetrieveService;
		}
		public void ConfigureSession(DicomServerSession dicomServerSession)
		{
			// The send buffer is four times the largest P-DATA length: with MaxPDataLen 16384 it
			// becomes 65536 bytes.
			dicomServerSession.Connector.SendBufferSize = dicomServerSession.Connector.MaxPDataLen*4;
		}
	}

	public class DicomNullQueryServer : IDicomMessageProcessor
	{
		public bool ProcessMessage(IDimseConnector dimseConnector, PresentationContextInfo context, DicomServParams command, Stream dataStream)
		{
			DicomCFindRqParams dil = command as DicomCFindRqParams; 
			// The identifier is read only so it can be logged; it does not affect the answer.
			DicomDataSet ds = context.ReadDataSet(dataStream);
			Log.Write(string.Format("Dicom Query Parameters: \r\n{0}", ds.ToString(6, "\r\n\t\t")));

			// With no Pending responses before it, this Success tells the requester the query
			// matched nothing.
			DicomCFindRspParams answer = new DicomCFindRspParams(dil, DicomCFindRspParams.ResponseStatusEnum.Success);
			Log.Write(answer.ToString());
			dimseConnector.SendMessage(context, answer);

			return true;
		}

		public void OnLeaveSession(IDimseConnector dimseConnector)
		{
		}
	}
}
