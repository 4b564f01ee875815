/*
 * Enumerates two kernel choices, K3_3 and K5_5, for the core filters.
 */
namespace Welsario.MultiVox.BaseControllers.FilterBox.CoreFilters {
	public enum Kernel {
		K3_3, 
		K5_5
	}
}
