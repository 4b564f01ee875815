/*
 * PushDisposable adds objects to a list held by one KernelDisposer per kernel, and that disposer's
 * Dispose disposes all of them together. The singleton binding for it is created the first time it
 * is needed. BindAsConstant registers an existing object under its runtime type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ninject;

namespace Welsario.MultiVox.Base.NinjectExtensions
{
    public static class Extensions
    {
        public static void PushDisposable(this IKernel kernel,IDisposable disposable)
        {
            // The binding is added only if none exists, so repeated calls reuse the same singleton
            // list instead of adding duplicate bindings.
            if (kernel.GetBindings(typeof (KernelDisposer)).Count() == 0)
            {
                kernel.Bind<KernelDisposer>().ToSelf().InSingletonScope();
            }
            kernel.Get<KernelDisposer>().disposables.Add(disposable);
        }

        private class KernelDisposer:IDisposable
        {
            public void Dispose()
            {
                disposables.ForEach(w => w.Dispose());
                // Clearing the list means a second Dispose does not dispose the same objects
                // again.
                disposables.Clear();
            }

            public List<IDisposable> disposables = new List<IDisposable>();
        }

        public static void BindAsConstant(this object @object,IKernel kernel)
        {
            // The binding uses GetType(), so a value declared as a base type is bound only under
            // its concrete type, and every request returns this same instance.
            kernel.Bind(@object.GetType()).ToConstant(@object).InTransientScope();
        }
    }

}
