/*
 * Resamples a stack of unsigned 16-bit planes into another stack by trilinear interpolation, using
 * 13-bit fixed-point positions and weights. Destination pixels are visited by plane, row and
 * column, while the source position is advanced by the matching matrix column. Each pixel
 * therefore costs a few additions plus one eight-voxel blend, and positions outside the
 * interpolable range take zerro.
 */
using Welsario.Math.MV3DMath;

internal unsafe class UShortCubeResampler
{
    const int FixedShift = 13;
    const int FixedOne = 1 << FixedShift;
    const int FixedMask = FixedOne - 1;

    /// <summary>
    /// num_planes and num_dests count consecutive image records starting at source and dest. The
    /// matrix is read only at elements 0-2, 4-6 and 8-10 (steps per column, row and plane) and
    /// 12-14 (start point).
    /// </summary>
    public static void TransformCubeToCube_LINEAR(
        image* source, int num_planes,
        image* dest, int num_dests,
        float* matrix,
        int zerro
        )
    {
        int ofs_xx = (int)(matrix[0] * (double)FixedOne);
        // Each factor becomes fixed-point by truncation, so the error per step builds up along a
        // row. Over 512 columns, a step of 0.3 (2457 instead of 2457.6) drifts by about 0.04 of a
        // source pixel.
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
        int xceiling_i = nx * FixedOne - FixedOne;
        int yceiling_i = ny * FixedOne - FixedOne;
        // zceiling_i is num_planes-1 whole units and the test against it is strict. The last plane
        // is therefore only reached as the far plane of a pair, and a single-plane source yields
        // zerro everywhere.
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
                // Destination and source widths are byte strides; row_offset grows by width for
                // each row.
                ushort* PDst = (ushort*)((byte*)one_dest->data + row_offset);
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

                        // Plane z_in_i is the near plane and z_in_i+1 the far one. The far plane's
                        // rows are located with the near plane's stride.
                        image* splane = source + z_in_i;
                        int stride = splane->width;
                        byte* near_plane = (byte*)splane->data;
                        byte* far_plane = (byte*)source[zz_in_i].data;
                        ushort* Psourcezys = (ushort*)(near_plane + y_in_i * stride);
                        ushort* Psourcezyip = (ushort*)(near_plane + yy_in_i * stride);
                        ushort* Psourcezipys = (ushort*)(far_plane + y_in_i * stride);
                        ushort* Psourcezipyip = (ushort*)(far_plane + yy_in_i * stride);

                        int w00 = (FixedOne - mody_i) * (FixedOne - modx_i) >> FixedShift;
                        int w01 = (FixedOne - mody_i) * modx_i >> FixedShift;
                        int w10 = mody_i * (FixedOne - modx_i) >> FixedShift;
                        int w11 = mody_i * modx_i >> FixedShift;
                        int z1mz_i = FixedOne - modz_i;

                        // A 16-bit sample times a weight of at most 8192 is at most 536,862,720,
                        // and the weights sum to no more than 8192, so the total stays within int.
                        // Example: with modx and mody 0 and modz 4096, a near sample of 1000 and a
                        // far sample of 3000 give (4096*1000 + 4096*3000)>>13 = 2000.
                        value = (Psourcezys[x_in_i] * (z1mz_i * w00 >> FixedShift)
                            + Psourcezys[xx_in_i] * (z1mz_i * w01 >> FixedShift)
                            + Psourcezyip[x_in_i] * (z1mz_i * w10 >> FixedShift)
                            + Psourcezyip[xx_in_i] * (z1mz_i * w11 >> FixedShift)
                            + Psourcezipys[x_in_i] * (modz_i * w00 >> FixedShift)
                            + Psourcezipys[xx_in_i] * (modz_i * w01 >> FixedShift)
                            + Psourcezipyip[x_in_i] * (modz_i * w10 >> FixedShift)
                            + Psourcezipyip[xx_in_i] * (modz_i * w11 >> FixedShift)) >> FixedShift;
                    }
                    else
                        value = zerro;
                    PDst[j] = (ushort)value;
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
