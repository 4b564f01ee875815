/*
 * Loads database images given an array of their Guids.
 */
using System;

namespace Welsario.MultiVox.Base
{
	public interface IDbImagesLoader
	{
		void LoadImages(Guid[] images);
	}
}
