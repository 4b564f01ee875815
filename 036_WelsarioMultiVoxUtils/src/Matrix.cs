/*
 * Dense matrix routines on 1-based arrays with row and column 0 unused. Inverse factors a square
 * matrix in place with Lu.LuDecomposition and passes the packed factors to InverseLU. InverseLU
 * inverts U with InvTriangular, removes L column by column and then undoes the row pivoting as
 * column swaps, leaving the inverse in the same array. Multiply and TransposeMatrix stand alone. A
 * zero diagonal entry in U makes Inverse and InverseLU return false, with the array left partly
 * transformed.
 */
namespace Welsario.MultiVox.Utils
{
    public static class Matrix
    {
        public static bool InverseLU(ref double[,] a, ref int[] pivots, int n)
        {
            bool result = false;
            double[] work = new double[0];
            int i = 0;
            int k = 0;
            int kb = 0;
            int kp1 = 0;
            double v = 0;
            int j = 0;
            result = true;
            if (n == 0)
            {
                return result;
            }
            work = new double[n + 1];
            // Inverts the non-unit upper factor in place. This call neither reads nor writes the
            // strict lower part, which holds L's multipliers.
            if (!InvTriangular(ref a, n, true, false))
            {
                result = false;
                return result;
            }
            // Solves X·L = inv(U) from the last column back. Column k of L below the diagonal is
            // moved into work and cleared. Column k of the result then loses the combination of
            // the finished columns k+1..n weighted by those multipliers. Working right to left
            // ensures those columns are final when they are used.
            k = n;
            while (k >= 1)
            {
                i = k + 1;
                while (i <= n)
                {
                    work[i] = a[i, k];
                    a[i, k] = 0;
                    i = i + 1;
                }
                if (k < n)
                {
                    kp1 = k + 1;
                    i = 1;
                    while (i <= n)
                    {
                        v = 0.0;
                        j = kp1;
                        while (j <= n)
                        {
                            v = v + a[i, j] * work[j];
                            j = j + 1;
                        }
                        a[i, k] = a[i, k] - v;
                        i = i + 1;
                    }
                }
                k = k - 1;
            }
            // Row swaps of the factorisation become column swaps of the inverse and are undone in
            // reverse order. For pivots from a square LuDecomposition, pivots[n] is always n, so
            // the loop starts at n-1.
            k = n - 1;
            while (k >= 1)
            {
                kb = pivots[k];
                if (kb != k)
                {
                    j = 1;
                    while (j <= n)
                    {
                        work[j] = a[j, k];
                        j = j + 1;
                    }
                    j = 1;
                    while (j <= n)
                    {
                        a[j, k] = a[j, kb];
                        j = j + 1;
                    }
                    j = 1;
                    while (j <= n)
                    {
                        a[j, kb] = work[j];
                        j = j + 1;
                    }
                }
                k = k - 1;
            }
            return result; 
        }

        public static bool Inverse(ref double[,] a, int n)
        {
            int[] pivots = new int[0];

            // Unlike SolveSystem, no copy is made: the caller's array is overwritten first with
            // the factors and then with the inverse.
            Welsario.MultiVox.Utils.Lu.LuDecomposition(ref a, n, n, ref pivots);
            return InverseLU(ref a, ref pivots, n);
        }


        /// <summary>
        /// Computes c = a·b for an n by m matrix a and an m by k matrix b. c must already have at
        /// least n+1 rows and k+1 columns, and each entry from [1,1] to [n,k] is reset to zero
        /// before summing.
        /// </summary>
        public static void Multiply(int n, int m, int k, ref double[,] a, ref double[,] b, ref double[,] c)
        {
            int j = 0;
            int l = 0;
            int v = 0;

            j = 1;
            while (j <= n)
            {
                l = 1;
                while (l <= k)
                {
                    c[j, l] = 0;
                    v = 1;
                    while (v <= m)
                    {
                        c[j, l] = c[j, l] + a[j, v] * b[v, l];
                        v = v + 1;
                    }
                    l = l + 1;
                }
                j = j + 1;
            }
        }

        public static void TransposeMatrix(ref double[,] matrix,int rows, int columns)
        {
            int i; int j;
            double iTemp;
            // Swaps matrix[i,j] with matrix[j,i] for every j up to both i and columns. Each
            // off-diagonal pair is visited once, and diagonal entries swap with themselves. The
            // array itself is changed and keeps its dimensions.
            for (i = 1; i <= rows; i++)
            {
                for (j = 1; j <= columns && j <= i; j++)
                {
                    iTemp = matrix[i, j];
                    matrix[i, j] = matrix[j, i];
                    matrix[j, i] = iTemp;
                }
            }
        }


