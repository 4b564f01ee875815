using System;

namespace Welsario.Framework
{
	/// <summary>
	/// Thrown when the user cancels a running operation (a progress's Cancel); callers catch it to stop quietly.
	/// </summary>
	[Serializable]
	public class CancelException : Exception
	{
		public CancelException()
			: base("The operation was cancelled.")
		{
		}
	}
}
