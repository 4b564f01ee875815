/*
 * Pair of doubles used as the result of SolveEquation2x2, where NaN in both components marks a
 * system without a solution.
 */
namespace Welsario.MultiVox.Base.LAMath
{
    public struct double2
    {
        /// <summary>
        /// the X component
        /// </summary>
        public double X;
        /// <summary>
        /// the Y component
        /// </summary>
        public double Y;

        public double2(double x, double y)
        {
            X = x;
            Y = y;
        }

        public static double2 NaN
        {
            get
            {
                return new double2(double.NaN, double.NaN);
            }
        }

        /// <summary>
        /// True when neither component is NaN; infinite components still count as valid.
        /// </summary>
        public bool Validate()
        {
            return !(double.IsNaN(X) || double.IsNaN(Y));
        }
    }
}
