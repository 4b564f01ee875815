/*
 * Image-plane filters that work through raw pointers on row-major planes of width elements per
 * row. Short planes get a fill, a vertical kernel convolution with copied border rows, and
 * vertical dilation and erosion of a 0/100 mask. Float planes get Smooth, which decimates by two
 * into a coarse plane and leaves the residual against a bilinear upsample; Restore, which scales
 * that residual and adds the upsample back; and one explicit step of gradient-weighted diffusion.
 * smoothsegmplane runs makegaussplanesegm, makegaussblockplane and smoothsegm in that order,
 * handing data on through tempplane and *block. The caller sizes every buffer, because no index is
 * checked against the buffer length.
 */
using System;

/// <summary>
/// Класс, содержащий вспомогательные и основные функции для работы нелинейных фильтров
/// </summary>
partial class BlockFilters
{
    /// <summary>
    /// Осуществляет установку массива данных в заданное значение
    /// </summary>
    /// <param name="in_dest">Указатель на данные</param>
    /// <param name="size">размер</param>
    /// <param name="zerro">значение</param>
    public unsafe static void makezeroplane(void* in_dest, int size, int zerro)
    {
        int index = 0;
        // Nothing is written when size is 0 or negative; otherwise exactly size shorts (2*size
        // bytes) are written from in_dest onward.
        if (0 < size)
        {
            // The int is narrowed to short once, so a fill value outside -32768..32767 does not
            // survive the cast intact.
            short res = (short)(zerro);
            do
            {
                ((short*)in_dest)[index] = res;
                index++;
            } while (index < size);
        }
    }

	/// <summary>
	/// Vertical convolution of a short plane with a float kernel of 2*id+1 taps. The top id rows
	/// and bottom id rows are copied unchanged, and every other output row cs is the weighted sum
	/// of source rows cs-id..cs+id in the same column. in_dest receives height*width shorts in
	/// order through index. It must not overlap in_source, because each row's sum reads source rows
	/// that earlier output rows would already have overwritten. Example with id=1 and core {0.25,
	/// 0.5, 0.25}: a column holding 4, 8, 12 in rows 0..2 gives output row 1 = 1 + 4 + 3 = 8.
	/// </summary>
	public unsafe static void makegaussblockplane(void* in_source, void* in_dest, int width, int height, int id, float* core)
	{
        int index = 0;
        int ip, yr, zr, position = 0;
        float summ;
        void* pion;
        void* in_source1;
        int id1, ic3, dj, cj, dh,dt,jh,hy,cs;
        void* in_dest1;
        float* in_core;
        int ic, ib, ig;
        void* psion;

        // формирования полосы высотой в id, заполненной краевыми данными
        if (0 < id)
        {
            // nr is the row stride in bytes (width shorts of 2 bytes), so each pass of the outer
            // loop moves in_dest1 down one source row.
            int nr = width * 2;
            in_dest1 = in_source;
            id1 = id;
            // position marks the first source row after the copied top band; it is moved on to the
            // start of the bottom band further down.
            position = width * id;
            do
            {
                if (0 < width)
                {
                    pion = in_dest1;
                    ip = width;
                    do
                    {
                        ((short*)in_dest)[index] = ((short*)pion)[0];
                        index++;
                        pion = (void*)((short*)pion+1);
                        ip--;
                    } while (ip > 0);
                }
                in_dest1 = (void*)((byte*)in_dest1 + nr);
                id1--;
            } while (id1 > 0);
        }
        //=====================================================================
        dt = height - id;
        cs = id;
        hy = dt;
        if (id < hy)
        {
            cj = 0;
            jh = 0;
            // Skips the middle rows, giving position = width*(height-id), the first element of the
            // bottom band copied in the last block.
            position = (hy - id) * width + position;
            do
            {
                dj = 0;
                if (0 < width)
                {
                    // cj and ic are the first and last source rows of the window. Both advance by
                    // one per output row, so dh = ic-cj+1 stays 2*id+1, one term per kernel tap.
                    ic = cs + id;
                    do
                    {
                        // Сверта данных
                        summ = 0;
                        if (cj <= ic)
                        {
                            ig = width * 2;
                            in_core = core;
                            // jh = cj*width, so psion starts at row cj, column dj, and steps down
                            // ig bytes (one row) per tap.
                            psion = (void*)((short*)in_source + (jh + dj));
                            dh = ic - cj + 1;
                            do
                            {
                                summ = (float)(((short*)psion)[0] * in_core[0] + summ);
                                psion = (void*)((byte*)psion + ig);
                                in_core++;
                                dh--;
                            } while (dh > 0);
                        }
                        //-
                        ((short*)in_dest)[index] = (short)summ;
                        index++;
                        dj++;
                    } while (dj < width);
                }
                cs++;
                jh += width;
                cj++;
            } while (cs < hy);
        }
        //============================================
        ib = dt;
        if (ib < height)
        {
            // Copies the last id source rows unchanged from position; ic3 is the row stride in
            // bytes.
            ic3 = width * 2;
            pion = (void*)((short*)in_source + position);
            zr = height - ib;
            do
            {
                if (0 < width)
                {
                    in_source1 = pion;
                    yr = width;
                    do
                    {
                        ((short*)in_dest)[index] = ((short*)in_source1)[0];
                        index++;
                        in_source1 = (void*)((short*)in_source1 + 1);
                        yr--;
                    } while (yr > 0);
                }
                pion = (void*)((byte*)pion + ic3);
                zr--;
            } while (zr > 0);
        }
	}

