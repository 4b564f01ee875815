namespace Welsario.Framework.States
{
	/// <summary>
	/// Names a state and its values for display.
	/// </summary>
	public interface IStateInfoProvider
	{
		string DisplayName { get; }
		string GetDisplayNameForValue(object value);
	}

	public interface IStateInfoProvider<T>
	{
		string GetDisplayNameForValue(T value);
	}

	/// <summary>
	/// Gives a picture for a state and for each of its values.
	/// </summary>
	public interface IImageStateProvider
	{
		System.Drawing.Image Image { get; }
		System.Drawing.Image GetImageForState(object value);
	}
}
