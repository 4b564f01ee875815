/*
 * Binds IDicomCaptureImage to a single DicomCaptureImage per kernel, so its per-series capture
 * counters are shared.
 */
using Welsario.MultiVox.Base.Capture.Base;
using Welsario.MultiVox.Base.Capture.Processing;
using Ninject;
using Ninject.Modules;

namespace Welsario.MultiVox.Base.Capture
{
	public class Module : NinjectModule
	{
		public override void Load()
		{
			Kernel.Bind<IDicomCaptureImage>().To<DicomCaptureImage>().InSingletonScope();
		}
	}
}
