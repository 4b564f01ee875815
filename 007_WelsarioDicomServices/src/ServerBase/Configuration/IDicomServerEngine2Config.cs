/*
 * Settings for a second server engine: its name, listening endpoint, application entities and
 * maximum P-DATA length.
 */
using System.Collections.Generic;
using System.Net;

namespace Welsario.Dicom.Services.ServerBase.Configuration
{
	public interface IDicomServerEngine2Config
	{
		string Name { get; set; }

		IPEndPoint EndPoint { get; set; }

		IEnumerable<DicomApplicationEntity> ApplicationEntities { get; set; }

		int MaxPDataLen { get; set; }
	}
}
