/*
 * Loads a 3D cube identified by a Guid.
 */
using System;

namespace Welsario.MultiVox.Base
{
	public interface IMultiVox3D
	{
		void LoadCube3D(Guid g);
	}
}
