using System;
using System.Runtime.InteropServices;

/// <summary>
/// The members of Module1 that the managed code of this part calls, written for the managed
/// runtime (Module1.cs, the decompiled C++/CLI runtime with empty DllImport names, is not
/// compiled).
/// </summary>
internal unsafe partial class Module1
{
    internal static void* AllocateNative(uint size)
    {
        return (void*)Marshal.AllocHGlobal((IntPtr)(long)System.Math.Max(size, 1u));
    }

    internal static void FreeNative(void* p)
    {
        if (p != null) Marshal.FreeHGlobal((IntPtr)p);
    }

    internal static void* @new(uint size)
    {
        return AllocateNative(size);
    }

    internal static void delete(void* p)
    {
        FreeNative(p);
    }

    internal static void _invalid_parameter_noinfo()
    {
        throw new ArgumentOutOfRangeException();
    }

    /// <summary>
    /// Grows the segment code into background (0) pixels within radius (a disc) of it, in place;
    /// the plane is width x height bytes without row padding.
    /// </summary>
    internal static void Morphology_Enlargement(byte* data, int width, int height, byte code, int radius)
    {
        Morphology(data, width, height, code, radius, true);
    }

    /// <summary>
    /// Clears pixels of the segment code that have a pixel of another value (or the plane's edge)
    /// within radius (a disc), in place.
    /// </summary>
    internal static void Morphology_Contraction(byte* data, int width, int height, byte code, int radius)
    {
        Morphology(data, width, height, code, radius, false);
    }

    static void Morphology(byte* data, int width, int height, byte code, int radius, bool enlarge)
    {
        int size = width * height;
        var source = new byte[size];
        for (int i = 0; i < size; i++) source[i] = data[i];
        int r2 = radius * radius;
        for (int y = 0; y < height; y++)
            for (int x = 0; x < width; x++)
            {
                byte v = source[y * width + x];
                if (enlarge ? v != 0 : v != code) continue;
                bool hit = false;
                for (int dy = -radius; dy <= radius && !hit; dy++)
                    for (int dx = -radius; dx <= radius; dx++)
                    {
                        if (dx * dx + dy * dy > r2) continue;
                        int xx = x + dx, yy = y + dy;
                        bool inside = xx >= 0 && yy >= 0 && xx < width && yy < height && source[yy * width + xx] == code;
                        if (enlarge ? inside : !inside) { hit = true; break; }
                    }
                if (hit) data[y * width + x] = enlarge ? code : (byte)0;
            }
    }

    internal static IPP.IppStatus ippiFFTInitAlloc_C_32fc(IPP.FFT2DSpec_C_32fc** pFFTSpec, int orderX, int orderY, int flag, IPP.IppHintAlgorithm hint)
    {
        return IPP.ippi.ippiFFTInitAlloc_C_32fc(pFFTSpec, orderX, orderY, flag, hint);
    }

    internal static IPP.IppStatus ippiFFTGetBufSize_C_32fc(IPP.FFT2DSpec_C_32fc* pFFTSpec, int* pSize)
    {
        return IPP.ippi.ippiFFTGetBufSize_C_32fc(pFFTSpec, pSize);
    }

    internal static IPP.IppStatus ippiFFTFwd_CToC_32fc_C1IR(IPP.Ipp32fc* pSrcDst, int step, IPP.FFT2DSpec_C_32fc* pFFTSpec, byte* pBuffer)
    {
        return IPP.ippi.ippiFFTFwd_CToC_32fc_C1IR(pSrcDst, step, pFFTSpec, pBuffer);
    }

    internal static IPP.IppStatus ippiFFTInv_CToC_32fc_C1IR(IPP.Ipp32fc* pSrcDst, int step, IPP.FFT2DSpec_C_32fc* pFFTSpec, byte* pBuffer)
    {
        return IPP.ippi.ippiFFTInv_CToC_32fc_C1IR(pSrcDst, step, pFFTSpec, pBuffer);
    }

    internal static IPP.IppStatus ippiFFTFree_C_32fc(IPP.FFT2DSpec_C_32fc* pFFTSpec)
    {
        return IPP.ippi.ippiFFTFree_C_32fc(pFFTSpec);
    }

    internal static IPP.IppStatus ippsCopy_8u(byte* pSrc, byte* pDst, int len)
    {
        return Welsario.Ipp6.IppBase.ippsCopy_8u(pSrc, pDst, len);
    }
}

/// <summary>
/// The native helpers under the name the MV3DMath code calls them by; they are Module1's.
/// </summary>
internal static unsafe class Mv3DMath
{
    internal static void* AllocateNative(uint size)
    {
        return Module1.AllocateNative(size);
    }

    internal static void FreeNative(void* p)
    {
        Module1.FreeNative(p);
    }

    internal static void _invalid_parameter_noinfo()
    {
        Module1._invalid_parameter_noinfo();
    }
}
