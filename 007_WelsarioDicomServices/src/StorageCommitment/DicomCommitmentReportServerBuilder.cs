/*
 * Builds storage commitment report processors for incoming sessions, with an optional report
 * callback. The callback is passed to each DicomCommitmentReportServer created. The builder
 * accepts only abstract syntaxes classed as Report, and it sets each session's receive buffer to
 * four times the P-DATA length.
 */
using System;
using Welsario.Dicom.Lib;
using Welsario.EntLib.Logging;

namespace Welsario.Dicom.Services.StorageCommitment
{
	public class DicomCommitmentReportServerBuilder : IDicomMessageProcessorBuilder
	{
		private Action<StorageCommitmentReport> _reportProcessor;

		public DicomCommitmentReportServerBuilder()
		{
		}

		public DicomCommitmentReportServerBuilder(Action<StorageCommitmentReport> reportProcessor)
		{
			// A null callback is rejected here. The parameterless constructor is how to get a
			// server without one: the field stays null and CreateInstance picks the constructor
			// that takes only the AE title.
			if(reportProcessor == null)
				throw new ArgumentNullException("reportProcessor");
			_reportProcessor = reportProcessor;
		}

		IDicomMessageProcessor IDicomMessageProcessorBuilder.CreateInstance(string aeTitle)
		{
			if (_reportProcessor != null)
			{
				return new DicomCommitmentReportServer(aeTitle, _reportProcessor);
			}
			return new DicomCommitmentReportServer(aeTitle);
		}

		bool IDicomMessageProcessorBuilder.IsSupportAbstractSyntax(string abstractSyntaxName)
		{
			return DicomLib.SOPClassUID.GetServiceType(abstractSyntaxName) == DicomLib.ServiceType.Report;
		}

		public void ConfigureSession(DicomServerSession dicomServerSession)
		{
			dicomServerSession.Connector.ReceiveBufferSize = dicomServerSession.Connector.MaxPDataLen * 4;
		}
	}
}
