/*
 * Curve shapes for a lookup table; Sinusoidal is an alias sharing SShape's value.
 */
namespace Welsario.Imaging
{
    public enum LutShape
    {
        Linear,
        Logarithmic,
        Exponential,
        SShape,
        Sinusoidal = SShape
    }
}
