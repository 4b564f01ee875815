using System.Collections.Generic;
using System.Linq;
using Welsario.MultiVox.Base.LAMath;

namespace Welsario.MultiVox.BaseControllers.Snakes.Base
{
    /// <summary>
    /// Class contains points of snakes path.
    /// </summary>
    public class Snake
    {
        /// <summary>
        /// Constructor for Snake.
        /// </summary>
        /// <param name="points"></param>
        public Snake(IEnumerable<Vector2> points)
        {
            // The sequence is enumerated once and copied, so later changes to the source do not
            // alter the path.
            SnakePath = points.ToArray();
        }

        /// <summary>
        /// A point collection.
        /// </summary>
        public Vector2[] SnakePath
        {
            get;
            private set;
        }
    }
}
