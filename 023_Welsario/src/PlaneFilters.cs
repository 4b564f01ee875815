using System;

/// <summary>
/// The per-plane filters that the morphology class runs on one image record (MUSICA-style
/// multiscale contrast and anisotropic diffusion), shared by the Y (LiftingTransforms), Y2
/// (SeriesSmoother) and sY2 (BlockFilters) variants, which differ in their pixel type and in
/// their own copies of Smooth, Restore and DiffusionIteration.
/// </summary>
internal static unsafe class PlaneFilters
{
    internal delegate void SmoothFn(float* source, float* dest, float* tempplane, int width, int height, int newwidth, int newheight, float* core, int id, int coresize);
    internal delegate void RestoreFn(float* source, float* dest, float* tempplane, int width, int height, int newwidth, int newheight, float* core, int id, int coresize, float a);
    internal delegate void DiffusionFn(float* source, float* dest, int width, int height, float dt, float K);

    /// <summary>Pixel types: 1 byte (Y), 2 unsigned 16 bit (Y2), 3 signed 16 bit (sY2).</summary>
    static float* ToFloats(image img, int type)
    {
        int w = img.nx, h = img.ny;
        float* f = (float*)Module1.AllocateNative((uint)(w * h * sizeof(float)));
        for (int y = 0; y < h; y++)
        {
            byte* row = (byte*)img.data + (long)y * img.width;
            for (int x = 0; x < w; x++)
                f[y * w + x] = type == 1 ? row[x] : type == 2 ? ((ushort*)row)[x] : (float)((short*)row)[x];
        }
        return f;
    }

    static void FromFloats(image img, int type, float* f)
    {
        int w = img.nx, h = img.ny;
        float lo = type == 3 ? short.MinValue : 0, hi = type == 1 ? 255 : type == 2 ? ushort.MaxValue : short.MaxValue;
        for (int y = 0; y < h; y++)
        {
            byte* row = (byte*)img.data + (long)y * img.width;
            for (int x = 0; x < w; x++)
            {
                float v = f[y * w + x];
                v = v < lo ? lo : v > hi ? hi : (float)System.Math.Round(v);
                if (type == 1) row[x] = (byte)v;
                else if (type == 2) ((ushort*)row)[x] = (ushort)v;
                else ((short*)row)[x] = (short)v;
            }
        }
    }

    /// <summary>
    /// Decomposes the plane into a pyramid (Smooth leaves each level's detail in place), then
    /// rebuilds it from the coarsest level with the details amplified: gain 1.5 on the finest
    /// level, 1.25 on the next, 1 below. Levels stop when a side would drop under 16.
    /// </summary>
    internal static void MultiScale(image img, int type, float* core, int id, int coresize, SmoothFn smooth, RestoreFn restore)
    {
        int w = img.nx, h = img.ny;
        if (w < 2 || h < 2) return;
        int levels = 0;
        int[] ws = new int[32], hs = new int[32];
        ws[0] = w; hs[0] = h;
        while (levels < 30 && ws[levels] >= 32 && hs[levels] >= 32)
        {
            ws[levels + 1] = (ws[levels] + 1) / 2;
            hs[levels + 1] = (hs[levels] + 1) / 2;
            levels++;
        }
        if (levels == 0) return;
        float*[] planes = new float*[levels + 1];
        planes[0] = ToFloats(img, type);
        float* temp = (float*)Module1.AllocateNative((uint)(w * h * sizeof(float)));
        try
        {
            for (int l = 0; l < levels; l++)
            {
                planes[l + 1] = (float*)Module1.AllocateNative((uint)(ws[l + 1] * hs[l + 1] * sizeof(float)));
                smooth(planes[l], planes[l + 1], temp, ws[l], hs[l], ws[l + 1], hs[l + 1], core, id, coresize);
            }
            for (int l = levels - 1; l >= 0; l--)
            {
                float gain = l == 0 ? 1.5f : l == 1 ? 1.25f : 1f;
                restore(planes[l], planes[l + 1], temp, ws[l], hs[l], ws[l + 1], hs[l + 1], core, id, coresize, gain);
            }
            FromFloats(img, type, planes[0]);
        }
        finally
        {
            for (int l = 0; l <= levels; l++) Module1.FreeNative(planes[l]);
            Module1.FreeNative(temp);
        }
    }

    /// <summary>
    /// Iterations steps of the nonlinear diffusion (time step 0.2) with sharpness constant K.
    /// </summary>
    internal static void Diffusion(image img, int type, int iterations, float K, DiffusionFn iteration)
    {
        int w = img.nx, h = img.ny;
        float* a = ToFloats(img, type);
        float* b = (float*)Module1.AllocateNative((uint)(w * h * sizeof(float)));
        try
        {
            for (int i = 0; i < iterations; i++)
            {
                iteration(a, b, w, h, 0.2f, K);
                float* t = a; a = b; b = t;
            }
            FromFloats(img, type, a);
        }
        finally
        {
            Module1.FreeNative(a);
            Module1.FreeNative(b);
        }
    }
}

partial class LiftingTransforms
{
    public unsafe static void MultiScale(image img, float* core, int id, int coresize)
    {
        PlaneFilters.MultiScale(img, 1, core, id, coresize, Smooth, Restore);
    }

    public unsafe static void Diffusion(image img, int iterations, float K)
    {
        PlaneFilters.Diffusion(img, 1, iterations, K, DiffusionIteration);
    }
}

partial class BlockFilters
{
    public unsafe static void MultiScale(image img, float* core, int id, int coresize)
    {
        PlaneFilters.MultiScale(img, 3, core, id, coresize, Smooth, Restore);
    }

    public unsafe static void Diffusion(image img, int iterations, float K)
    {
        PlaneFilters.Diffusion(img, 3, iterations, K, DiffusionIteration);
    }
}
