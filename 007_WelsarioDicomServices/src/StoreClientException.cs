/*
 * StoreClientException reports a failed DIMSE store response, with a message that combines the hex
 * status and a resource text looked up for it.
 */
using System;
using System.Net.Sockets;
using System.Runtime;

using Welsario.Framework;
using Welsario.Dicom;
using Welsario.Dicom.Lib;



namespace Welsario.Dicom.Services
{
	public class StoreClientException : DimseApplicationException
	{
		public StoreClientException(DicomServRspParams resp)
			: base(resp, string.Format("Dimse store error with code {0}.", ToStatusText(resp)))
		{
		}

		/// <summary>
		/// The resource key is the status in uppercase hex; a missing key yields empty quotes, so
		/// an unlisted status 0x110 gives "110 ''.". A null resp throws before the base constructor
		/// runs.
		/// </summary>
		public static string ToStatusText(DicomServRspParams resp)
		{
			if (resp == null)
				throw new ArgumentNullException("resp");

			return
				string.Format(
					"{0:X} '{1}'.",
					resp.Status,
					Properties.DimseStoreStatusCodes.ResourceManager.GetString(resp.Status.ToString("X"))
					?? ""
					);
		}
	}
}
