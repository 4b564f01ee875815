/*
 * Exposes an array of shapes through a getter and a separate setter method.
 */
using Welsario.Framework;

namespace Welsario.Imaging.Overlay
{
	public interface IReferencedShape
	{
		Shape[] ReferencedShapes { get; }
		void SetReferencedShapes(Shape[] shapes);
	}
}
