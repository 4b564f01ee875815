/*
 * Two factory contracts, each creating a UserControl; they differ only in name.
 */
using System.Windows.Forms;
using Welsario.Imaging;

namespace Welsario.MultiVox.BaseControllers.Mammo.Base {

	public interface ISegmMethodUIFabric {
		UserControl CreateControl();
	}
	public interface ISegmMethodViewUIFabric  {
		UserControl CreateControl();
	}
}
