/*
 * Loads the test series-loader bindings and creates a test context helper, handing it to the
 * kernel through PushDisposable.
 */
using Welsario.Dicom.Imaging;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Base.NinjectExtensions;
using Ninject;
using Ninject.Modules;

namespace Welsario.MultiVox.BaseControllers.Tests
{
    class TestsModule : NinjectModule
    {
        public override void Load()
        {
            Kernel.Load<SeriesLoaderModule>();
            Kernel.PushDisposable(new MVoxTestContextHelper(false, false));
        }
    }
}
