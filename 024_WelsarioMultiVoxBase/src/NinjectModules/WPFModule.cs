/*
 * Binds the file and folder selectors. The save-file selector is built by Ninject's constructor
 * choice, while the folder selector is always built with the kernel's current IWin32Window as its
 * parent.
 */
using Welsario.WPF;
using Ninject;
using Ninject.Modules;
using Ninject.Parameters;
using Ninject.Syntax;

namespace Welsario.MultiVox.Base.NinjectModules
{
    public class WPFModule:NinjectModule
    {
        public override void Load()
        {
            Bind<ISaveFileSelector>().To<WinFormsDialogsSelector>();
            Bind<IFolderSelector>().ToMethod(w => new WinFormsDialogsSelector(Kernel.Get<System.Windows.Forms.IWin32Window>()));
        }
    }
}
