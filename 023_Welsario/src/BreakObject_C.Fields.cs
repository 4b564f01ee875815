/*
 * Labels spread breadth-first from all seeds at once across six-connected voxels, passing only
 * through voxels whose value equals code, so a reached voxel takes the label of whichever seed
 * gets there in the fewest steps. Field planes are packed rows of nx bytes, while segm rows use
 * width as their stride. GenerateFields must run before ApplyFields, with the same objects, n and
 * field planes.
 */
using System.Collections.Generic;

/// <summary>
/// Splitting one segment between seed segments: GenerateFields grows, through the voxels of the
/// segment code, the nearest seed (objects[i], a segment code) into the scratch planes as i + 1;
/// ApplyFields then gives each reached voxel of the segment the code pairs[i] of its seed.
/// </summary>
partial class BreakObject_C
{
    public static unsafe void GenerateFields(image* segm, cimage* fields, int count, int* objects, int n, byte code)
    {
        int w = segm->nx, h = segm->ny;
        var queue = new Queue<long>();
        for (int z = 0; z < count; z++)
        {
            byte* f = fields[z].data;
            byte* s = (byte*)segm[z].data;
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    byte v = s[(long)y * segm[z].width + x];
                    byte label = 0;
                    // The first matching index wins, and seeds past index 254 stay unlabelled
                    // because a label must fit in a byte.
                    for (int i = 0; i < n && i < 255; i++)
                        if (v == objects[i]) { label = (byte)(i + 1); break; }
                    f[y * w + x] = label;
                    // The packed index for x=1, y=2, z=1 with w=4 and h=3 is (1*3+2)*4+1 = 21.
                    if (label != 0) queue.Enqueue(((long)z * h + y) * w + x);
                }
        }
        while (queue.Count > 0)
        {
            long p = queue.Dequeue();
            // For 21, this gives x = 21%4 = 1, y = 5%3 = 2 and z = 21/12 = 1.
            int x = (int)(p % w), y = (int)(p / w % h), z = (int)(p / ((long)w * h));
            byte label = fields[z].data[y * w + x];
            for (int d = 0; d < 6; d++)
            {
                int xx = x + (d == 0 ? 1 : d == 1 ? -1 : 0);
                int yy = y + (d == 2 ? 1 : d == 3 ? -1 : 0);
                int zz = z + (d == 4 ? 1 : d == 5 ? -1 : 0);
                if (xx < 0 || yy < 0 || zz < 0 || xx >= w || yy >= h || zz >= count) continue;
                byte* f = fields[zz].data + yy * w + xx;
                // Skipping labelled voxels means each voxel is queued at most once, so the loop
                // ends.
                if (*f != 0 || ((byte*)segm[zz].data)[(long)yy * segm[zz].width + xx] != code) continue;
                *f = label;
                queue.Enqueue(((long)zz * h + yy) * w + xx);
            }
        }
    }

    public static unsafe void ApplyFields(image* segm, cimage* fields, int count, byte code, int* objects, int* pairs, int n)
    {
        int w = segm->nx, h = segm->ny;
        for (int z = 0; z < count; z++)
        {
            byte* s = (byte*)segm[z].data;
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    byte* v = s + (long)y * segm[z].width + x;
                    int label = fields[z].data[y * w + x];
                    // Voxels no seed reached keep code.
                    if (*v == code && label > 0 && label <= n)
                        *v = (byte)pairs[label - 1];
                }
        }
    }
}
