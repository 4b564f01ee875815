/*
 * Binds IStoreToLocalDicomStorage to StoreToLocalStorage in Ninject, and with no scope given every
 * resolution creates a new instance.
 */
using Welsario.MultiVox.Base.LocalDICOMStorage.Base;
using Welsario.MultiVox.Base.LocalDICOMStorage.Processing;
using Ninject.Modules;

namespace Welsario.MultiVox.Base.LocalDICOMStorage
{
	internal class Module : NinjectModule
	{
		public override void Load()
		{
			Bind<IStoreToLocalDicomStorage>().To<StoreToLocalStorage>();
		}
	}
}
