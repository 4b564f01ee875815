/*
 * Float-plane pyramid and diffusion steps whose bodies match BlockFilters.Smooth, Restore and
 * DiffusionIteration. Smooth decimates source by two in each direction into dest, using tempplane,
 * and replaces source with its residual against a bilinear upsample of dest. Restore scales that
 * residual by a and adds the upsample back, so a = 1 undoes Smooth's subtraction when it gets the
 * same dest. DiffusionIteration writes one explicit gradient-weighted diffusion step from source
 * into dest. All planes are row-major float arrays sized by the caller.
 */
using System;

partial class LiftingTransforms
{
    /// <summary>
    /// Runs three passes. First, each source row is convolved horizontally at every second column
    /// into tempplane (height rows by newwidth columns). Second, tempplane is convolved vertically
    /// at every second row into dest (newheight by newwidth). Third, dest's bilinear upsample is
    /// subtracted from source in place. core needs coresize taps, and the windows are centred when
    /// coresize = 2*id+1. tempplane needs height*newwidth floats, and newwidth and newheight must
    /// not exceed (width+1)/2 and (height+1)/2.
    /// </summary>
    public unsafe static void Smooth(float* source, float* dest, float* tempplane, int width, int height, int newwidth, int newheight, float* core, int id, int coresize)
    {
        int i, mem, iy;
        float res;
        int u, position;
        int j, k, k1;
        float* ptr_source1;
        float* ptr_source2;
        int z, x, r, s, t, q, v, h, g, ss, qs, dt;
        int mem0 = 0;
        int ts = 0;
        int widthheight2 = height * newwidth;
        int height_id = -id;
        int newwidth_id = newwidth * id;
        int height_width_x = width * height;
        // Расчёт свёртки по горизонтали
        if (0 < height)
        {
            h = height;
            do
            {
                if (0 < newwidth)
                {
                    r = height_id;
                    x = newwidth;
                    do
                    {
                        res = 0;
                        u = r;
                        j = 0;
                        if (0 < coresize)
                        {
                            do
                            {
                                // Edge columns are repeated: with id = 1, output column 0 reads
                                // source columns 0, 0, 1.
                                g = u;
                                if (u < 0)
                                {
                                    g = 0;
                                }
                                if (g >= width)
                                {
                                    g = width - 1;
                                }
                                res = (float)(((float*)source)[(g + mem0)] * ((float*)core)[j] + res);
                                u++;
                                j++;
                            } while (j < coresize);
                        }
                        ((float*)tempplane)[ts] = res;
                        ts++;
                        // Stepping the window start by 2 per output column is what halves the
                        // width.
                        r += 2;
                        x--;
                    } while (x > 0);
                }
                mem0 = width + mem0;
                h--;
            } while (h > 0);
        }
        //===============================================================
        s = 0;
        t = 0;
        if (0 < newheight)
        {
            qs = newwidth * 2;
            q = newheight;
            do
            {
                v = 0;
                if (0 < newwidth)
                {
                    // The vertical window starts at tempplane row 2n-id, since s advances two rows
                    // per coarse row.
                    mem = s - newwidth_id;
                    do
                    {
                        res = 0;
                        position = mem;
                        k = 0;
                        if (0 < coresize)
                        {
                            do
                            {
                                iy = position;
                                // Rows outside 0..height-1 are replaced by row 0 or the last row,
                                // in column v.
                                if (position < 0)
                                {
                                    iy = v;
                                }
                                if (iy >= widthheight2)
                                {
                                    iy = v + widthheight2 - newwidth;
                                }
                                res = (float)(((float*)tempplane)[iy] * ((float*)core)[k] + res);
                                position = newwidth + position;
                                k++;
                            } while (k < coresize);
                        }
                        ((float*)dest)[t] = res;
                        t++;
                        v++;
                        mem++;
                    } while (v < newwidth);
                }
                s = qs + s;
                q--;
            } while (q > 0);
        }
        //--=========================================================            
        i = 0;
        u = 0;
        ss = newwidth - 1;
        iy = newheight - 1;
        z = 0;

        if (0 < newheight)
        {
            dt = width * 2;
            do
            {
                mem0 = 0;
                if (0 < newwidth)
                {
                    k = u + newwidth;
                    do
                    {
                        // k1 = 2c and i = 2z*width locate the top-left fine pixel of coarse pixel
                        // u; k = u+newwidth is the coarse pixel below.
                        k1 = mem0 * 2;
                        ptr_source1 = &((float*)source)[k1 + i];
                        ptr_source1[0] -= ((float*)dest)[u];
                        if (mem0 < ss)
                        {
                            // Between coarse columns the mean is used, so coarse values 10 and 20
                            // give 15 at the odd column.
                            ptr_source1[1] -= (((float*)dest)[u + 1] + ((float*)dest)[u]) * (float)0.5;
                        }
                        else
                        {
                            // The last coarse column repeats its value, and the test skips a
                            // missing odd column; this is the only place column 2c+1 is checked.
                            if (k1 + 1 < width)
                            {
                                ptr_source1[1] -= ((float*)dest)[u];
                            }
                        }
                        //-----------------------------------                
                        if (z < iy)
                        {
                            ptr_source2 = &((float*)source)[width + i + k1];
                            ptr_source2[0] -= (((float*)dest)[u] + ((float*)dest)[k]) * (float)0.5;
                            if (mem0 < ss)
                            {
                                ptr_source2[1] -= ((((float*)dest)[u + 1] + ((float*)dest)[u]) + ((float*)dest)[k] + ((float*)dest)[k + 1]) * (float)0.25;
                            }
                            else
                            {
                                if (k1 + 1 < width)
                                {
                                    ptr_source2[1] -= (((float*)dest)[u] + ((float*)dest)[k]) * (float)0.5;
                                }
                            }
                        }
                        else
                        {
                            if (width + i < height_width_x)
                            {
                                ptr_source2 = &((float*)source)[width + i + k1];
                                ptr_source2[0] -= ((float*)dest)[u];
                                if (mem0 < ss)
                                {
                                    ptr_source2[1] -= ((((float*)dest)[u + 1]) + ((float*)dest)[u]) * (float)0.5;
                                }
                                else
                                {
                                    if (k1 + 1 < width)
                                    {
                                        ptr_source2[1] -= ((float*)dest)[u];
                                    }
                                }
                            }
                        }
                        u++;
                        k++;
                        mem0++;
                    } while (mem0 < newwidth);
                }
                i = dt + i;
                z++;
            } while (z < newheight);
        }
    }

