namespace Welsario.Framework
{
	/// <summary>
	/// Where a <see cref="SerializableSettings{T}"/> file is kept. Several names stand for the same
	/// place, as the settings classes name them.
	/// </summary>
	public enum SerializableSettingsLocation
	{
		/// <summary>Per user, roaming: ApplicationData\Welsario.</summary>
		User = 0,
		Default = User,
		UserRoaming = User,
		Roaming = User,
		AppData = User,
		UserApplicationData = User,
		MyWelsarioFolder = User,
		InUserPath = User,
		UserDefaultConfigFile = User,

		/// <summary>Per user, this machine only: LocalApplicationData\Welsario.</summary>
		UserLocal = 1,
		UserLocalAppData = UserLocal,

		/// <summary>All users of this machine: CommonApplicationData\Welsario.</summary>
		Machine = 2,
		CommonAppData = Machine,

		/// <summary>Beside the running program (the application base folder).</summary>
		Execution = 3,
		AppFolder = Execution,
		ApplicationPath = Execution,
		Application = Execution,
		ApplicationDirectory = Execution,

		/// <summary>No file: read and written only through Load(Stream) / Save(Stream), e.g. a
		/// stream kept in the database.</summary>
		Database = 4,

		/// <summary>No file: kept in memory for the running context only.</summary>
		Context = 5,
	}
}
