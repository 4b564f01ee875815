using System;

namespace Welsario.Framework
{
	/// <summary>
	/// The native window that owns windows the program opens (e.g. dialogs of other UI kits).
	/// </summary>
	public interface IWin32Host
	{
		IntPtr HostWindowHandle { get; }
	}
}
