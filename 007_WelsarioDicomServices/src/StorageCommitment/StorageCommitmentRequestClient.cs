/*
 * Acts as the client side of Storage Commitment Push Model. It sends an N-ACTION request, reads
 * the N-ACTION response, and can wait on the same association for an N-EVENT-REPORT. The public
 * ExecuteSession overloads check their arguments, and ExecuteSessionInternal stores the request
 * source, report callback and wait time in properties. It then opens the association through the
 * base class with a Verification context and a push-model context. OnExecuteSession runs inside
 * that association and reads the stored properties. A report that arrives is handed to a
 * DicomCommitmentReportServer, and the callback gets null if none arrives in time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Welsario.Dicom.Lib;

namespace Welsario.Dicom.Services.StorageCommitment
{
	internal class StorageCommitmentNActionRequest: DicomNActionRqParams
	{
		public StorageCommitmentRequest RequestObject
		{
			get;
			private set;
		}

		public StorageCommitmentNActionRequest(StorageCommitmentRequest requestObject)
			:
				base((Int32) DicomConstants.CommandDataSetTypeEnum.DataSetPresent,
					true,
					DicomLib.SOPClassUID.StorageCommitmentPushModel,
					DicomLib.SOPInstanceUID.StorageCommitmentPushModel,
				1)
		{
			RequestObject = requestObject;
		}
	}

	public class StorageCommitmentRequestClient: DicomClientBase
	{
		public string SopClassUID
		{
			get;
			private set;
		}

		public string SopInstanceUID
		{
			get;
			private set;
		}

		internal Action<StorageCommitmentReport> ReportProcessor
		{
			get;
			set;
		}

		internal Func<StorageCommitmentRequest> RequestSource
		{
			get;
			set;
		}

		internal int MaxReportWaitingTimeSec
		{
			get;
			set;
		}

		/// <summary>
		/// A Stack built from this list has ExplicitVRLittleEndian on top, so ToArray proposes
		/// Explicit first and Implicit second.
		/// </summary>
		private Stack<string> _transferSyntaxes = new Stack<string>(new[] {
			DicomLib.TransferSyntaxUID.ImplicitVRLittleEndian,
			DicomLib.TransferSyntaxUID.ExplicitVRLittleEndian
		});

		public StorageCommitmentRequestClient(IConfig2 config):base(config)
		{
			SopClassUID = DicomLib.SOPClassUID.StorageCommitmentPushModel;
			SopInstanceUID = DicomLib.SOPInstanceUID.StorageCommitmentPushModel;
		}

		/// <summary>
		/// Доступные синтаксисы передачи для используемых абстрактных синтаксисов
		/// </summary>
		public IEnumerable<string> TransferSyntaxes
		{
			get
			{
				return _transferSyntaxes;
			}
		}

		/// <summary>
		/// Выполняет сессию запроса подтверждения хранения на сервере
		/// </summary>
		public void ExecuteSession(Func<StorageCommitmentRequest> requestSource)
		{
			if (requestSource == null)
				throw new ArgumentNullException("requestSource");
			// Passing no processor makes OnExecuteSession return right after the N-ACTION
			// response, and the -1 wait time is never read.
			ExecuteSessionInternal(requestSource, null, -1);
		}

		/// <summary>
		/// Выполняет сессию запроса подтверждения хранения на сервере и ожидает отчёт
		/// </summary>
		public void ExecuteSession(Func<StorageCommitmentRequest> requestSource,
			Action<StorageCommitmentReport> reportProcessor,
			int maxReportWaitingTimeSec)
		{
			if (requestSource == null)
				throw new ArgumentNullException("requestSource");
			if (reportProcessor == null)
				throw new ArgumentNullException("reportTarget");
			if (maxReportWaitingTimeSec < 0)
				throw new ArgumentException("maxReplyWaitingTimeSec < 0");

			ExecuteSessionInternal(requestSource, reportProcessor, maxReportWaitingTimeSec);
		}

		protected void ExecuteSessionInternal(Func<StorageCommitmentRequest> requestSource,
			Action<StorageCommitmentReport> reportProcessor,
			int maxReportWaitingTimeSec)
		{
			RequestSource = requestSource;
			ReportProcessor = reportProcessor;
			MaxReportWaitingTimeSec = maxReportWaitingTimeSec;
			// Context ID 1 offers Verification and context ID 3 offers the push-model SOP class,
			// both with the same transfer syntaxes.
			ExecuteSession(() => OnExecuteSession(Connector), 
				new AssociateRQPdu.PresentationContextRQItem((byte) 1, DicomLib.SOPClassUID.Verification, _transferSyntaxes.ToArray()),
				new AssociateRQPdu.PresentationContextRQItem((byte) 3, SopClassUID, _transferSyntaxes.ToArray()));
		}

		protected void ThrowIfCancellationRequested()
		{
			// The token is checked only when the caller supplied one.
			if (Config2.CancellationToken != CancellationToken.None)
			{
				Config2.CancellationToken.ThrowIfCancellationRequested();
			}
		}

		internal DicomServRspParams OnExecuteSession(IDimseConnector connector)
		{
			// Fails the session at once if the peer did not accept the push-model context.
			var ctx = connector.AcceptedContexts.Where(c => c.AbstractSyntaxName == SopClassUID).FirstOrDefault();
			if (ctx == null)
				throw new DimseSessionRequredServiceAbsentException(SopClassUID);

			var requestObject = RequestSource();
			var rq = new StorageCommitmentNActionRequest(requestObject);
			connector.SendMessage(ctx, rq, requestObject.ToDataSet());

			ThrowIfCancellationRequested();
			// ReceiveMessage overwrites ctx with the context the response arrived on.
			var result = connector.ReceiveMessage(out ctx) as DicomNActionRspParams;

			// On a failure status the result is returned without waiting for a report.
			if (result.HasFailureStatus)
				return result;

			if (ReportProcessor != null)
			{
				// The wait is counted in 100 ms steps: 30 seconds gives 300 steps. A wait of 0
				// seconds gives 0 steps, which becomes 6000 steps (about ten minutes).
				int count = MaxReportWaitingTimeSec*1000/100;
				if (count == 0) count = 6000;
				for (int i = 0; i < count; i++)
				{
					Thread.Sleep(100);

					if (connector.DataAvailable)
						break;

					ThrowIfCancellationRequested();
				}
				// If nothing arrived within the wait, the callback gets null to mark the timeout.
				if (!connector.DataAvailable)
				{
					ReportProcessor(null);
				}
				else
				{
					// The report's dataset is received into memory and passed, with the report
					// command, to a server built for the called AE title and the callback.
					using (var ms = new MemoryStream())
					{
						var sr = connector.ReceiveMessage(out ctx, ms) as DicomNEventReportRqParams;

						var processor = new DicomCommitmentReportServer(_config.CalledAETitle, ReportProcessor);
						processor.ProcessMessage(connector, ctx, sr, ms);
					}
				}
			}

			return result;
		}
	}
}
