/*
 * Makes selected types in one kernel resolve from another kernel. Load binds each given type to a
 * method that calls targetKernel.Get for that type, and this runs again on every request. Name
 * returns ModuleName when it is set; otherwise it falls back to the default module name.
 */
using System;
using System.Collections.Generic;
using Ninject;
using Ninject.Modules;
using Ninject.Planning.Bindings;
using Ninject.Syntax;

namespace Welsario.MultiVox.Base.NinjectExtensions
{
    public class KernelRedirectModule:NinjectModule
    {
        private readonly IEnumerable<Type> redirectTypes;
        private readonly IKernel targetKernel;
        public KernelRedirectModule(IEnumerable<Type> redirectTypes,IKernel targetKernel)
        {
            this.redirectTypes = redirectTypes;
            this.targetKernel = targetKernel;
        }
        public override void Load()
        {
            foreach (var type in redirectTypes)
            {
                // A local copy per iteration gives each lambda its own type, whatever the language
                // version's scoping of the foreach variable.
                var capType = type;
                Bind(capType).ToMethod(q => targetKernel.Get(capType));
            }
        }

        public override string Name
        {
            get
            {
                if (ModuleName!=null)
                {
                    return ModuleName;
                }
                // Ninject refuses to load two modules with the same name, so giving ModuleName
                // distinct values lets several redirect modules share one kernel.
                return base.Name;
            }
        }

        public string ModuleName { get;set; }
    }
}
