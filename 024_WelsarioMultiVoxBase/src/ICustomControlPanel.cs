/*
 * Sets up controller bridges for a mode, with a flag for binding them to fast keys.
 */
namespace Welsario.MultiVox.Base
{
	public interface ICustomControlPanel
	{
		void InitControllersBridges(ModeBase mode,bool bindToFastKey);
	}
}
