/*
 * Makes every ILog resolved through Ninject an EntLibLog, so logging goes through the static Log
 * class.
 */
using Nailhang;
using Ninject.Modules;

namespace Welsario.MultiVox.Base.Logs
{
	[ModuleDescription("Модуль для вывода логов через Welsario.EntLib")]
	[Module]
	public class LogsModule : NinjectModule
	{
		public override void Load()
		{
			Bind<ILog>().To<EntLibLog>();
		}
	}
}
