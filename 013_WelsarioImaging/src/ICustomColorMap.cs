/*
 * Lets callers supply their own colour mapping into a packed lookup table.
 */
namespace Welsario.Imaging
{
    public interface ICustomColorMap
    {
        void FillLutBuffer(float[] sourceValues, uint[] destLutTable, uint scale);
    }
}
