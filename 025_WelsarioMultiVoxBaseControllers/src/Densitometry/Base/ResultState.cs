/*
 * Internal holder of the current array of densitometry results, kept in one CurrentItemState
 * created with the instance.
 */
using Welsario.Framework.States;

namespace Welsario.MultiVox.BaseControllers.Densitometry.Base {
	internal class ResultState {
		public CurrentItemState<DensitometryResult[]> Records { get { return this.records; } }
		private readonly CurrentItemState<DensitometryResult[]> records = new CurrentItemState<DensitometryResult[]>();
	}
}