        /// <summary>
        /// Inverts an upper or lower triangular matrix in place, one column at a time, and returns
        /// false on a zero diagonal entry. For a unit triangular matrix the diagonal is taken as 1,
        /// never checked and left unchanged.
        /// </summary>
        public static bool InvTriangular(ref double[,] a, int n, bool isupper, bool isunittriangular)
        {
            bool result = false;
            bool nounit = false;
            int i = 0;
            int j = 0;
            int k = 0;
            int nm1 = 0;
            int nmj = 0;
            double v = 0;
            double ajj = 0;
            double[] t = new double[0];
            int vi = 0;

            result = true;
            t = new double[n + 1];
            nounit = !isunittriangular;
            if (isupper)
            {
                // The upper case runs left to right: when column j is processed, columns 1..j-1
                // already hold the inverse of the leading block.
                j = 1;
                while (j <= n)
                {
                    if (nounit)
                    {
                        if (a[j, j] == 0)
                        {
                            // Columns before j are already inverted when false is returned here.
                            result = false;
                            return result;
                        }
                        a[j, j] = 1 / a[j, j];
                        // ajj holds -1/a[j,j], the factor applied after the product below.
                        ajj = -a[j, j];
                    }
                    else
                    {
                        ajj = -1;
                    }
                    if (j > 1)
                    {
                        nm1 = j - 1;
                        vi = 1;
                        while (vi <= nm1)
                        {
                            // The original column above the diagonal is saved in t because it is
                            // overwritten while the product is formed.
                            t[vi] = a[vi, j];
                            vi = vi + 1;
                        }
                        i = 1;
                        // Multiplies the inverted leading upper-triangular block by t: a[i,j] =
                        // a[i,i]·t[i] + sum over vi from i+1 to j-1 of a[i,vi]·t[vi]. Example
                        // [[2,4],[0,4]]: a[1,1]=0.5, a[2,2]=0.25, t[1]=4, so a[1,2]=0.5·4=2, and
                        // scaling by -0.25 gives -0.5.
                        while (i <= j - 1)
                        {
                            if (i < j - 1)
                            {
                                v = 0.0;
                                vi = i + 1;
                                while (vi <= nm1)
                                {
                                    v = v + a[i, vi] * t[vi];
                                    vi = vi + 1;
                                }
                            }
                            else
                            {
                                v = 0;
                            }
                            if (nounit)
                            {
                                a[i, j] = v + a[i, i] * t[i];
                            }
                            else
                            {
                                a[i, j] = v + t[i];
                            }
                            i = i + 1;
                        }
                        vi = 1;
                        while (vi <= nm1)
                        {
                            a[vi, j] = ajj * a[vi, j];
                            vi = vi + 1;
                        }
                    }
                    j = j + 1;
                }
            }
            else
            {
                // The lower case mirrors this from the last column back, so columns j+1..n already
                // hold the inverse of the trailing block when column j is formed.
                j = n;
                while (j >= 1)
                {
                    if (nounit)
                    {
                        if (a[j, j] == 0)
                        {
                            result = false;
                            return result;
                        }
                        a[j, j] = 1 / a[j, j];
                        ajj = -a[j, j];
                    }
                    else
                    {
                        ajj = -1;
                    }
                    if (j < n)
                    {
                        nmj = n - j;
                        vi = j + 1;
                        while (vi <= n)
                        {
                            t[vi] = a[vi, j];
                            vi = vi + 1;
                        }
                        i = j + 1;
                        while (i <= n)
                        {
                            // Sums a[i,vi]·t[vi] over the already inverted rows between j and i;
                            // the row just below the diagonal has no such terms.
                            if (i > j + 1)
                            {
                                v = 0.0;
                                vi = j + 1;
                                while (vi <= i - 1)
                                {
                                    v = v + a[i, vi] * t[vi];
                                    vi = vi + 1;
                                }
                            }
                            else
                            {
                                v = 0;
                            }
                            if (nounit)
                            {
                                a[i, j] = v + a[i, i] * t[i];
                            }
                            else
                            {
                                a[i, j] = v + t[i];
                            }
                            i = i + 1;
                        }
                        vi = j + 1;
                        while (vi <= n)
                        {
                            a[vi, j] = ajj * a[vi, j];
                            vi = vi + 1;
                        }
                    }
                    j = j - 1;
                }
            }
            return result;
        }

    }
}
