/*
 * Sets up controller bridges for a layout, taking no arguments.
 */
namespace Welsario.MultiVox.Base
{
	public interface ICustomControlPanelLayout
	{
		void InitControllersBridges();
	}
}
