/*
 * Fills caller-allocated fx and fy arrays with force components for the points.
 */
using Welsario.MultiVox.Base.LAMath;

namespace Welsario.MultiVox.BaseControllers.Snakes.Base
{
    public interface IForceProvider
    {
        void GetForce(Vector2[] points, double[] fx, double[] fy);
    }
}
