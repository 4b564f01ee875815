/*
 * Declares the contracts for configuration access. There are WCF services for reading and writing
 * values by path and for browsing a folder tree. There are disposable sessions that expose those
 * services, and an adapter that lists rows and is told once the services are initialized.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Welsario.Configuration.Base
{
	public interface IConfigurationAdapter
	{
		string AdapterRootPath { get; }
		IEnumerable<KeyValuePair<string, string>> Rows { get; }
		string GetValue(string key);
		bool SetValue(string key, string value);
		void ServiceInitialized(IConfigurationService service, IConfigurationBrowserService browserService);
	}

	[ServiceContract]
	public interface IConfigurationBrowserService
	{
		[OperationContract]
		void Ping();

		[OperationContract]
		ConfigurationFolder GetFolder(string rootPath);
	}

	public interface IConfigurationBrowserSession : IDisposable
	{
		IConfigurationBrowserService Service { get; }
	}

	[ServiceContract]
	public interface IConfigurationService
	{
		[OperationContract]
		string GetValue(string path);

		/// <summary>
		/// This operation is one-way, so callers get no reply and no service-side fault comes back
		/// to them.
		/// </summary>
		[OperationContract(IsOneWay = true)]
		void SetValue(string path, string value);
	}

	public interface IConfigurationSession : IDisposable, IRootStringConfigurationAdapter
	{
		IConfigurationService Service { get; }
	}

	public interface IReadWriteValue
	{
		string GetValue(string path);
		void SetValue(string path, string value);
	}
}
