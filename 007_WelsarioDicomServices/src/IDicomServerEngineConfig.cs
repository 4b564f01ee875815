/*
 * Configuration contracts for the DICOM server engine. The base part gives its AE title, whether
 * the called AE title is checked, the listening endpoint and the maximum P-DATA length. The next
 * level adds alternate titles, per-client settings and a flag that forbids unknown clients, and
 * the second form adds the message processor builders to use.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;

namespace Welsario.Dicom.Services
{
	public interface INeedConfigurationSource
	{
		IConfigurationSource ConfigurationSource { get; set; }
	}

	public interface IDicomServerEngineBaseConfig
	{
		string AETitle { get; }
		bool CheckCalledAETitle { get; }
		IPEndPoint EndPoint { get; }
		int MaxPDataLen { get; }
	}

	public interface IDicomServerEngineConfig : IDicomServerEngineBaseConfig
	{
		IEnumerable<string> AlternateAETitles { get; }
		bool ForbidUnknownClients { get; }
		IEnumerable<IDicomServerClientConfig> Clients { get; }
	}

	/// <summary>
	/// DicomServerEngine2 config.
	/// </summary>
	public interface IDicomServerEngineConfig2 : IDicomServerEngineConfig, IDicomServerEngineBaseConfig
	{
		IEnumerable<IDicomMessageProcessorBuilder> BuildersList { get; }
	}

	public interface IDicomServerClientConfig
	{
		string AETitle { get; }
		Nullable<bool> MatchExact { get; }
		bool Forbid { get; }
		string IPAddressOrSubnet { get; }
		Nullable<int> MaxPDataLen { get; }
	}
}