    /// <summary>
    /// Функция выполняет построение морфологического дилатирования (расширения). В результате до бинаризации в 0 и 100 формируется маска белой области
    /// </summary>
    /// <param name="in_source">Указатель на начало данных исходной картинки</param>
    /// <param name="in_dest">Указатель на начало данных картинки, куда будет произведена запись результата</param>
    /// <param name="width">ширина картинки</param>
    /// <param name="height">высота картинки</param>
    /// <param name="id">размер дилатирования относительно точки по вертикали, например, 1 - означает окно из 3 точек</param>
    public unsafe static void makedilationblockplane(void* in_source, void* in_dest, int width, int height, int id)
    {
		void* in_sourc;
        int kk, i1, hj, width_id, ie;
        int index=0;

        ie = 0;
        if (0 < height)
        {
            // hj = ie-id is the first window row for output row ie, and width_id = (ie-id)*width
            // is its element offset. Both advance by one row per output row.
            hj = -id;
            width_id = -(width * id);            
            do
            {
                kk = 0;
                if (0 < width)
                {
                    Single res;
                    // hj1 = ie+id is the last window row, so the window spans 2*id+1 rows; with
                    // id=1 and ie=0 it covers rows -1..1.
                    int hj1=ie+id;
                    do
                    {
                        // res starts at 0 and becomes 100 only on a hit, so the output is strictly
                        // 0 or 100 and depends only on column kk. With id=1, a single 100 at row 5
                        // yields 100 in rows 4..6.
                        res = 0;
                        i1 = hj;
                        if (hj <= hj1)
                        {
                            // in_sourc points at row hj, column kk. While the row index is
                            // negative this address lies above the buffer, so the pointer is only
                            // stepped and never read there.
                            in_sourc = (void*)((short*)in_source + (width_id + kk));
                            do
                            {
                                if (i1 < 0)
                                {
                                    in_sourc = (void*)((short*)in_sourc + width);
                                }
                                else
                                {
                                    // A window row past the bottom ends the scan, so windows near
                                    // the lower edge are simply shorter.
                                    if (i1 >= height)
                                    {
                                        break;
                                    }
                                    // Only an exact 100 counts as a hit; any other value,
                                    // including other nonzero values, is treated like 0. The first
                                    // hit ends the scan.
                                    if (((short*)in_sourc)[0] == 100)
                                    {
                                        res = 100;
                                        break;
                                    }
                                    in_sourc = (void*)((short*)in_sourc + width);
                                }
                                i1++;
                            } while (i1 <= hj1);
                        }
                        ((short*)in_dest)[index] = (short)res;
                        index++;
                        kk++;
                    } while (kk < width);
                }
                ie++;
                width_id += width;
                hj++;
            } while (ie < height);
        }
    
	}

