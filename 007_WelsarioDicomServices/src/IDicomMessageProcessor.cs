/*
 * Contracts for pluggable DICOM message handling: a builder states which abstract syntaxes it
 * serves, configures a server session and creates a processor per called AE title. The processor
 * receives each DIMSE command with its data stream and is told when the session ends.
 */
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using System.Collections.Generic;
using System.IO;
using Welsario.Dicom.Lib;
using Welsario.EntLib.Logging;

namespace Welsario.Dicom.Services
{
	public interface IDicomMessageProcessorBuilder
	{
		IDicomMessageProcessor CreateInstance(string aeTitle);
		bool IsSupportAbstractSyntax(string abstractSyntaxName);

		void ConfigureSession(DicomServerSession dicomServerSession);
	}

	/// <summary>
	/// Optional extra ability of a builder: pick one transfer syntax from those a client proposes.
	/// </summary>
	public interface IDicomMessageProcessorBuilder_CanSelectTransferSyntax
	{
		string SelectTransferSyntax(System.Collections.Generic.IEnumerable<string> requestedSyntaxes);
	}

	public interface IDicomMessageProcessor
	{
		bool ProcessMessage(IDimseConnector dimseConnector, PresentationContextInfo context, DicomServParams command, Stream dataStream);
		void OnLeaveSession(IDimseConnector dimseConnector);
	}

}
