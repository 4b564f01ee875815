/*
 * Vertical variant of LinesShape; type tests in LinesShape pick its label anchor and cursor.
 */
namespace Welsario.MultiVox.ExtendedMeasurements
{
    public class VLinesShape : LinesShape
    {
    }
}
