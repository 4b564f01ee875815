/*
 * Exposes a SimplePlane together with its 2D scale as a SizeF.
 */
using System.Drawing;
namespace Welsario.MultiVox.Base
{
	public interface ISimplePlaneContainer
	{
		SimplePlane Plane{get;}
		SizeF Scale { get; }
	}
}
