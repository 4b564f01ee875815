/*
 * Registers shared picking state and an item picker for points. TraceState is bound as a singleton
 * only when the kernel has no binding for it yet, so a TraceState from another module is used
 * instead. The two picker collections and PointPickState are kernel-wide singletons.
 */
using System.Linq;
using Welsario.MultiVox.Base.EVAExpert.Models.PointTrace;
using Welsario.MultiVox.Base.LAMath;
using Welsario.MultiVox.Base.Picking;
using Ninject.Activation;
using Ninject.Modules;

namespace Welsario.MultiVox.Base.NinjectModules
{
    public class Point3DPickModule:NinjectModule
    {
        public override void Load()
        {
            if (Kernel.GetBindings(typeof (TraceState)).Count() ==0 )
            {
                Bind<TraceState>().ToSelf().InSingletonScope();    
            }
            Bind<PickersCollection<Vector3>>().ToSelf().InSingletonScope();
            Bind<PickersCollection<PickedPoint>>().ToSelf().InSingletonScope();
            Bind<PointPickState>().ToSelf().InSingletonScope();
            // Scoping to the request object makes one PickedPointPicker shared by everything
            // resolved within the same top-level request, and a new one for each new request.
            Bind<IItemPicker<PickedPoint>>()
                .To<PickedPointPicker>()
                .InScope(w => w.Request);

        }
    }
}
