/*
 * Mammography view projections for each breast side, plus a two-valued direction.
 */
namespace Welsario.MultiVox.Base.Mammography
{
    public enum Projection
    {
        MLOLeft,
        MLORight,
        CCLeft,
        CCRight,
    }

    public enum Direction
    {
        Direct,
        Reverse,
    }
}
