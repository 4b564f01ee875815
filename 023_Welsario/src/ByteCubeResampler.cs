/*
 * Resamples a stack of 8-bit planes into another stack by trilinear interpolation, visiting
 * destination pixels plane by plane, row by row, column by column. A fixed-point source position
 * starts at the matrix translation and is advanced by one matrix column per step, so no per-pixel
 * multiply is needed. Inside the volume the eight surrounding voxels are blended; outside it the
 * fill value zerro is written. Positions and weights carry 13 fractional bits, so 1.0 is 8192.
 */
using Welsario.Math.MV3DMath;

internal unsafe class ByteCubeResampler
{
    const int FixedShift = 13;
    const int FixedOne = 1 << FixedShift;
    const int FixedMask = FixedOne - 1;

    /// <summary>
    /// matrix is read as 16 floats: elements 0-2 give the source step per destination column, 4-6
    /// per row, 8-10 per plane, and 12-14 the source point of the first pixel; elements 3, 7, 11
    /// and 15 are not read. Output width and height come from dest[0] and are applied to every
    /// destination plane.
    /// </summary>
    public static void TransformCubeToCube_LINEAR(
        image* source, int num_planes,
        image* dest, int num_dests,
        float* matrix,
        int zerro
        )
    {
        // The cast truncates toward zero, so a step of 0.3 becomes 2457 and the 0.6 of a unit is
        // dropped.
        int ofs_xx = (int)(matrix[0] * (double)FixedOne);
        int ofs_xy = (int)(matrix[1] * (double)FixedOne);
        int ofs_xz = (int)(matrix[2] * (double)FixedOne);
        int ofs_yx = (int)(matrix[4] * (double)FixedOne);
        int ofs_yy = (int)(matrix[5] * (double)FixedOne);
        int ofs_yz = (int)(matrix[6] * (double)FixedOne);
        int ofs_zx = (int)(matrix[8] * (double)FixedOne);
        int ofs_zy = (int)(matrix[9] * (double)FixedOne);
        int ofs_zz = (int)(matrix[10] * (double)FixedOne);
        int nx = source->nx;
        int ny = source->ny;
        // The bounds stop one sample before the last index, so every +1 neighbour stays inside the
        // volume. A point exactly on the last column, row or plane gets zerro, and with a single
        // plane every pixel does.
        int xceiling_i = nx * FixedOne - FixedOne;
        int yceiling_i = ny * FixedOne - FixedOne;
        int zceiling_i = (num_planes - 1) << FixedShift;
        int ww = dest->nx;
        int hh = dest->ny;
        int plane_x = (int)(matrix[12] * (double)FixedOne);
        int plane_y = (int)(matrix[13] * (double)FixedOne);
        int plane_z = (int)(matrix[14] * (double)FixedOne);

        image* one_dest = dest;
        for (int n = 0; n < num_dests; n++, one_dest++)
        {
            int row_x = plane_x;
            int row_y = plane_y;
            int row_z = plane_z;
            int row_offset = 0;
            for (int i = 0; i < hh; i++)
            {
                int xd = row_x;
                int yd = row_y;
                int zd = row_z;
                // row_offset accumulates width, so row i starts at data + i*width.
                byte* PDst = (byte*)one_dest->data + row_offset;
                for (int j = 0; j < ww; j++)
                {
                    int value;
                    if (xd >= 0 && yd >= 0 && zd >= 0 && xd < xceiling_i && yd < yceiling_i && zd < zceiling_i)
                    {
                        int x_in_i = xd >> FixedShift;
                        int y_in_i = yd >> FixedShift;
                        int z_in_i = zd >> FixedShift;
                        int xx_in_i = x_in_i + 1;
                        int yy_in_i = y_in_i + 1;
                        int zz_in_i = z_in_i + 1;
                        int modx_i = xd & FixedMask;
                        int mody_i = yd & FixedMask;
                        int modz_i = zd & FixedMask;
                        if (xx_in_i >= nx)
                            xx_in_i = nx - 1;
                        if (yy_in_i >= ny)
                            yy_in_i = ny - 1;
                        if (zz_in_i >= num_planes)
                            zz_in_i = num_planes - 1;

                        // Consecutive image records hold consecutive planes, and the near plane's
                        // width is used as the stride for both planes.
                        image* splane = source + z_in_i;
                        int stride = splane->width;
                        byte* near_plane = (byte*)splane->data;
                        byte* far_plane = (byte*)source[zz_in_i].data;
                        byte* Psourcezys = near_plane + y_in_i * stride;
                        byte* Psourcezyip = near_plane + yy_in_i * stride;
                        byte* Psourcezipys = far_plane + y_in_i * stride;
                        byte* Psourcezipyip = far_plane + yy_in_i * stride;

                        // Example: modx 4096 (0.5) and mody 2048 (0.25) give w00 3072, w01 3072,
                        // w10 1024 and w11 1024, which sum to 8192.
                        int w00 = (FixedOne - mody_i) * (FixedOne - modx_i) >> FixedShift;
                        int w01 = (FixedOne - mody_i) * modx_i >> FixedShift;
                        int w10 = mody_i * (FixedOne - modx_i) >> FixedShift;
                        int w11 = mody_i * modx_i >> FixedShift;
                        int z1mz_i = FixedOne - modz_i;

                        // On grid points this returns the sample exactly, but truncated weights
                        // can sum below 8192. For example, modx and mody of 1 give w00 8190 and
                        // the rest 0, so a block of 255 yields 254. The largest possible sum,
                        // 8192*255, fits in int.
                        value = ((z1mz_i * w00 >> FixedShift) * Psourcezys[x_in_i]
                            + (z1mz_i * w01 >> FixedShift) * Psourcezys[xx_in_i]
                            + (z1mz_i * w10 >> FixedShift) * Psourcezyip[x_in_i]
                            + (z1mz_i * w11 >> FixedShift) * Psourcezyip[xx_in_i]
                            + (modz_i * w00 >> FixedShift) * Psourcezipys[x_in_i]
                            + (modz_i * w01 >> FixedShift) * Psourcezipys[xx_in_i]
                            + (modz_i * w10 >> FixedShift) * Psourcezipyip[x_in_i]
                            + (modz_i * w11 >> FixedShift) * Psourcezipyip[xx_in_i]) >> FixedShift;
                    }
                    else
                        value = zerro;
                    PDst[j] = (byte)value;
                    xd += ofs_xx;
                    yd += ofs_xy;
                    zd += ofs_xz;
                }
                row_offset += one_dest->width;
                row_x += ofs_yx;
                row_y += ofs_yy;
                row_z += ofs_yz;
            }
            plane_x += ofs_zx;
            plane_y += ofs_zy;
            plane_z += ofs_zz;
        }
    }
}
