/*
 * Opens the application options dialog through its controller command inside a test context, then
 * shuts down the current dispatcher.
 */
using NUnit.Framework;
using Welsario.MultiVox.BaseControllers.AppOptionsDisplay;
using Welsario.MultiVox.Base;
using System.Windows.Threading;

namespace Welsario.MultiVox.BaseControllers.Tests.AppOptionsDisplay
{
	[TestFixture]
	class Display
	{
		[Test, RequiresSTA]
		public void ShowDialog()
		{
			using (new Base.MVoxTestContextHelper(false, false))
			{
				new Controller().ShowAppOptionsCommand.Execute();
				Dispatcher.CurrentDispatcher.InvokeShutdown();
			}
		}
	}
}
