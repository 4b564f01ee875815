/*
 * The two mask planes, Calcifications and CalcificationClusters, used as keys for mask buffers.
 */
namespace Welsario.MultiVox.BaseControllers.Mammo.Base {
	public enum PlaneType {
		Calcifications,
		CalcificationClusters
	}
}
