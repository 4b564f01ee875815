namespace Welsario.Windows.Controls.ControlExtension
{
	/// <summary>
	/// Extension methods for controls. The lines form code imports this namespace; it calls none
	/// of its members yet.
	/// </summary>
	public static class ControlExtensions
	{
	}
}
