/*
 * Binds each given type in the loading kernel to a method that calls
 * DependencyInjection.MainKernel.Get for that type on every request.
 */
using System;
using System.Collections.Generic;
using Ninject;
using Ninject.Modules;

namespace Welsario.MultiVox.Base.NinjectExtensions
{
    /// <summary>
    /// a module that redirects to the global kernel
    /// </summary>
    public class RedirectModule : NinjectModule
    {
        /// <summary>
        /// The sequence is enumerated once, when Load runs.
        /// </summary>
        private readonly IEnumerable<Type> types;

        public RedirectModule(IEnumerable<Type> types)
        {
            this.types = types;
        }

        public override void Load()
        {
            foreach (var type in types)
            {
                Bind(type).ToMethod(w => DependencyInjection.MainKernel.Get(type));
            }
        }
    }
}
