using System;
using System.Runtime.InteropServices;

/// <summary>
/// The CRT, allocator and container primitives the decompiled helpers of Module1 call. They keep
/// the helpers' 32-bit word layout (vector: +8 allocator, +12 first, +16 last, +20 end; list:
/// +4 head link, +8 size; link: next, prev). Nothing on the managed codec paths calls these
/// helpers: the JPEG, JPEG 2000 and GSM work runs in the real libraries (CodecsNative).
/// </summary>
internal unsafe partial class Module1
{
    internal static void* AllocateObject(uint size)
    {
        return Marshal.AllocHGlobal((int)size).ToPointer();
    }

    internal static void delete(void* p)
    {
        if (p != null)
            Marshal.FreeHGlobal((IntPtr)p);
    }

    /// <summary>
    /// Placement delete: the storage belongs to the caller, so nothing is freed.
    /// </summary>
    internal static void delete(void* p, void* place)
    {
    }

    internal static void _invalid_parameter_noinfo()
    {
        throw new ArgumentException("Invalid parameter passed to a C runtime function.");
    }

    internal static void memmove_s(void* dest, uint destSize, void* src, uint count)
    {
        if (count > destSize)
            _invalid_parameter_noinfo();
        Buffer.MemoryCopy(src, dest, destSize, count);
    }

    /// <summary>
    /// Frees the storage of a byte vector; the allocator sits 8 bytes into the vector.
    /// </summary>
    internal static void FreeBuffer(NativeStd.ByteAllocator* _Al, sbyte* _Ptr, uint _Count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// The used length of the vector whose allocator this is: last (+4) minus first (+0 after it).
    /// </summary>
    internal static uint GetBufferSize(NativeStd.ByteAllocator* _Al)
    {
        return (uint)(*(int*)((byte*)_Al + 8) - *(int*)((byte*)_Al + 4));
    }

    internal static void AdvanceWideVectorIterator(NativeStd.WideIterator* _This, int _Off)
    {
        *(int*)((byte*)_This + 4) += _Off * 2;
    }

    internal static void AdvanceNarrowVectorIterator(NativeStd.NarrowIterator* _This, int _Off)
    {
        *(int*)((byte*)_This + 4) += _Off;
    }

    /// <summary>
    /// Frees the object a UIC handle holds and clears the handle.
    /// </summary>
    internal static void ReleaseUicHandle(UIC.UicHandle* _This)
    {
        delete((void*)*(int*)_This);
        *(int*)_This = 0;
    }

    internal static void ClearList(OFListBase* _This)
    {
        int head = *(int*)((byte*)_This + 4);
        int link = *(int*)head;
        while (link != head)
        {
            int next = *(int*)link;
            delete((void*)link);
            link = next;
        }
        *(int*)head = head;
        *(int*)(head + 4) = head;
        *(int*)((byte*)_This + 8) = 0;
    }

    /// <summary>
    /// Links a new element in before position, as OFList inserts, and returns it.
    /// </summary>
    internal static OFListLinkBase* InsertLinkBefore(OFListBase* _This, OFListLinkBase* position)
    {
        int link = (int)AllocateObject(8u);
        int prev = *(int*)((byte*)position + 4);
        *(int*)link = (int)position;
        *(int*)(link + 4) = prev;
        *(int*)prev = link;
        *(int*)((byte*)position + 4) = link;
        *(int*)((byte*)_This + 8) += 1;
        return (OFListLinkBase*)link;
    }

    internal static void CompressInitDestination(DJCompressIJG8Bit* _That, jpeg_compress_struct* cinfo)
    {
        throw new NotSupportedException("JPEG destination management runs inside DCMTK's DJCompressIJG8Bit (libWelsarioCodecs).");
    }

    internal static int CompressEmptyOutputBuffer(DJCompressIJG8Bit* _That, jpeg_compress_struct* cinfo)
    {
        throw new NotSupportedException("JPEG destination management runs inside DCMTK's DJCompressIJG8Bit (libWelsarioCodecs).");
    }

    internal static void CompressTermDestination(DJCompressIJG8Bit* _That, jpeg_compress_struct* cinfo)
    {
        throw new NotSupportedException("JPEG destination management runs inside DCMTK's DJCompressIJG8Bit (libWelsarioCodecs).");
    }

    /// <summary>
    /// Copies the block's owning pointer word from source to destination.
    /// </summary>
    internal static void CopyBlockWord(NativeStd.NativeBlock* destination, NativeStd.NativeBlock* source)
    {
        *(int*)destination = *(int*)source;
    }
}
