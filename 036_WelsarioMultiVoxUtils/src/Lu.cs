/*
 * Factors a matrix into lower and upper triangular parts with partial pivoting, using 1-based
 * arrays whose row and column 0 are unused. LuDecomposition overwrites the matrix in place.
 * Afterwards the strict lower part holds the multipliers of a unit lower factor L, the upper part
 * holds U, and pivots[j] records which row was swapped into row j. LuDecompositionUnpacked runs it
 * on a copy and spreads the packed result into separate L and U arrays.
 */
using System;
using System.Linq;

namespace Welsario.MultiVox.Utils
{
    public static class Lu
    {
        public static void LuDecomposition(ref double[,] a, int m, int n, ref int[] pivots)
        {
            int i = 0;
            int pivotrow = 0;
            int j = 0;
            double[] scaling = new double[0];
            double f = 0;
            int k = 0;
       
            // Both buffers are sized before the empty check, so an m or n of zero still returns a
            // one-element pivots array.
            pivots = new int[System.Math.Min(m, n) + 1];
            scaling = new double[System.Math.Max(m, n) + 1];
            if(((m == 0) | (n == 0)))
            {
                return;
            }
            j = 1;
            while (j <= System.Math.Min(m, n))
            {
                // Picks the row at or below j with the largest absolute value in column j; on a
                // tie the earlier row is kept. Example: if column j holds 1 in row j and 3 in row
                // j+1, row j+1 is chosen and the multiplier left below becomes 1/3.
                pivotrow = j;
                i = j + 1;
                while (i <= m)
                {
                    if (System.Math.Abs(a[i, j]) > System.Math.Abs(a[pivotrow, j]))
                    {
                        pivotrow = i;
                    }
                    i = i + 1;
                }
                pivots[j] = pivotrow;
                // When the best pivot is zero, the column is all zero from row j down. No scaling
                // happens, and the update below then subtracts only zero multiples.
                if (a[pivotrow, j] != 0.0)
                {
                    // The whole row is swapped, including the multipliers already stored in
                    // columns before j. The scaling array serves only as a temporary row here.
                    if (pivotrow != j)
                    {
                        k = 1;
                        while (k <= n)
                        {
                            scaling[k] = a[j, k];
                            k = k + 1;
                        }
                        k = 1;
                        while (k <= n)
                        {
                            a[j, k] = a[pivotrow, k];
                            k = k + 1;
                        }
                        k = 1;
                        while (k <= n)
                        {
                            a[pivotrow, k] = scaling[k];
                            k = k + 1;
                        }
                    }
                    if (j < m)
                    {
                        // pivotrow is reused here only as the start index j+1.
                        pivotrow = j + 1;
                        f = 1 / a[j, j];
                        k = pivotrow;
                        while (k <= m)
                        {
                            a[k, j] = f * a[k, j];
                            k = k + 1;
                        }
                    }
                }
                // Updates the trailing block. Each row below j loses its multiplier a[i, j] times
                // row j over columns j+1 to n, and the multipliers themselves stay intact.
                if (j < System.Math.Min(m, n))
                {
                    pivotrow = j + 1;
                    i = j + 1;
                    while (i <= m)
                    {
                        f = a[i, j];
                        k = pivotrow;
                        while (k <= n)
                        {
                            a[i, k] = a[i, k] - f * a[j, k];
                            k = k + 1;
                        }
                        i = i + 1;
                    }
                }
                j = j + 1;
            }
        }

        public static void LuDecompositionUnpacked(double[,] a, int m, int n, ref double[,] l, ref double[,] u, ref int[] pivots)
        {
            int i = 0;
            int j = 0;
            int minmn = 0;
            // The copy leaves the caller's matrix unchanged.
            a = (double[,])a.Clone();

            // On empty input, l, u and pivots are returned as they were passed in.
            if (((m == 0) | (n == 0)))
            {
                return;
            }
            minmn = System.Math.Min(m, n);
            // L is m by min(m,n) and U is min(m,n) by n, so for a non-square matrix one of them is
            // rectangular.
            l = new double[m + 1, minmn + 1];
            u = new double[minmn + 1, n + 1];
            LuDecomposition(ref a, m, n, ref pivots);
            i = 1;
            while (i <= m)
            {
                j = 1;
                while (j <= minmn)
                {
                    // L gets zeros above the diagonal and ones on it, because the packed form
                    // stores only the multipliers below the diagonal.
                    if (j > i)
                    {
                        l[i, j] = 0;
                    }
                    if (j == i)
                    {
                        l[i, j] = 1;
                    }
                    if (j < i)
                    {
                        l[i, j] = a[i, j];
                    }
                    j = j + 1;
                }
                i = i + 1;
            }
            i = 1;
            while (i <= minmn)
            {
                j = 1;
                while (j <= n)
                {
                    // U takes the diagonal and everything to its right from the packed array, with
                    // zeros below.
                    if (j < i)
                    {
                        u[i, j] = 0;
                    }
                    if (j >= i)
                    {
                        u[i, j] = a[i, j];
                    }
                    j = j + 1;
                }
                i = i + 1;
            }
        }

    }
}
