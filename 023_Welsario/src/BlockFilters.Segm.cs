using System;

/// <summary>
/// Segmentation smoothing steps used by smoothsegmplane: the segment becomes a 16-bit plane,
/// is smoothed by the Gaussian core, and is thresholded back at half height.
/// </summary>
partial class BlockFilters
{
    /// <summary>
    /// Level of a pixel of the segment in the 16-bit plane; half of it is the threshold.
    /// </summary>
    const short SegmLevel = 1000;

    /// <summary>
    /// Horizontal Gaussian pass over one 8-bit segmentation plane: pixels equal to segmi count
    /// SegmLevel, others 0. The result rows are segm.width shorts long (edges replicated).
    /// </summary>
    public unsafe static void makegaussplanesegm(image segm, void* tempplane, int id, float* core, int segmi)
    {
        short* dest = (short*)tempplane;
        for (int y = 0; y < segm.ny; y++)
        {
            byte* row = (byte*)segm.data + (long)y * segm.width;
            for (int x = 0; x < segm.width; x++)
            {
                float summ = 0;
                if (x < segm.nx)
                {
                    for (int k = -id; k <= id; k++)
                    {
                        int xx = System.Math.Min(System.Math.Max(x + k, 0), segm.nx - 1);
                        if (row[xx] == segmi)
                            summ += core[k + id] * SegmLevel;
                    }
                }
                dest[(long)y * segm.width + x] = (short)summ;
            }
        }
    }

    /// <summary>
    /// Writes segmi where the smoothed plane reaches half of SegmLevel and clears pixels of that
    /// code where it does not; other codes stay.
    /// </summary>
    public unsafe static void smoothsegm(void* block, image dest, int segmi)
    {
        short* plane = (short*)block;
        for (int y = 0; y < dest.ny; y++)
        {
            byte* row = (byte*)dest.data + (long)y * dest.width;
            for (int x = 0; x < dest.nx; x++)
            {
                if (plane[(long)y * dest.width + x] >= SegmLevel / 2)
                    row[x] = (byte)segmi;
                else if (row[x] == segmi)
                    row[x] = 0;
            }
        }
    }
}

partial class BlockFilters
{
    /// <summary>
    /// 3D smoothing of the segment code over count planes: each plane is smoothed in 2D
    /// (makegaussplanesegm, makegaussblockplane), the coresize neighbouring planes are weighted by
    /// core along z into tempplane2[0], and the result is thresholded into dest.
    /// </summary>
    public unsafe static void smoothsegm(image* dest, int count, image* segm, void* tempplane, void** tempplane2, void** block, float* core, int id, int coresize, int code)
    {
        int width = segm->width, height = segm->height;
        long plsize = (long)width * height;
        for (int z = 0; z < count; z++)
        {
            for (int k = -id; k <= id; k++)
            {
                int zz = System.Math.Min(System.Math.Max(z + k, 0), count - 1);
                makegaussplanesegm(segm[zz], tempplane, id, core, code);
                makegaussblockplane(tempplane, block[k + id], width, height, id, core);
            }
            short* sum = (short*)tempplane2[0];
            for (long i = 0; i < plsize; i++)
            {
                float s = 0;
                for (int k = 0; k < coresize; k++)
                    s += core[k] * ((short*)block[k])[i];
                sum[i] = (short)s;
            }
            smoothsegm(sum, dest[z], code);
        }
    }

    /// <summary>
    /// 3D dilation of the segment code by a cube of radius id: background (0) pixels of dest
    /// within id planes, rows and columns of a segm pixel of that code get the code.
    /// </summary>
    public unsafe static void dilatesegm(image* dest, int count, image* segm, void* tempplane, void** tempplane2, void** block, int id, int coresize, int code)
    {
        morphsegm(dest, count, segm, tempplane2, id, code, true);
    }

    /// <summary>
    /// 3D erosion of the segment code by a cube of radius id: dest pixels of that code with any
    /// segm pixel of another value (or the volume's edge) within id are cleared.
    /// </summary>
    public unsafe static void erosesegm(image* dest, int count, image* segm, void* tempplane, void** tempplane2, void** block, int id, int coresize, int code)
    {
        morphsegm(dest, count, segm, tempplane2, id, code, false);
    }

    unsafe static void morphsegm(image* dest, int count, image* segm, void** tempplane2, int id, int code, bool dilate)
    {
        int nx = segm->nx, ny = segm->ny;
        short* zplane = (short*)tempplane2[0];
        short* rows = (short*)tempplane2[1];
        for (int z = 0; z < count; z++)
        {
            // Along z: does any (dilate) / every (erode) plane in range hold the code?
            for (int y = 0; y < ny; y++)
                for (int x = 0; x < nx; x++)
                {
                    bool hit = !dilate;
                    for (int k = z - id; k <= z + id; k++)
                    {
                        bool inside = k >= 0 && k < count && ((byte*)segm[k].data)[(long)y * segm[k].width + x] == code;
                        if (dilate ? inside : !inside) { hit = dilate; break; }
                    }
                    zplane[y * nx + x] = (short)(hit ? 1 : 0);
                }
            // Along x, then y, over the radius (outside the plane counts as background).
            for (int y = 0; y < ny; y++)
                for (int x = 0; x < nx; x++)
                {
                    bool hit = !dilate;
                    for (int i = x - id; i <= x + id; i++)
                    {
                        bool inside = i >= 0 && i < nx && zplane[y * nx + i] != 0;
                        if (dilate ? inside : !inside) { hit = dilate; break; }
                    }
                    rows[y * nx + x] = (short)(hit ? 1 : 0);
                }
            byte* d = (byte*)dest[z].data;
            for (int y = 0; y < ny; y++)
                for (int x = 0; x < nx; x++)
                {
                    bool hit = !dilate;
                    for (int j = y - id; j <= y + id; j++)
                    {
                        bool inside = j >= 0 && j < ny && rows[j * nx + x] != 0;
                        if (dilate ? inside : !inside) { hit = dilate; break; }
                    }
                    byte* p = d + (long)y * dest[z].width + x;
                    if (dilate && hit && *p == 0) *p = (byte)code;
                    if (!dilate && !hit && *p == code) *p = 0;
                }
        }
    }
}
