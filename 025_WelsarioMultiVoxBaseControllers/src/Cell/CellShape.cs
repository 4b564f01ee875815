/*
 * Declares CellShape, a Line subtype that adds no members of its own.
 */
using Welsario.Imaging.Overlay;
using Welsario.Imaging.Overlay.Serialization;

namespace Welsario.MultiVox.BaseControllers.Cell
{
    public class CellShape : Line
    {
    }
}
