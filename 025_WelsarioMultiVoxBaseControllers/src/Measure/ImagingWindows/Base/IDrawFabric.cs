/*
 * Creates an IRawDraw for a given measurement type.
 */
using System;
using Welsario.MultiVox.BaseControllers.Measure.Base;

namespace Welsario.MultiVox.BaseControllers.Measure.ImagingWindows.Base {
	public interface IDrawFabric {
		IRawDraw Create(Type measurementType);
	}
}
