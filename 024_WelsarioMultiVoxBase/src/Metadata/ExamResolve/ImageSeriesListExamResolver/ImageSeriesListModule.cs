/*
 * Registers the resolver that searches loaded series as the IExamResolver, in Ninject's default
 * transient scope.
 */
using Welsario.MultiVox.Base.Metadata.ExamResolve.Base;
using Ninject;
using Ninject.Modules;

namespace Welsario.MultiVox.Base.Metadata.ExamResolve.ImageSeriesListExamResolver
{
    public class ImageSeriesListModule: NinjectModule
    {
        public override void Load()
        {
            Kernel.Bind<IExamResolver>().To<ImageSeriesListExamResolver>();
        }
    }
}
