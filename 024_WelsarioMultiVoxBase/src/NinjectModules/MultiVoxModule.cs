/*
 * Binds the image loader, two preset storages and the mouse lock, then loads WinFormsModule into
 * the same kernel. Each preset storage is cached in a 30-second timer scope and gets its storage
 * name as a constructor argument. SuspendTimer and ResumeTimer replace the overlay storage binding
 * and use the module's kernel, so they only work after Load. SuspendTimer makes the binding
 * transient, so every resolve builds a new storage. ResumeTimer restores the 30-second reuse.
 */
using System;
using Welsario.MultiVox.Base.PresetManagement;
using Welsario.MultiVox.Base.PresetManagement.Models;
using Welsario.MultiVox.Configuration;
using Ninject.Modules;
using Ninject.Parameters;
using Ninject.Syntax;
using Welsario.MultiVox.Base.ImagePatching;
using Welsario.MultiVox.Base.NinjectExtensions;

namespace Welsario.MultiVox.Base.NinjectModules
{
    public class MultiVoxModule:NinjectModule
    {
        public override void Load()
        {
            Bind<IDbImagesLoader>().To<MultiVoxImagesLoader>();
            // The argument name "storageName" must match the constructor parameter name of
            // MultiVoxPresetStorage, or resolution fails.
            Bind<IPresetStorage<PatchRules>>().To<MultiVoxPresetStorage<PatchRules>>()
                .InTimerScope(TimeSpan.FromSeconds(30))
                .WithConstructorArgument("storageName", "LoadingPatches");
            Bind<IPresetStorage<StorageOverlay>>().To<MultiVoxPresetStorage<StorageOverlay>>()
                .InTimerScope(TimeSpan.FromSeconds(30))
                .WithConstructorArgument("storageName", "Overlays");
            Bind<IMouseAccess>().To<MouseLock>().InSingletonScope();
            // WinFormsModule supplies the IWin32Window binding used by other modules in this
            // kernel.
            Kernel.Load(new WinFormsModule());

        }

        public void SuspendTimer()
        {
            // No scope is given, so this falls back to transient: each resolve creates a new
            // overlay storage with no caching.
            Rebind<IPresetStorage<StorageOverlay>>().To<MultiVoxPresetStorage<StorageOverlay>>()
                .WithConstructorArgument("storageName", "Overlays");
        }

        public void ResumeTimer()
        {
            Rebind<IPresetStorage<StorageOverlay>>().To<MultiVoxPresetStorage<StorageOverlay>>()
                .InTimerScope(TimeSpan.FromSeconds(30))
                .WithConstructorArgument("storageName", "Overlays");
        } 
    }
}
