namespace Welsario.MultiVox.Base.Native
{
    /// <summary>
    /// Point Structure with int X and Y values
    /// </summary>
    public struct Point2D_Int
    {
        /// <summary>
        /// The X coordinate
        /// </summary>
        public int X;

        /// <summary>
        /// The Y coordinate
        /// </summary>
        public int Y;

        /// <summary>
        /// Initializes a new instance of the <see cref="Point2D_Int"/> struct.
        /// </summary>
        /// <param name="x">The X coordinate.</param>
        /// <param name="y">The Y coordinate.</param>
        public Point2D_Int(int x, int y)
        {
            // A struct constructor must assign both fields. A default instance has X and Y of
            // zero.
            X = x;
            Y = y;
        }
    }
}
