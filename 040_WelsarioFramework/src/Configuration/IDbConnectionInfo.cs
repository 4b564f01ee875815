using System;

namespace Welsario.Framework.Configuration
{
	/// <summary>
	/// Where a database is: the provider's name (e.g. "MsSqlServer", "Oracle10g", "Cache") and
	/// the connection string.
	/// </summary>
	public interface IDbConnectionInfo
	{
		string DatabaseProviderName { get; }
		string SqlConnectionString { get; }
	}

	/// <summary>
	/// A database connection with the postfix of its Genome mapping.
	/// </summary>
	public interface IGenomeDbConnectionInfo : IDbConnectionInfo
	{
		string GenomeMappingPostfix { get; }
	}

	public interface IDbConnectionInfoProvider
	{
		Func<IDbConnectionInfo> GetConnectionInfo { get; }
	}

	public interface IGenomeDbConnectionInfoProvider
	{
		Func<IGenomeDbConnectionInfo> GetConnectionInfo { get; }
	}
}
