/*
 * The values are distinct powers of two, so location, size and window-state bits can be
 * OR-combined.
 */
namespace Welsario.Configuration
{
	public enum FormPositionFlags
	{
		Location = 1,
		Size     = 2,
		Minimized = 4,
		Maximized = 8,
	}
}
