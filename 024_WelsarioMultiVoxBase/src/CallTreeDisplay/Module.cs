/*
 * Ninject module that wires the call-tree display. Load registers the view model as one shared
 * instance and registers the module itself as the WinForms view factory.
 */
using System.Windows.Forms;
using Welsario.MultiVox.Base.CallTreeDisplay.Base;
using Welsario.MultiVox.Base.CallTreeDisplay.View;
using Welsario.MultiVox.Base.CallTreeDisplay.ViewModel;
using Nailhang;
using Ninject;
using Ninject.Modules;

namespace Welsario.MultiVox.Base.CallTreeDisplay
{
    [Module]
    [ModuleDescription("Модуль отображения дерева вызовов CallTree")]
    public class Module:NinjectModule,IWinFormsViewFactory
    {
        public override void Load()
        {
            Kernel.Bind<CallsViewModel>().ToSelf().InSingletonScope();
            Kernel.Bind<IWinFormsViewFactory>().ToConstant(this).InTransientScope();
        }

        /// <summary>
        /// Resolves DisplayGroups through Kernel, which is available only once this module is
        /// loaded.
        /// </summary>
        public UserControl CreateView()
        {
            return Kernel.Get<DisplayGroups>();
        }
    }
}
