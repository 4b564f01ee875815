namespace Welsario.MultiVox.BaseControllers
{
	/// <summary>
	/// Marks a measurement window whose DoubleBuffered setting the measurements controller must
	/// leave as it is while measuring or editing.
	/// </summary>
	public interface IDoubleBufferChangeLock
	{
	}
}