    /// <summary>
    /// Scales the residual in source by a, block by block, then adds the bilinear upsample of dest
    /// that Smooth's third pass subtracted. Example with a = 0.5: a residual of 2 at an odd column
    /// between coarse values 10 and 20 becomes 1 + 15 = 16.
    /// </summary>
    public unsafe static void Restore(float* source, float* dest, float* tempplane, int width, int height, int newwidth, int newheight, float* core, int id, int coresize, float a)
    {
        int r, i, space, q;
        void* ptr_source1;
        void* ptr_source2;
        int xx, z, ww, w;
        int ynn = 0;
        xx = newwidth - 1;
        int heightstart = width * height;
        int heightend = newheight - 1;
        i = 0;
        if (0 < newheight)
        {
            w = width * height;
            space = width * 2;
            z = 0;
            do
            {
                q = 0;
                if (0 < newwidth)
                {
                    ww = i + newwidth;
                    do
                    {
                        r = q << 1;
                        ptr_source1 = &((float*)source)[(r + ynn)];
                        ((float*)ptr_source1)[0] = a * ((float*)ptr_source1)[0];
                        if (r + 1 < width)
                        {
                            ((float*)ptr_source1)[1] = a * ((float*)ptr_source1)[1];
                        }
                        //--
                        if (width + ynn < heightstart)
                        {
                            ptr_source2 = &((float*)source)[width + ynn + r];
                            ((float*)ptr_source2)[0] = a * ((float*)ptr_source2)[0];
                            if (r + 1 < width)
                            {
                                ((float*)ptr_source2)[1] = a * ((float*)ptr_source2)[1];
                            }
                        }
                        //-
                        ((float*)ptr_source1)[0] = ((float*)ptr_source1)[0] + ((float*)dest)[i];
                        if (q < xx)
                        {
                            ((float*)ptr_source1)[1] = (float)((((float*)dest)[i + 1] + ((float*)dest)[i]) * (float)0.5 + ((float*)ptr_source1)[1]);
                        }
                        else
                        {
                            if (r + 1 < width)
                            {
                                ((float*)ptr_source1)[1] = ((float*)ptr_source1)[1] + ((float*)dest)[i];
                            }
                        }
                        //--
                        if (z < heightend)
                        {
                            ptr_source2 = &((float*)source)[width + ynn + r];
                            ((float*)ptr_source2)[0] = (float)((((float*)dest)[ww] + ((float*)dest)[i]) * (float)0.5 + ((float*)ptr_source2)[0]);
                            if (q < xx)
                            {
                                ((float*)ptr_source2)[1] = (float)((((float*)dest)[ww] + ((float*)dest)[i] + ((float*)dest)[i + 1] + ((float*)dest)[ww + 1]) * (float)0.25 + ((float*)ptr_source2)[1]);
                            }
                            else
                            {
                                if (r + 1 < width)
                                {
                                    ((float*)ptr_source2)[1] = (float)((((float*)dest)[ww] + ((float*)dest)[i]) * (float)0.5 + ((float*)ptr_source2)[1]);
                                }
                            }
                        }
                        else
                        {
                            // Last coarse row: coarse values are repeated downward if fine row
                            // 2z+1 exists.
                            if (width + ynn < w)
                            {
                                ptr_source2 = &((float*)source)[width + ynn + r];
                                ((float*)ptr_source2)[0] = ((float*)ptr_source2)[0] + ((float*)dest)[i];
                                if (q < xx)
                                {
                                    ((float*)ptr_source2)[1] = (float)((((float*)dest)[i + 1] + ((float*)dest)[i]) * (float)0.5 + ((float*)ptr_source2)[1]);
                                }
                                else
                                {
                                    if (r + 1 < width)
                                    {
                                        ((float*)ptr_source2)[1] = ((float*)ptr_source2)[1] + ((float*)dest)[i];
                                    }
                                }
                            }
                        }
                        i++;
                        ww++;
                        q++;
                    } while (q < newwidth);
                }
                ynn = space + ynn;
                z++;
            } while (z < newheight);
        }
    }

