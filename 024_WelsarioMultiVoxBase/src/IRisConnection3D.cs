/*
 * Lists the 3D cubes of an exam and deletes a cube by Guid.
 */
using System;
using Welsario.MultiVox.Info;
namespace Welsario.MultiVox.Base
{
	public interface IRisConnection3D
	{
		Cube3DInfo[] GetCubesForExam(Guid exam);
		void DeleteCube(Guid cubeGuid);
	}
}
