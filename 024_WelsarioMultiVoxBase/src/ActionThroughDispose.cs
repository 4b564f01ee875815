using System;

namespace Welsario.MultiVox.Base
{
	/// <summary>
	/// Runs the given action when disposed, once; later Dispose calls do nothing.
	/// </summary>
	public class ActionThroughDispose : IDisposable
	{
		private Action action;

		public ActionThroughDispose(Action action)
		{
			this.action = action;
		}

		public void Dispose()
		{
			var a = action;
			action = null;
			if (a != null)
				a();
		}
	}
}
