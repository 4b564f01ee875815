/// <summary>
/// Resampling of a slice series into one destination slice (the Transform of the series
/// locators): each destination pixel (x, y, frame) is taken through the 4x4 matrix (row vector,
/// M11..M44 row by row, translation in the last row) to source pixel coordinates and the slice
/// position z; the two slices whose positions enclose z (FindFirstSlice, transformp/transformm
/// bounds, transformi = 1/gap) are sampled bilinearly and blended linearly. Points outside the
/// series get zerro. FirstSliceLocator works on Y, FirstSliceSearch on Y2, FirstSliceProbe on
/// sY2.
/// </summary>
internal static unsafe class SliceResampler
{
    internal static void Transform(image* source, int count, image* dest, int zerro, vector3* transform,
        float* transformp, float* transformm, float* transformi, float* m, int frame, int type)
    {
        for (int y = 0; y < dest->ny; y++)
        {
            byte* row = (byte*)dest->data + (long)y * dest->width;
            for (int x = 0; x < dest->nx; x++)
            {
                float w = x * m[3] + y * m[7] + frame * m[11] + m[15];
                if (w == 0) w = 1;
                float sx = (x * m[0] + y * m[4] + frame * m[8] + m[12]) / w;
                float sy = (x * m[1] + y * m[5] + frame * m[9] + m[13]) / w;
                float sz = (x * m[2] + y * m[6] + frame * m[10] + m[14]) / w;
                float v = zerro;
                if (count > 0)
                {
                    int k = FirstSliceLocator.FindFirstSlice(transform, count, sz);
                    if (sz >= transformm[k] && sz <= transformp[k] && sz >= transform[0].z && sz <= transform[count - 1].z)
                    {
                        float t = k + 1 < count ? (sz - transform[k].z) * transformi[k] : 0;
                        float a = Sample(source + k, sx, sy, type, float.NaN);
                        float b = t > 0 ? Sample(source + k + 1, sx, sy, type, float.NaN) : 0;
                        if (!float.IsNaN(a) && !float.IsNaN(b))
                            v = a + (b - a) * t;
                    }
                }
                if (type == 1) row[x] = (byte)Clamp(v, 0, 255);
                else if (type == 2) ((ushort*)row)[x] = (ushort)Clamp(v, 0, ushort.MaxValue);
                else ((short*)row)[x] = (short)Clamp(v, short.MinValue, short.MaxValue);
            }
        }
    }

    static float Clamp(float v, float lo, float hi)
    {
        return v < lo ? lo : v > hi ? hi : (float)System.Math.Round(v);
    }

    static float Pixel(image* img, int x, int y, int type)
    {
        byte* row = (byte*)img->data + (long)y * img->width;
        return type == 1 ? row[x] : type == 2 ? ((ushort*)row)[x] : (float)((short*)row)[x];
    }

    static float Sample(image* img, float x, float y, int type, float outside)
    {
        if (x < 0 || y < 0 || x > img->nx - 1 || y > img->ny - 1) return outside;
        int ix = (int)x, iy = (int)y;
        int ix1 = System.Math.Min(ix + 1, img->nx - 1), iy1 = System.Math.Min(iy + 1, img->ny - 1);
        float ax = x - ix, ay = y - iy;
        return (Pixel(img, ix, iy, type) * (1 - ax) + Pixel(img, ix1, iy, type) * ax) * (1 - ay)
            + (Pixel(img, ix, iy1, type) * (1 - ax) + Pixel(img, ix1, iy1, type) * ax) * ay;
    }
}

unsafe partial class FirstSliceLocator
{
    public static void Transform(image* source, int count, image* dest, int zerro, vector3* transform, float* transformp, float* transformm, float* transformi, float* matrix, int frame)
    {
        SliceResampler.Transform(source, count, dest, zerro, transform, transformp, transformm, transformi, matrix, frame, 1);
    }
}

unsafe partial class FirstSliceSearch
{
    public static void Transform(image* source, int count, image* dest, int zerro, vector3* transform, float* transformp, float* transformm, float* transformi, float* matrix, int frame)
    {
        SliceResampler.Transform(source, count, dest, zerro, transform, transformp, transformm, transformi, matrix, frame, 2);
    }
}

unsafe partial class FirstSliceProbe
{
    public static void Transform(image* source, int count, image* dest, int zerro, vector3* transform, float* transformp, float* transformm, float* transformi, float* matrix, int frame)
    {
        SliceResampler.Transform(source, count, dest, zerro, transform, transformp, transformm, transformi, matrix, frame, 3);
    }
}
