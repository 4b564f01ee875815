/*
 * WCF service contract for lightweight RIS queries. It covers image lists by study or exam
 * identifier, image headers, data-source file names, measurements, and exam, patient and image
 * records looked up by Guid. Every member is marked OperationContract, so each one is a separate
 * service operation. Ping returns a bool.
 */
using System.ServiceModel;
using System;
using Welsario.MultiVox.Info;
namespace Welsario.MultiVox.Base
{
	[ServiceContract]
	public interface ILiteRis
	{
		[OperationContract]
		bool Ping();
		/// <summary>
		/// Lookups by numeric ID take an int, while lookups by external or user ID take a string.
		/// </summary>
		[OperationContract]
		Welsario.MultiVox.Info.Image[] GetStudyIDImages(int id);
		[OperationContract]
		Welsario.MultiVox.Info.Image[] GetStudyExternalIDImages(string id);
		[OperationContract]
		Welsario.MultiVox.Info.Image[] GetStudyUserIDImages(string id);
		[OperationContract]
		Welsario.MultiVox.Info.Image[] GetExamIDImages(int id);
		[OperationContract]
		Welsario.MultiVox.Info.Image[] GetExamExternalIDImages(string id);
		[OperationContract]
		string LoadImageHeader(Guid imageGuid);
        /// <summary>
        /// Returns the file names and also yields an extended frame header through the out
        /// parameter. WCF carries out parameters back in the reply message.
        /// </summary>
        [OperationContract]
        DataSourceFileNames GetDataSourceFileNames(
            string frameHeader, 
            out string frameHeaderEx);

        /// <summary>
        /// Series-level counterpart that returns an array of file-name sets plus an extended series
        /// header through out.
        /// </summary>
        [OperationContract]
        DataSourceFileNames[] GetDataSourceFileNamesEx(
            string seriesHeader, 
            out string seriesHeaderEx);
        [OperationContract]
        Measurement GetMeasurement(Guid measurementID);
        [OperationContract]
        Information GetInformation(Guid ser_guid);
		/// <summary>
		/// Takes a Measurement and returns one. Because WCF serializes the argument, the result is
		/// a separate instance from the object passed in.
		/// </summary>
		[OperationContract]
		Measurement LoadMeasurementData(Measurement measurement);
		[OperationContract]
        Measurement[] GetMeasurements(Welsario.MultiVox.Info.Image image);
		[OperationContract]
		Welsario.MultiVox.Info.Image GetImage(Guid guid);
        [OperationContract]
        Welsario.MultiVox.Info.Image[] GetImagesForExam(Guid exam);
        [OperationContract]
        Welsario.MultiVox.Info.Exam GetExam(Guid guid);
        [OperationContract]
        Welsario.MultiVox.Info.Patient GetPatient(Guid patient);
	}
}
