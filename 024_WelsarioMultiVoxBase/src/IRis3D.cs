/*
 * Stores and fetches 3D cubes for an exam as an XML header with thumbnail bytes. The thumbnail
 * width and height come back through out parameters.
 */
using System;
using Welsario.MultiVox.Info;

namespace Welsario.MultiVox.Base
{
	public interface IRis3D
	{
		Cube3DInfo SaveCube3D(Guid examGuid, string cubeXmlHeader, byte[] thumbnailData);
		string GetCube3DHeader(Guid cube3D);
		byte[] GetCube3DThumbnail(Guid cubeGuid, out int width, out int height);
	}
}
