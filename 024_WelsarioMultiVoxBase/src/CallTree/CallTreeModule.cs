/*
 * Registers one shared StackCallContext with Ninject and exposes that same instance as both
 * ICallContext and ICallStorage, so calls recorded through one are read back through the other.
 */
namespace Welsario.MultiVox.Base.CallTree
{
	using Nailhang;
	using Ninject;
	using Ninject.Modules;

	[Module]
	[ModuleDescription("Модуль регистрации вызовов метода. Используется для отладки, когда метод дергается слишком часто")]
	public class CallTreeModule : NinjectModule
	{
		public override void Load()
		{
			Kernel.Bind<Processing.StackCallContext>().ToSelf().InSingletonScope();
			// Resolving through Kernel.Get keeps both interfaces on the singleton bound above
			// rather than on separate instances.
			Kernel.Bind<Base.ICallContext>().ToMethod(w => Kernel.Get<Processing.StackCallContext>()).InSingletonScope();
			Kernel.Bind<Base.ICallStorage>().ToMethod(w => Kernel.Get<Processing.StackCallContext>()).InSingletonScope();
		}
	}
}
