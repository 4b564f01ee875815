/*
 * Internal raw drawer whose custom draw parameters can be read and replaced.
 */
namespace Welsario.MultiVox.BaseControllers.Measure.ImagingWindows.Base {
	interface IDrawWithCustom : IRawDraw {
		CustomDrawParameters? CustomDrawParameters { get; set; }
	}
}
