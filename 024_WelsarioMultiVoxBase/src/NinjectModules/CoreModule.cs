/*
 * Sets up core services. Logging is loaded only when no ILog binding exists yet, so an earlier
 * logger binding is kept. The module then loads the progress, event-aggregation and
 * method-constants modules, binds stream storage to FileStorage, and creates a configuration
 * source per request.
 */
using System.Linq;
using Welsario.MultiVox.Base.EventAggregation;
using Welsario.MultiVox.Base.Logs;
using Welsario.MultiVox.Base.StreamStorage;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Ninject;
using Ninject.Modules;

namespace Welsario.MultiVox.Base.NinjectModules
{
    class CoreModule : NinjectModule
    {

        public override void Load()
        {
            if (Kernel.GetBindings(typeof (ILog)).Count() == 0)
            {
                Kernel.Load<LogsModule>();
            }
            Kernel.Load(new ProgressModule(), new EventAggregationModule(), new MethodConstantsModule());
            Bind<IStreamStorage>().To<FileStorage>();
            Bind<IConfigurationSource>().ToMethod(w => ConfigurationSourceFactory.Create());
        }

    }
}
