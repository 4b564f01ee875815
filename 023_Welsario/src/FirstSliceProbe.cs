unsafe partial class FirstSliceProbe
{
    public FirstSliceProbe()
    {
    }

    /// <summary>
    /// Works back from index sourcecount−1 and returns the first index whose Z (the third float of
    /// 12 bytes) is at or below z. For example, Z {1,4,9} with z=4 gives 1.
    /// </summary>
    public static unsafe int FindFirstSlice(vector3* transform, int sourcecount, float z)
    {
        int i;
        int returnValue;
        i = sourcecount - 1;
        if (0 <= i)
        {
            do
            {
                if (z >= *(((float*)((void*)((long)transform + (long)i * (long)12L))) + 2))
                {
                    returnValue = i;
                    return returnValue;
                }
                i--;
            }
            while (0 <= i);
        }
        // Also returned when nothing matches, so index 0 and "no match" look alike to callers.
        returnValue = 0;
        return returnValue;
    }
}
