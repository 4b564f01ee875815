/*
 * Answers a modality worklist C-FIND with three made-up matches, each sent as a Pending response
 * with its own dataset, and then a closing Success. The builder accepts only abstract syntaxes
 * classed as WorkListService and sizes the send buffer to four times the P-DATA length. Each match
 * copies the modality, station, start date/time, patient name and patient ID from the query when
 * the query sets them. Fields the query leaves null get fixed defaults. The remaining text fields
 * are numbered by the match index.
 */
using System;
using System.IO;
using Welsario.Dicom.Lib;
using Welsario.EntLib.Logging;

namespace Welsario.Dicom.Services.NullServers
{
	public class DicomNullWorkListServerBuilder : IDicomMessageProcessorBuilder
	{
		IDicomMessageProcessor IDicomMessageProcessorBuilder.CreateInstance(string aeTitle)
		{
			return new DicomNullWorkListServer();
		}
		bool IDicomMessageProcessorBuilder.IsSupportAbstractSyntax(string abstractSyntaxName)
		{
			return DicomLib.SOPClassUID.GetServiceType(abstractSyntaxName) == DicomLib.ServiceType.WorkListService;
		}
		public void ConfigureSession(DicomServerSession dicomServerSession)
		{
			dicomServerSession.Connector.SendBufferSize = dicomServerSession.Connector.MaxPDataLen*4;
		}
	}

	public class DicomNullWorkListServer : IDicomMessageProcessor
	{
		public bool ProcessMessage(IDimseConnector dimseConnector, PresentationContextInfo context, DicomServParams command, Stream dataStream)
		{
			DicomCFindRqParams dil = command as DicomCFindRqParams;
			DicomDataSet ds = context.ReadDataSet(dataStream);
			Log.Write(string.Format("Dicom Query Parameters: \r\n{0}", ds.ToString(6, "\r\n\t\t")));

			// The raw dataset is turned into a typed worklist query, so the code below can test
			// each key for null instead of reading tags.
			BasicModalityWorklistQuery dsQuery = DicomSerializableObject.FromDataSet<BasicModalityWorklistQuery>(ds);

			// The loop always yields exactly three matches, whatever the query holds.
			for (int i = 0; i < 3; i++)
			{
				
				BasicModalityWorklistQueryResponse rspBMWLQuery = new BasicModalityWorklistQueryResponse();
				ScheduledProcedureStepSequenceQuery originalScheduledProcedureStepSequence = dsQuery.ScheduledProcedureStepSequence;
				ScheduledProcedureStepSequenceQueryResponse responseScheduledProcedureStepSequence = rspBMWLQuery.ScheduledProcedureStepSequence;
				// A modality given in the query is echoed back. If the query leaves it null, every
				// match gets "CR".
				responseScheduledProcedureStepSequence.Modality = originalScheduledProcedureStepSequence.Modality ?? "CR";
				responseScheduledProcedureStepSequence.ScheduledStationAETitle = originalScheduledProcedureStepSequence.ScheduledStationAETitle ?? new[] { "DRATANIX_AET" };
				responseScheduledProcedureStepSequence.ScheduledStationName = originalScheduledProcedureStepSequence.ScheduledStationName ?? new[] { "DRATANIX_STATION" };
				// Only the first element of a given start date is used. With no date key the
				// current time is used, so matches fall on the day of the query.
				if (originalScheduledProcedureStepSequence.ScheduledProcedureStepStartDate != null)
					responseScheduledProcedureStepSequence.ScheduledProcedureStepStartDate = originalScheduledProcedureStepSequence.ScheduledProcedureStepStartDate[0];
				else
					responseScheduledProcedureStepSequence.ScheduledProcedureStepStartDate = DateTime.Now;
				if (originalScheduledProcedureStepSequence.ScheduledProcedureStepStartTime != null)
					responseScheduledProcedureStepSequence.ScheduledProcedureStepStartTime = originalScheduledProcedureStepSequence.ScheduledProcedureStepStartTime[0];
				else
					responseScheduledProcedureStepSequence.ScheduledProcedureStepStartTime = new TimeSpan(12,0,0);
				// Index i numbers these fields: for i = 1 the step ID is "ScheduledProcedureStepID
				// #1" and the accession number is "1".
				responseScheduledProcedureStepSequence.ScheduledProcedureStepDescription = string.Format("ScheduledProcedureStepDescription #{0}", i);
				responseScheduledProcedureStepSequence.ScheduledProcedureStepID = string.Format("ScheduledProcedureStepID #{0}", i);
				responseScheduledProcedureStepSequence.ScheduledPerformingPhysicianName = string.Format("ScheduledPerformingPhysicianName #{0}", i);
				rspBMWLQuery.RequestedProcedureDescription = string.Format("RequestedProcedureDescription #{0}", i);
				rspBMWLQuery.RequestedProcedureID = string.Format("RequestedProcedureID #{0}", i);
				rspBMWLQuery.AccessionNumber = i.ToString();
				// The UID is built from a fixed prefix with the match index appended, so each of
				// the three matches passes a different root.
				rspBMWLQuery.StudyInstanceUID = DicomLib.NewUID("1.2.643.18619941.3." + i.ToString()); 
				rspBMWLQuery.RequestingPhysician = string.Format("RequestingPhysician #{0}", i);
				// A patient name or ID given in the query is returned in all three matches.
				// Otherwise each match gets its own numbered value.
				rspBMWLQuery.PatientName = dsQuery.PatientName ?? string.Format("PatientName #{0}", i);
				rspBMWLQuery.PatientID = dsQuery.PatientID ?? string.Format("PatientID #{0}", i);

				// Birth date is always twenty years before the moment of the response, and sex is
				// always "F".
				rspBMWLQuery.PatientBirthDate = DateTime.Now.AddYears(-20);
				rspBMWLQuery.PatientSex = "F";

				// Pending status marks this response as one match with more to follow; the dataset
				// travels with it.
				DicomCFindRspParams answer = new DicomCFindRspParams(dil, DicomCFindRspParams.ResponseStatusEnum.Pending);
				dimseConnector.SendMessage(context, answer, rspBMWLQuery.ToDataSet());
				Log.Write(answer.ToString());
				// ToDataSet is called a second time here, only to log the match that was sent.
				Log.Write(rspBMWLQuery.ToDataSet().ToString());
			}

			// A final Success with no dataset ends the response sequence after the three matches.
			DicomCFindRspParams answerSuccess = new DicomCFindRspParams(dil, DicomCFindRspParams.ResponseStatusEnum.Success);
			Log.Write(answerSuccess.ToString());
			dimseConnector.SendMessage(context, answerSuccess);
			return true;
		}

		public void OnLeaveSession(IDimseConnector dimseConnector)
		{
		}
	}

	
}
