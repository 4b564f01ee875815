/*
 * Loads the stored LUT items for a given modality string.
 */
namespace Welsario.MultiVox.BaseControllers.LutListController.Base {
	public interface ILutStorage {
		LutStoreItem[] LoadItems(string modality);
	}
}
