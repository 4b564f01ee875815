/*
 * Maps ISeriesSelector to WFSelector in the default transient scope, so each request gets a new
 * series selector.
 */
using Welsario.MultiVox.Base.SeriesSelector;
using Welsario.MultiVox.Base.SeriesSelector.Base;
using Ninject.Modules;

namespace Welsario.MultiVox.Base.NinjectModules
{
    public class SeriesSelectorModule : NinjectModule
    {
        public override void Load()
        {
            Bind<ISeriesSelector>().To<WFSelector>();
        }
    }
}
