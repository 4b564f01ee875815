/*
 * Attribute recording a controller type, given to the constructor and settable afterwards.
 */
using System;

namespace Welsario.MultiVox.Base.Controllers
{
	public class ControllerUserControlAttribute : Attribute
	{
		public Type ControllerType { get; set; }

		public ControllerUserControlAttribute(Type controllerType)
		{
			ControllerType = controllerType;
		}
	}
}
