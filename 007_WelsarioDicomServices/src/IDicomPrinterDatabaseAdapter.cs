/*
 * Contracts for reading print jobs from a database. A builder given a configuration source creates
 * a disposable adapter that lists jobs by status. Each job exposes its printer, printing mode,
 * status with time and text, and its images by number, and can change its status or remove itself,
 * reporting success as a bool.
 */
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using System;
using System.Collections.Generic;
using Welsario.Dicom.Lib;

namespace Welsario.Dicom.Services
{
	public interface IDicomPrinterDatabaseAdapterBulder
	{
		IConfigurationSource ConfigurationSource { get; set; }
		IDicomPrinterDatabaseAdapter CreateInstance();
	}

	public interface IDicomPrinterDatabaseAdapter : IDisposable
	{
		IPrinterJob[] GetPrinterJobs(PrinterJobStatusEnum status);
	}

	public interface IPrinterJob : IEquatable<IPrinterJob>
	{
		Guid ID { get; }
		IPrinter Printer { get; }

		PrintingMode Mode { get; }

		PrinterJobStatusEnum Status { get; }

		DateTime StatusTime { get; }

		string StatusText { get; }

		ImagePixelModule this[int imageNumber] { get; }

		bool SetStatus(PrinterJobStatusEnum status, string statusText);

		bool Remove();

		string ToString();
	}

	public enum PrinterJobStatusEnum
	{
		Waiting,
		Printing,
		Canceled,
		Error
	}

	public interface IPrinter
	{
		string Name { get; }

		string AETitle { get; }

		System.Net.IPEndPoint EndPoint { get; }

	}

	/// <summary>
	/// Extends a printer with several printing modes and several network endpoints.
	/// </summary>
	public interface IPrinter2 : IPrinter
	{
		IEnumerable<IPrintingMode2> PrintingModes { get; }
		IEnumerable<System.Net.IPEndPoint> EndPoints { get; }
	}


}
