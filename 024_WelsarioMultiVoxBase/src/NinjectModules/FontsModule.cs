/*
 * Binds IFontsContainer to DefaultFontsContainer as a singleton, so the whole kernel shares one
 * fonts container.
 */
using Welsario.MultiVox.Base.Fonts;
using Ninject.Modules;

namespace Welsario.MultiVox.Base.NinjectModules
{
    public class FontsModule:NinjectModule
    {
        public override void Load()
        {
            Bind<IFontsContainer>().To<DefaultFontsContainer>().InSingletonScope();
        }
    }
}