    /// <summary>
    /// Итерация нелинейного диффузионного фильтра против шума
    /// </summary>
    /// <param name="source">Указатель на исходную картинку</param>
    /// <param name="dest">Указатель на новую картинку</param>
    /// <param name="width">Ширина исходной картинки</param>
    /// <param name="height">Высота исходной картинки</param>
    /// <param name="dt">Шаг по времени</param>
    /// <param name="K">Константа управления резкостью</param>
    public unsafe static void DiffusionIteration(float* source, float* dest, int width, int height, float dt, float K)
    {
        // The buffer is row-major: h walks the rows (height) and t walks along a row (width), so
        // the neighbour at +-width is vertical and +-1 horizontal.
        int i, h, t;
        Single res = 0;
        float dx, dy;
        float* ptr_source1;
        float* ptr_source2;
        double dres;
        double dres2;
        i = 0;
        if (0 < height)
        {
            h = 0;
            do
            {
                t = 0;
                if (0 < width)
                {
                    // These pointers sit one row above and one row below pixel i. On the first and
                    // last rows they lie outside the buffer, and they are read only for interior
                    // pixels.
                    ptr_source1 = &((float*)source)[i - width];
                    ptr_source2 = &((float*)source)[width + i];
                    do
                    {
                        // Edge pixels are not diffused; they are copied unchanged.
                        if (h != 0 && t != 0 && h != height - 1 && t != width - 1)
                        {
                            // Four fluxes, each a one-sided difference times exp(K*(its square
                            // plus the square of the central difference across it)). With K = 0,
                            // res is the 4-neighbour sum minus 4 times the centre.
                            dx = ((float*)source)[i + 1] - ((float*)source)[i];
                            dy = (float)((ptr_source2[0] - ptr_source1[0]) * 0.5);
                            dres2 = (double)dy * dy;
                            dres = dx;
                            res = (float)((float)System.Math.Exp((double)(float)((dres * dres + dres2) * K)) * (double)dx);
                            dx = ((float*)source)[i] - ((float*)source)[i - 1];
                            dres = dx;
                            res = (float)(res - (float)System.Math.Exp((double)(float)((dres * dres + dres2) * K)) * (double)dx);
                            // dx is recomputed as the central horizontal difference before dy
                            // changes, and its square serves both vertical fluxes.
                            dx = (float)((((float*)source)[i + 1] - ((float*)source)[i - 1]) * 0.5);
                            dy = ptr_source2[0] - ((float*)source)[i];
                            dres2 = (double)dx * dx;
                            dres = dy;
                            res = (float)((float)System.Math.Exp((double)(float)((dres * dres + dres2) * K)) * (double)dy + res);
                            dy = ((float*)source)[i] - ptr_source1[0];
                            dres = dy;
                            // After this term dest gets source + dt*res. dest must be separate
                            // from source, because neighbours are read from source while dest is
                            // being written.
                            res = (float)(res - (float)System.Math.Exp((double)(float)((dres * dres + dres2) * K)) * (double)dy);
                            ((float*)dest)[i] = (float)((double)res * dt + ((float*)source)[i]);
                        }
                        else
                        {
                            ((float*)dest)[i] = (Single)(((float*)source)[i]);
                        }
                        i++;
                        ptr_source1 = ptr_source1 + 1;
                        ptr_source2 += 1;
                        t = t + 1;
                    } while (t < width);
                }
                h = h + 1;
            } while (h < height);
        }
    }
}