    /// <summary>
    /// Функция выполняет построение морфологического эрозирования (сжатия). В результате до бинаризации в 0 и 100 формируется маска не белой области
    /// </summary>
    /// <param name="in_source">Указатель на начало данных исходной картинки</param>
    /// <param name="in_dest">Указатель на начало данных картинки, куда будет произведена запись результата</param>
    /// <param name="width">ширина картинки</param>
    /// <param name="height">высота картинки</param>
    /// <param name="id">размер эрозирования относительно точки по вертикали, например, 1 - означает окно из 3 точек</param>
    public unsafe static void makeerosionblockplane(void* in_source, void* in_dest, int width, int height, int id)
    {
        int ag, kk, hj, i1;
        void* source;
        int width_id;        
        int index=0;

        hj = 0;
        if (0 < height)
        {
            // i1 = hj-id is the first window row for output row hj, and width_id is its element
            // offset. Both advance with hj.
            i1 = -id;
            width_id = -(width * id);
            do
            {
                kk = 0;
                if (0 < width)
                {
                    Single res;
                    int hj1 = hj + id;
                    do
                    {
                        // A pixel starts at 100 and drops to 0 as soon as its window touches a row
                        // outside 0..height-1 or holds a 0; any nonzero value passes. With id > 0
                        // the first and last id rows are therefore always 0: for height 5 and id
                        // 1, rows 0 and 4 come out 0.
                        res = 100;
                        ag = i1;
                        if (i1 <= hj1)
                        {
                            // we is the row stride in bytes (width shorts).
                            int we = width * 2;
                            source = (void*)((short*)in_source + (width_id + kk));
                            do
                            {
                                // The range checks come before the read, so rows outside the plane
                                // are never dereferenced.
                                if (ag < 0 || ag >= height || ((short*)source)[0]==0)
                                {
                                    res = 0;
                                    break;
                                }
                                source = (void*)((byte*)source +we);
                                ag++;
                            } while (ag <= hj1);
                        }
                        ((short*)in_dest)[index] = (short)res;
                        index++;
                        kk++;
                    } while (kk < width);
                }
                hj++;
                width_id += width;
                i1++;
            } while (hj < height);
        }
    
	}

    /// <summary>
    /// Осуществляет инкробментное сглаживание границы сегментации (формирование 2Д)
    /// </summary>
    public unsafe static void smoothsegmplane(image* dest, image* segm, int plane, void* tempplane, void** tempplane2, void** block, float* core, int id, int coresize,int segmi)
    {
        int r, inputwidth;
        int  k;        
         
        // Width and height are taken from the first image of segm, not from the selected plane,
        // and are passed to makegaussblockplane as the plane size.
        inputwidth = ((image*)segm)->width;
        k = ((image*)segm)->height;        
        // r is a byte offset that selects element plane of both the segm array and the dest array.
        r = plane * sizeof(image);
        // The order matters: tempplane is passed to makegaussplanesegm and then read by
        // makegaussblockplane, which writes *block; smoothsegm then gets *block and the dest
        // plane. The same id and core go to both Gaussian calls.
        BlockFilters.makegaussplanesegm(*(image*)(r + (byte*)segm), tempplane, id, core,segmi);
        BlockFilters.makegaussblockplane(tempplane, *block, inputwidth, k, id, core);
        BlockFilters.smoothsegm(*block, *(image*)(r + (byte*)dest), segmi);        
	}
	
