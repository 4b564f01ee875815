/*
 * A measure exposes its measurement and a completion flag, and, like any IFinishable, can be
 * finished and raise Finished.
 */
using System;

namespace Welsario.MultiVox.BaseControllers.Measure.Base {
	public interface IMeasure<T> : IFinishable where T : IMeasurement {
		T Measurement { get; }
		bool Complete { get; }
	}
	public interface IFinishable {
		void Finish();
		event EventHandler Finished;
	}
}
