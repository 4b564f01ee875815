/*
 * Declares HLinesShape as a LinesShape subtype with no added behaviour.
 */
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Overlay;

namespace Welsario.MultiVox.ExtendedMeasurements
{
    public class HLinesShape : LinesShape
    {
    }
}
