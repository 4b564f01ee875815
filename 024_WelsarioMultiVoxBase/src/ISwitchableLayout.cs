/*
 * Layout that can swap its panels and reports whether it needs a switcher.
 */
using Welsario.Imaging.Windows;

namespace Welsario.MultiVox.Base
{
	public interface ISwitchableLayout
	{
		void SwitchPanels();
		bool NeedSwitcher { get; }
	}
}
