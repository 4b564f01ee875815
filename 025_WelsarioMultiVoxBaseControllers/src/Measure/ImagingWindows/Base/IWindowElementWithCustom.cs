/*
 * Exposes optional custom drawing parameters, where null means none are set.
 */
namespace Welsario.MultiVox.BaseControllers.Measure.ImagingWindows.Base
{
    public interface IWindowElementWithCustom
    {
        CustomDrawParameters? CustomDrawParameters { get; set; }
    }
}
