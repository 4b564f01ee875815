internal partial class RadiusEstimator
{
    public RadiusEstimator()
    {
    }

    /// <summary>
    /// Reads the edge array bounds from the graph, with the start pointer at byte 12 and the end
    /// pointer at byte 16. It then frees edge e's point buffer if it has one and clears the edge's
    /// byte at offset 20. The edge itself stays in the array.
    /// </summary>
    public static unsafe void RemoveEdgeSimple(graph* Graph, int e)
    {
        byte* edges = *(byte**)((byte*)Graph + 12);
        // Edges are 36 bytes each, so the count is the byte span between the two pointers divided
        // by 36.
        long edgeCount = (*(byte**)((byte*)Graph + 16) - edges) / 36;
        // The unsigned compare makes a negative e fail the range check as well.
        if ((uint)e >= (uint)edgeCount)
        {
            Mv3DMath._invalid_parameter_noinfo();
        }
        graphedge* edge = (graphedge*)(edges + e * 36);
        void* points = *(void**)((byte*)edge + 16);
        // Nulling the pointer after freeing lets a repeated call on the same edge skip the free.
        if (points != null)
        {
            Mv3DMath.FreeNative(points);
            *(void**)((byte*)edge + 16) = null;
        }
        *((byte*)edge + 20) = 0;
    }

    /// <summary>
    /// Returns a trimmed mean from a 201-bin histogram: radiuses[v] is the count for value v, dim
    /// is taken as the sample count and sum as the value-weighted total. The lowest 10% and the
    /// highest 30% of samples are dropped.
    /// </summary>
    public static unsafe byte ComputeRadius(int* radiuses, int dim, int sum)
    {
        // Fewer than 30 samples yields 255 instead of a mean.
        if (dim < 30)
        {
            return 255;
        }
        double total = dim;
        // With dim=100 this gives upperCut=30, lowerCut=10 and kept=60.
        int upperCut = (int)(total * 0.3);
        int lowerCut = (int)(total * 0.1);
        int kept = dim - (lowerCut + upperCut);

        int lowerSum = 0;
        int low;
        // Consumes whole bins from value 0 upward while each fits inside the remaining cut, adding
        // their weighted values. The bin that would overfill the cut contributes only the leftover
        // count, at its own value.
        for (low = 0; low < 201; low++)
        {
            int amount = radiuses[low];
            if (lowerCut <= amount)
            {
                break;
            }
            lowerCut -= amount;
            lowerSum += amount * low;
        }
        if (low < 201)
        {
            lowerSum += low * lowerCut;
        }

        int upperSum = 0;
        int high;
        // Applies the same trimming from value 200 downward for the top cut.
        for (high = 200; high >= 0; high--)
        {
            int amount = radiuses[high];
            if (upperCut <= amount)
            {
                break;
            }
            upperCut -= amount;
            upperSum += amount * high;
        }
        if (high >= 0)
        {
            upperSum += high * upperCut;
        }
        // Example: 50 samples of 2 and 50 of 5 (sum 350) give lowerSum=2·10=20 and
        // upperSum=5·30=150. The result is (350−150−20)/60=3, the mean of the 40 twos and 20 fives
        // kept.
        return (byte)((sum - upperSum - lowerSum) / kept);
    }
}

internal partial class RadiusCalculator
{
    public RadiusCalculator()
    {
    }

    /// <summary>
    /// Same edge removal as RadiusEstimator.RemoveEdgeSimple: frees the point buffer at edge offset
    /// 16, nulls it and clears the byte at offset 20.
    /// </summary>
    public static unsafe void RemoveEdgeSimple(graph* Graph, int e)
    {
        byte* edges = *(byte**)((byte*)Graph + 12);
        long edgeCount = (*(byte**)((byte*)Graph + 16) - edges) / 36;
        if ((uint)e >= (uint)edgeCount)
        {
            Mv3DMath._invalid_parameter_noinfo();
        }
        graphedge* edge = (graphedge*)(edges + e * 36);
        void* points = *(void**)((byte*)edge + 16);
        if (points != null)
        {
            Mv3DMath.FreeNative(points);
            *(void**)((byte*)edge + 16) = null;
        }
        *((byte*)edge + 20) = 0;
    }

    /// <summary>
    /// Same trimmed mean as RadiusEstimator.ComputeRadius, dropping the lowest 10% and the highest
    /// 30% of histogram samples.
    /// </summary>
    public static unsafe byte ComputeRadius(int* radiuses, int dim, int sum)
    {
        if (dim < 30)
        {
            return 255;
        }
        double total = dim;
        int upperCut = (int)(total * 0.3);
        int lowerCut = (int)(total * 0.1);
        int kept = dim - (lowerCut + upperCut);

        int lowerSum = 0;
        int low;
        for (low = 0; low < 201; low++)
        {
            int amount = radiuses[low];
            if (lowerCut <= amount)
            {
                break;
            }
            lowerCut -= amount;
            lowerSum += amount * low;
        }
        if (low < 201)
        {
            lowerSum += low * lowerCut;
        }

        int upperSum = 0;
        int high;
        for (high = 200; high >= 0; high--)
        {
            int amount = radiuses[high];
            if (upperCut <= amount)
            {
                break;
            }
            upperCut -= amount;
            upperSum += amount * high;
        }
        if (high >= 0)
        {
            upperSum += high * upperCut;
        }
        return (byte)((sum - upperSum - lowerSum) / kept);
    }
}

internal partial class RadiusSolver
{
    public RadiusSolver()
    {
    }

    /// <summary>
    /// Identical to the other two RemoveEdgeSimple copies, including the 36-byte edge stride.
    /// </summary>
    public static unsafe void RemoveEdgeSimple(graph* Graph, int e)
    {
        byte* edges = *(byte**)((byte*)Graph + 12);
        long edgeCount = (*(byte**)((byte*)Graph + 16) - edges) / 36;
        if ((uint)e >= (uint)edgeCount)
        {
            Mv3DMath._invalid_parameter_noinfo();
        }
        graphedge* edge = (graphedge*)(edges + e * 36);
        void* points = *(void**)((byte*)edge + 16);
        if (points != null)
        {
            Mv3DMath.FreeNative(points);
            *(void**)((byte*)edge + 16) = null;
        }
        *((byte*)edge + 20) = 0;
    }

    /// <summary>
    /// Identical trimmed mean; it returns 255 for fewer than 30 samples.
    /// </summary>
    public static unsafe byte ComputeRadius(int* radiuses, int dim, int sum)
    {
        if (dim < 30)
        {
            return 255;
        }
        double total = dim;
        int upperCut = (int)(total * 0.3);
        int lowerCut = (int)(total * 0.1);
        int kept = dim - (lowerCut + upperCut);

        int lowerSum = 0;
        int low;
        for (low = 0; low < 201; low++)
        {
            int amount = radiuses[low];
            if (lowerCut <= amount)
            {
                break;
            }
            lowerCut -= amount;
            lowerSum += amount * low;
        }
        if (low < 201)
        {
            lowerSum += low * lowerCut;
        }

        int upperSum = 0;
        int high;
        for (high = 200; high >= 0; high--)
        {
            int amount = radiuses[high];
            if (upperCut <= amount)
            {
                break;
            }
            upperCut -= amount;
            upperSum += amount * high;
        }
        if (high >= 0)
        {
            upperSum += high * upperCut;
        }
        return (byte)((sum - upperSum - lowerSum) / kept);
    }
}
