namespace Welsario.MultiVox.Base
{
	/// <summary>
	/// How two images are compared when merged. The merge form only names the type (in a using
	/// alias) and reads no value.
	/// </summary>
	public enum CompareType
	{
	}
}
