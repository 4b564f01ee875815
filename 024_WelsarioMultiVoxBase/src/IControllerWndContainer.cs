/*
 * Exposes the sequence of IControllerWindow instances held by a container.
 */
using System.Collections.Generic;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
namespace Welsario.MultiVox.Base
{
	public interface IControllerWndContainer
	{
		IEnumerable<IControllerWindow> ControllerWindows
		{
			get;
		}
	}
}
