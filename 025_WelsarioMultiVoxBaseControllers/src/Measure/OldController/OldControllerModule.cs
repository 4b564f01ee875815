/*
 * Registers the older measuring setup with Ninject. Loading this module pulls in the
 * imaging-window bindings; after that, requests for IMeasureController resolve to OldController,
 * and requests for IClosedCurveProcessing resolve to ClosedCurveProcessing.
 */
using Welsario.Imaging.Base;
using Welsario.Imaging.Cpp.Overlay.Base;
using Welsario.Imaging.Overlay;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Base.LAMath;
using Welsario.MultiVox.BaseControllers.Measure.VolumetricMeasurements;
using Welsario.MultiVox.DicomSupport.Base;
using Ninject;
using Welsario.MultiVox.BaseControllers.Measure.Measurements;
using Welsario.MultiVox.BaseControllers.Measure.Base;
using Welsario.MultiVox.BaseControllers.Measure.ImagingWindows;
using Welsario.MultiVox.BaseControllers.Measure.OldController;
using Welsario.MultiVox.BaseControllers.Measure.Processing;


namespace Welsario.MultiVox.BaseControllers.Measure.OldController
{
    public class OldControllerModule : Ninject.Modules.NinjectModule
    {
        public override void Load()
        {
            // The window bindings come from ImagingWindowsModule, loaded into this same kernel.
            Kernel.Load<ImagingWindowsModule>();
            Bind<IMeasureController>().To<OldController>();
            Bind<IClosedCurveProcessing>().To<ClosedCurveProcessing>();
        }
    }
}
