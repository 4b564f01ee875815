namespace Welsario.MultiVox.Info
{
	/// <summary>
	/// Values of <see cref="Patient.Sex"/>; any other value is unknown.
	/// </summary>
	public static class Sex
	{
		public const int Male = 0;
		public const int Female = 1;
	}
}
