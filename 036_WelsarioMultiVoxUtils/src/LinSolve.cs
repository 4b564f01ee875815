/*
 * Solves a square linear system A·x = b using 1-based arrays whose index 0 is unused. SolveSystem
 * copies its inputs and factors the copy with Lu.LuDecomposition. It then hands the packed factors
 * and pivot rows to SolveSystemLU, which reorders b, runs forward substitution through the unit
 * lower factor L and back substitution through the upper factor U.
 */
namespace Welsario.MultiVox.Utils
{
    public static class LinSolve
    {

        public static bool SolveSystemLU(ref double[,] a, ref int[] pivots, double[] b, int n, ref double[] x)
        {
            bool result = false;
            double[] y = new double[0];
            int i = 0;
            double v = 0;
            int j = 0;

            // Works on a copy, so the pivot swaps below leave the caller's right-hand side
            // unchanged.
            b = (double[])b.Clone();
            y = new double[n + 1];
            x = new double[n + 1];

            result = true;
            // A zero on U's diagonal means the matrix is singular. By then x has already been
            // replaced by a zero array, and false is returned.
            i = 1;
            while (i <= n)
            {
                if (a[i, i] == 0)
                {
                    result=false;
                    return result;
                }
                i = i + 1;
            }
            i = 1;
            // Swaps are replayed in increasing row order, the same order in which LuDecomposition
            // swapped rows, so b ends up permuted exactly like A.
            while (i <= n)
            {
                if (pivots[i] != i)
                {
                    v = b[i];
                    b[i] = b[pivots[i]];
                    b[pivots[i]] = v;
                }
                i = i + 1;
            }
            // L has an implicit unit diagonal, so y[i] needs no division. Example with n=1,
            // a[1,1]=2, b[1]=4: y[1]=4, then x[1]=4/2=2.
            y[1] = b[1];
            i = 2;
            while (i <= n)
            {
                j = i - 1;
                v = 0.0;
                int v2 = 1;
                while (v2 <= j)
                {
                    v = v + a[i, v2] * y[v2];
                    v2 = v2 + 1;
                }
                y[i] = b[i] - v;
                i = i + 1;
            }
            x[n] = y[n] / a[n, n];
            i = n - 1;
            while (i >= 1)
            {
                int j2 = i + 1;
                v = 0.0;
                int v2 = j2;
                while (v2 <= n)
                {
                    v = v + a[i, v2] * x[v2];
                    v2 = v2 + 1;
                }
                x[i] = (y[i] - v) / a[i, i];
                i = i - 1;
            }
            return result;
        }


        public static bool SolveSystem(double[,] a, double[] b, int n, ref double[] x)
        {
            int[] pivots = new int[0];

            // The copies keep the caller's matrix and vector intact, since the factorisation
            // overwrites its argument.
            a = (double[,])a.Clone();
            b = (double[])b.Clone();

            Welsario.MultiVox.Utils.Lu.LuDecomposition(ref a, n, n, ref pivots);
            return SolveSystemLU(ref a, ref pivots, b, n, ref x);
        }

    }
}
