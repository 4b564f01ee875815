/*
 * Wraps an 8-bit grayscale GDI DIB section so that pixels can be written through a raw pointer and
 * then drawn onto any device context. The constructor creates the DIB with a 256-entry gray color
 * table and selects it into a memory DC. It also builds a logical palette and exposes the pixel
 * memory as an ImageBuffer whose row pitch is rounded up to four bytes. Callers write into Buffer
 * (FillTestBits writes a test ramp) and then call BitBlt with a target DC, which selects and
 * realizes the palette in both DCs around a SRCCOPY copy. Dispose, or the finalizer if Dispose was
 * not called, deletes the memory DC, the bitmap and the palette, so it must come after the last
 * BitBlt or use of DC.
 */
using System;
using System.Runtime.InteropServices;

namespace Welsario.Imaging
{
	public class GDISection:IDisposable
	{
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);
        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hBitmap);
        [DllImport("gdi32.dll")]
        public static extern bool BitBlt(IntPtr hdcDest, // handle to destination DC
            int nXDest,                 // x-coord of destination upper-left corner
            int nYDest,                 // y-coord of destination upper-left corner
            int nWidth,                 // width of destination rectangle
            int nHeight,                // height of destination rectangle
            IntPtr hdcSrc,              // handle to source DC
            int nXSrc,                  // x-coordinate of source upper-left corner
            int nYSrc,                  // y-coordinate of source upper-left corner
            TernaryRasterOperations dwRop ); // raster operation code
        public enum TernaryRasterOperations
        {
            SRCCOPY = 0x00CC0020, /* dest = source*/
            SRCPAINT = 0x00EE0086, /* dest = source OR dest*/
            SRCAND = 0x008800C6, /* dest = source AND dest*/
            SRCINVERT = 0x00660046, /* dest = source XOR dest*/
            SRCERASE = 0x00440328, /* dest = source AND (NOT dest )*/
            NOTSRCCOPY = 0x00330008, /* dest = (NOT source)*/
            NOTSRCERASE = 0x001100A6, /* dest = (NOT src) AND (NOT dest) */
            MERGECOPY = 0x00C000CA, /* dest = (source AND pattern)*/
            MERGEPAINT = 0x00BB0226, /* dest = (NOT source) OR dest*/
            PATCOPY = 0x00F00021, /* dest = pattern*/
            PATPAINT = 0x00FB0A09, /* dest = DPSnoo*/
            PATINVERT = 0x005A0049, /* dest = pattern XOR dest*/
            DSTINVERT = 0x00550009, /* dest = (NOT dest)*/
            BLACKNESS = 0x00000042, /* dest = BLACK*/
            WHITENESS = 0x00FF0062, /* dest = WHITE*/
        };

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hdc);
        [DllImport("gdi32.dll")]
        public static extern bool DeleteDC(IntPtr hdc);

        [DllImport("gdi32.dll")]
        public static extern int SetBkMode(IntPtr hdc, int iBkMode);
        [DllImport("gdi32.dll")]
        public static extern int SetBkColor(IntPtr hdc, int crColor);
        [DllImport("gdi32.dll")]
        public static extern int SetTextColor(IntPtr hdc, int crColor);
        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(IntPtr hWnd);
        [DllImport("user32.dll")]
        public static extern bool ReleaseDC(IntPtr hWnd, IntPtr hdc);

        /// <summary>
        /// Passed by pointer to CreateDIBSection as a header followed directly by the color table,
        /// so the fields must keep this order and colors must hold exactly 256 entries;
        /// AllocateColors supplies that many.
        /// </summary>
        [StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
        private class BITMAPINFO
        {  // bmi 
            public int biSize;
            public int biWidth;
            public int biHeight; 
            public short biPlanes; 
            public short biBitCount; 
            public int biCompression; 
            public int biSizeImage; 
            public int biXPelsPerMeter; 
            public int biYPelsPerMeter; 
            public int biClrUsed; 
            public int biClrImportant;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst=256)]
            public RGBQUAD[] colors;
        }
 
        [DllImport("gdi32.dll")]
        static extern IntPtr CreateDIBSection(
          IntPtr hdc,
          [In(), MarshalAs(UnmanagedType.LPStruct)] BITMAPINFO pbmi,
          uint iUsage,
          out IntPtr ppvBits,
          IntPtr hSection,
          uint dwOffset );

        /// <summary>
        /// Blue, green, red, reserved is the byte order of a GDI color table entry; AllocateColors
        /// sets all three colors equal, so a gray entry comes out the same in any order.
        /// </summary>
        public struct RGBQUAD
        {
            public byte rgbBlue;
            public byte rgbGreen;
            public byte rgbRed;
            public byte rgbReserved;
        }

        [StructLayout(LayoutKind.Explicit)]
        public struct BITMAPINFOHEADER
        {  // bmih 
            [FieldOffset(0)]public UInt32 biSize; 
            [FieldOffset(4)]public Int32 biWidth; 
            [FieldOffset(8)]public Int32 biHeight; 
            [FieldOffset(12)]public UInt16 biPlanes; 
            [FieldOffset(14)]public UInt16 biBitCount;
            [FieldOffset(16)]public UInt32 biCompression; 
            [FieldOffset(20)]public UInt32 biSizeImage; 
            [FieldOffset(24)]public Int32 biXPelsPerMeter; 
            [FieldOffset(28)]public Int32 biYPelsPerMeter; 
            [FieldOffset(32)]public UInt32 biClrUsed; 
            [FieldOffset(36)]public UInt32 biClrImportant;
        }

        /// <summary>
        /// With Pack=2 the two ushorts are followed directly by 1024 bytes, which is 256 entries of
        /// 4 bytes; MakePalette fills palPalEntry in those 4-byte groups.
        /// </summary>
        [StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=2)]
        public struct LOGPALETTE
        {
            public ushort palVersion;
            public ushort palNumEntries;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
            public byte[] palPalEntry;
        }

        [DllImport("gdi32.dll")]
        static extern IntPtr CreatePalette(
            [In] ref LOGPALETTE lplgpl
        );

        [DllImport("gdi32.dll")]
        static extern IntPtr SelectPalette(
            IntPtr hdc,             // handle of device context
            IntPtr hpal,            // handle of logical color palette
            bool bForceBackground   // flag for background mapping
        );

        [DllImport("gdi32.dll")]
        static extern uint RealizePalette(
            IntPtr hdc              // handle to device context
            );

        [StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit)]
        public struct BITMAPFILEHEADER
        {  // bmfh 
            [FieldOffset(0)]public UInt16 bfType;
            [FieldOffset(2)]public UInt32 bfSize;
            [FieldOffset(6)]public UInt16 bfReserved1;
            [FieldOffset(8)]public UInt16 bfReserved2;
            [FieldOffset(10)]public UInt32 bfOffBits;
        }

        // GDI Section - has size, pBits - pointer to bits (width*pixel_size must be multiple of 4)
        // GDI Section can be selected in DC
        IntPtr hBitmap;
        /// <summary>
        /// Start of the DIB pixel memory that CreateDIBSection allocates and DeleteObject(hBitmap)
        /// frees; it is also the pointer given to the ImageBuffer.
        /// </summary>
        IntPtr pBits;
        /// <summary>
        /// Memory DC that holds hBitmap selected and serves as the source of every BitBlt.
        /// </summary>
        IntPtr sourceDC;
        /// <summary>
        /// Logical palette from MakePalette; it is selected only for the duration of each BitBlt
        /// and deleted in Dispose.
        /// </summary>
        IntPtr palette;
        int width, height;
        ImageBuffer imageBuffer;


        public GDISection(int Width, int Height, byte colorsCount)
        {
            width = Width;
            height = Height;
            BITMAPINFO bmpInfo = new BITMAPINFO();
            // 40 is the size of the header fields alone, matching BITMAPINFOHEADER below, whose
            // last field sits at offset 36 and is 4 bytes long.
            bmpInfo.biSize = 40;
            // One byte per pixel, used as an index into the 256-entry color table.
            bmpInfo.biBitCount = 8;
            bmpInfo.biPlanes = 1;
            bmpInfo.biWidth = Width;
            // A positive height makes the DIB bottom-up, so the first row at pBits is the bottom
            // row of the image.
            bmpInfo.biHeight = Height;
            bmpInfo.colors = AllocateColors(colorsCount);

            // With no DC and no section handle, GDI allocates the pixel memory itself and writes
            // its address to pBits.
            hBitmap = CreateDIBSection(new IntPtr(0),
                bmpInfo,
                0,
                out pBits,
                new IntPtr(0),
                0);

            // A null DC gives a memory DC compatible with the screen; the DIB has to be selected
            // into it before it can be a BitBlt source.
            sourceDC = CreateCompatibleDC(IntPtr.Zero);

            SelectObject(sourceDC ,hBitmap);
            
            MakePalette(colorsCount);

            // Rows of an 8-bit DIB are padded to a multiple of 4 bytes, for example width 10 gives
            // (10+3)/4*4 = 12, leaving two padding bytes per row.
            imageBuffer = new ImageBuffer(width, height, (width + 3) / 4 * 4, PixelFormat.Y, pBits); 
        }

        /// <summary>
        /// Готовит массив цветов
        /// </summary>
        private RGBQUAD[] AllocateColors(byte colorsCount)
        {
            // Entry i gets red, green and blue all equal to i, for all 256 entries, so pixel value
            // i shows as gray level i.
            RGBQUAD[] colors = new RGBQUAD[256];
            for (int i = 0; i < 256; i++)
            {
                colors[i].rgbBlue = (byte)i;
                colors[i].rgbGreen = (byte)i;
                colors[i].rgbRed = (byte)i;
                colors[i].rgbReserved = 0;
            }
            return colors;
        }

        private void MakePalette(byte colorsCount)
        {
            LOGPALETTE palette = new LOGPALETTE();
            palette.palVersion = 768;// 0x300;
            palette.palNumEntries = 256;
            palette.palPalEntry = new byte[1024];
            // Spreads entries 0 to colorsCount-1 evenly from black toward white, and the byte cast
            // truncates: colorsCount 4 gives 0, 63, 127 and 191. Entries from colorsCount up to
            // 255 stay 0.
            for (int i = 0; i < colorsCount; i++)
            {
                float color = i * 255f / colorsCount;
                palette.palPalEntry[i * 4] =((byte)color);
                palette.palPalEntry[i * 4 + 1] = ((byte)color);
                palette.palPalEntry[i * 4 + 2] = ((byte)color);
                palette.palPalEntry[i * 4 + 3] = 0;
            }

            this.palette = CreatePalette(ref palette);
        }

        public IntPtr DC
        {
            get{return sourceDC;}
        }                  

        public ImageBuffer Buffer { get { return imageBuffer; } }

        public unsafe void FillTestBits()
        {
            // Rows are stepped by Pitch, so padding bytes are never written. The byte cast makes
            // the ramp repeat every 256 columns, for example x = 300 stores 44.
            byte* bits = (byte*)imageBuffer.Pointer;
            for (int y = 0; y < imageBuffer.Height; y++)
            {
                for (int x = 0; x < imageBuffer.Width; x++)
                {
                    bits[y * imageBuffer.Pitch + x] = (byte)x;
                }                
            }
        }

        public void BitBlt(IntPtr dc, int x, int y)
        {
            // The palette is selected and realized in both DCs before the copy so that pixel
            // indices map through it; the palettes they held before are kept so they can be put
            // back.
            IntPtr OldPalette = SelectPalette(dc, palette, false);
            IntPtr SourePalette = SelectPalette(sourceDC, palette, false);
            RealizePalette(dc);
            RealizePalette(sourceDC);
            
            // Copies the whole section, width by height from the origin of sourceDC, to (x, y) in
            // the target DC.
            BitBlt(dc,
                x,
                y,
                width, 
                height,
                sourceDC,
                0,
                0,
                TernaryRasterOperations.SRCCOPY);

            // Puts back the earlier palettes so that this palette is not left selected in the
            // caller's DC.
            SelectPalette(dc, OldPalette, false);
            SelectPalette(sourceDC, SourePalette, false);
        }

        ~GDISection()
        {
            // Dispose sets hBitmap to zero, so the finalizer releases the handles only when
            // Dispose was never called.
            if (hBitmap != IntPtr.Zero)
                Dispose();
        }

        #region IDisposable Members

        public void Dispose()
        {
            // The DC is deleted first so that hBitmap is no longer selected into it; GDI does not
            // delete a bitmap that is still selected into a DC.
            DeleteDC(sourceDC);
            DeleteObject(hBitmap);
            DeleteObject(palette);
            hBitmap = IntPtr.Zero;
        }

        #endregion
    }
}