    /// <summary>
    /// Строит уменьшенное сглаженное изображение (уровень пирамиды) и вычитает его интерполяцию из исходного изображения
    /// </summary>
    /// <param name="source">Указатель на данные изображения</param>
    /// <param name="dest">Указатель на данные пилирамиды</param>
    /// <param name="tempplane">Указатель на временные данные</param>
    /// <param name="width">Ширина исходного изображения</param>
    /// <param name="height">Высота исходного изображения</param>
    /// <param name="newwidth">Ширина изменённого изображения</param>
    /// <param name="newheight">Высота изменённого изображения</param>
    /// <param name="core">Гауссиан-ядро</param>
    /// <param name="id">Размер гауссиана в одну сторону</param>
    /// <param name="coresize">Размер трансверсали гауссиана (в текущем случае равен 2*id+1)</param>
    public unsafe static void Smooth(float* source, float* dest, float* tempplane, int width, int height, int newwidth, int newheight, float* core, int id, int coresize)
        {
            int i, mem, iy ; 
            float res;
            int u, position;
            int j, k, k1;
            float* ptr_source1;
            float* ptr_source2;
            int z,x,r,s,t,q,v,h,g,ss,qs,dt;
            int mem0 = 0;
            int ts = 0;
            // widthheight2 = height*newwidth is the element count of tempplane after the
            // horizontal pass, which keeps every source row but only newwidth columns.
            int widthheight2 = height * newwidth;
            // height_id = -id is the left end of the window for output column 0; newwidth_id is
            // the tempplane offset of id rows.
            int height_id = - id;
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
                        // r is the left end of the window for the current output column and moves
                        // by 2 per column. Output column c therefore covers source columns
                        // 2c-id..2c-id+coresize-1, which halves the width and is centred when
                        // coresize = 2*id+1.
                        r = height_id;
                        x = newwidth;
                        do
                        {
                            res=0;
                            u = r;                            
                            j = 0;
                            if (0 < coresize)
                            {
                                do
                                {
                                    // Columns outside the row are clamped to the nearest edge
                                    // column: with id=1, column 0 reads source columns 0, 0, 1,
                                    // and c=2 reads columns 3, 4, 5.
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
                            r+=2;
                            x--;
                        } while (x > 0);
                    }
                    // mem0 is the start index of the current source row.
                    mem0 = width + mem0;
                    h--;
                } while (h > 0);
            }
            //===============================================================
            s = 0;
            t = 0;            
            if (0 < newheight)            
            {
                // qs = 2*newwidth spans two tempplane rows, so coarse row n centres its vertical
                // window on tempplane row 2n.
                qs = newwidth * 2;
                q = newheight;
                do
                {
                    v = 0;
                    if (0 < newwidth)
                    {
                        // mem indexes tempplane row 2n-id at column v; position steps down one
                        // tempplane row per tap.
                        mem = s - newwidth_id;
                        do
                        {
                            res=0;
                            position = mem;
                            k = 0;
                            if (0 < coresize)
                            {
                                do
                                {
                                    iy = position;
                                    // Rows above the top reuse row 0 and rows past the bottom
                                    // reuse row height-1, both in column v, mirroring the
                                    // horizontal clamp.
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
            ss = newwidth-1;            
            iy = newheight-1;            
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
                            k1 = mem0 * 2;                        
                            ptr_source1 = &((float*)source)[k1 + i];                        
                            // The even-even pixel takes the coarse value itself. Its right
                            // neighbour takes the mean of coarse columns c and c+1, so 10 and 20
                            // give 15.
                            ptr_source1[0] -= ((float*)dest)[u];                        
                            if (mem0 < ss)
                            {
                                ptr_source1[1] -= (((float*)dest)[u + 1] + ((float*)dest)[u]) * (float)0.5; 
                            }
                            else
                            {
                                // The last coarse column has no c+1, so its value is repeated; the
                                // width test skips the missing column 2c+1 when width is odd. This
                                // is the only place 2c+1 is checked, so newwidth must not exceed
                                // (width+1)/2.
                                if (k1 + 1 < width)
                                {
                                    ptr_source1[1] -= ((float*)dest)[u];                        
                                }
                            }   
                            //-----------------------------------                
                            if (z < iy)
                            {
                                // Fine row 2z+1 lies between coarse rows z and z+1. It takes
                                // vertical means, and the odd-odd pixel takes the mean of the four
                                // surrounding coarse values.
                                ptr_source2 = &((float*)source)[width + i + k1];
                                ptr_source2[0] -= (((float*)dest)[u] + ((float*)dest)[k]) * (float)0.5;                                 
                                if (mem0 < ss)
                                {
                                    ptr_source2[1] -= ((((float*)dest)[u + 1] + ((float*)dest)[u]) + ((float*)dest)[k]+((float*)dest)[k + 1])* (float)0.25;                                 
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
                                // In the last coarse row the coarse row is repeated downward. The
                                // test equals 2z+1 < height, which skips the missing row when
                                // height is odd, so newheight must not exceed (height+1)/2.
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
    /// Восстанавливает изображение: умножает разностные данные на коэффициент и добавляет интерполяцию уровня пирамиды
    /// </summary>
    /// <param name="source">Указатель на данные изображения</param>
    /// <param name="dest">Указатель на данные пилирамиды</param>
    /// <param name="tempplane">Указатель на временные данные</param>
    /// <param name="width">Ширина исходного изображения</param>
    /// <param name="height">Высота исходного изображения</param>
    /// <param name="newwidth">Ширина изменённого изображения</param>
    /// <param name="newheight">Высота изменённого изображения</param>
    /// <param name="core">Гауссиан-ядро</param>
    /// <param name="id">Размер гауссиана в одну сторону</param>
    /// <param name="coresize">Размер трансверсали гауссиана (в текущем случае равен 2*id+1)</param>
    /// <param name="a">Коэффициент релаксации</param>
    public unsafe static void Restore(float* source, float* dest, float* tempplane, int width, int height, int newwidth, int newheight, float* core, int id, int coresize, float a)
    {
        int r, i, space, q;            
        void* ptr_source1;
        void* ptr_source2;
        int xx, z, ww, w;
            // Restore works on the same 2x2 blocks as Smooth's third pass. It multiplies the
            // residual in source by a and adds the same bilinear upsample of dest, so a = 1
            // rebuilds what Smooth subtracted from. With a = 0.5, a residual of 2 at (2z,2c+1)
            // between coarse values 10 and 20 becomes 1 + 15 = 16.
            int ynn = 0;            
            xx = newwidth - 1;            
            int heightstart = width*height;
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
                            // r = 2q is the fine column, and ynn is the start of fine row 2z.
                            r = q << 1;
                            ptr_source1 = &((float*)source)[(r + ynn)];
                            ((float*)ptr_source1)[0] = a * ((float*)ptr_source1)[0];                        
                            if (r + 1 < width)
                            {
                                ((float*)ptr_source1)[1] =  a * ((float*)ptr_source1)[1];
                            }
                            //--
                            if (width + ynn < heightstart)
                            {
                                ptr_source2 = &((float*)source)[width + ynn + r];
                                ((float*)ptr_source2)[0] = a * ((float*)ptr_source2)[0];                        
                                if (r + 1 < width)
                                {
                                    ((float*)ptr_source2)[1] =  a * ((float*)ptr_source2)[1];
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
                                // Last coarse row: the coarse values are repeated downward, but
                                // only if fine row 2z+1 exists.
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
            // The buffer is row-major: h walks the rows (height), t walks along a row (width) and
            // i advances by one per t, so i+-1 are the horizontal and i+-width the vertical
            // neighbours.
            int i, h, t;
            Single res = 0;
            float dx, dy;
            float* ptr_source1;            
            float* ptr_source2;            
            double dres;
            double dres2;
            // Neighbours are read only from source, so dest must be a separate buffer; working in
            // place would feed already-updated left and upper values into later pixels.
            i = 0;            
            if (0 < height)
            {
                h = 0;
                do
                {
                    t = 0;
                    if (0 < width)
                    {
                        // On the first and last rows these pointers lie outside the buffer. They are
                        // dereferenced only for interior pixels.
                        ptr_source1 = &((float*)source)[i - width];
                        ptr_source2 = &((float*)source)[width + i];
                        do
                        {
                            // Interior pixels get the diffusion flux. Border pixels are copied
                            // unchanged.
                            if (h != 0 && t != 0 && h != height - 1 && t != width - 1)
                            {
                                // Right flux: the forward horizontal difference, weighted by
                                // exp(K*(dx*dx + dy*dy)), where dy is the central vertical
                                // difference. With K = 0 every weight is 1 and res becomes the
                                // 4-neighbour sum minus 4 times the centre. With K = -0.01, dx =
                                // 10 and dy = 0, the weight is exp(-1), about 0.37, so this flux
                                // is about 3.7.
                                dx = ((float*)source)[i + 1] - ((float*)source)[i];
                                dy = (float)((ptr_source2[0] - ptr_source1[0]) * 0.5);
                                dres2 = (double)dy * dy;
                                dres = dx;
                                res = (float)((float)System.Math.Exp((double)(float)((dres * dres + dres2) * K)) * (double)dx);
                                // The left flux reuses dres2, the same squared central vertical
                                // difference, and is subtracted.
                                dx = ((float*)source)[i] - ((float*)source)[i - 1];
                                dres = dx;
                                res = (float)(res - (float)System.Math.Exp((double)(float)((dres * dres + dres2) * K)) * (double)dx);
                                // dx becomes the central horizontal difference; its square (dres2)
                                // weights both the lower and the upper flux.
                                dx = (float)((((float*)source)[i + 1] - ((float*)source)[i - 1]) * 0.5);
                                dy = ptr_source2[0] - ((float*)source)[i];
                                dres2 = (double)dx * dx;
                                dres = dy;
                                res = (float)((float)System.Math.Exp((double)(float)((dres * dres + dres2) * K)) * (double)dy + res);
                                // The upper flux is subtracted, completing the sum of four
                                // weighted differences; dest then receives source + dt*res.
                                dy = ((float*)source)[i] - ptr_source1[0];
                                dres = dy;
                                res = (float)(res - (float)System.Math.Exp((double)(float)((dres * dres + dres2) * K)) * (double)dy);
                                ((float*)dest)[i] = (float)((double)res * dt + ((float*)source)[i]);
                            }
                            else
                            {
                                ((float*)dest)[i] = (Single)(((float*)source)[i]);
                            }
                            i++;
                            ptr_source1=ptr_source1+1;
                            ptr_source2 += 1;
                            t=t+1;
                        } while (t < width);
                    }
                    h=h+1;
                } while (h < height);
            }   
        }
}
