/*
 * Provides low-level helpers for a set of image codec wrappers. Most of them read or write 32-bit
 * words at fixed byte offsets inside native vector, list and parameter structures, or run checked
 * iterators, fills and copies over byte (sbyte) and 16-bit (ushort) element ranges. The wide and
 * narrow iterator helpers share one two-word layout: word 0 is an owner word copied from the
 * container, and word 4 is the element pointer. Each comparison of two such iterators first
 * requires both to carry the same nonzero owner word. Copy routines get element counts from
 * pointer differences and move bytes with memmove_s. The adapters near the end pass native
 * compressor and decoder events either to a codec object found through a stored pointer or to
 * managed delegates found through a GCHandle.
 */
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// Releases the block a VectorData holds and then empties it. The words at offsets 12 and 20
    /// are read as two addresses, and their difference is the byte count passed to FreeBuffer. For
    /// example, 0x1000 and 0x1040 free 64 bytes through the allocator embedded at offset 8.
    /// </summary>
    internal static void ResetBuffer(NativeStd.VectorData* _This)
    {
        uint _max_storage = (uint)*(int*)((byte*)_This + 12);
        // A zero start word means no block is held, and only the zeroing below runs. All three
        // words are cleared afterwards, so a second call sees zero and skips FreeBuffer.
        if (_max_storage != 0u)
        {
            // The allocator sits inside the vector at offset 8, so it is passed by its address
            // within the vector.
            FreeBuffer((NativeStd.ByteAllocator*)((byte*)_This + 8), (sbyte*)_max_storage, (uint)*(int*)((byte*)_This + 20) - _max_storage);
        }
        *(int*)((byte*)_This + 12) = 0;
        *(int*)((byte*)_This + 16) = 0;
        *(int*)((byte*)_This + 20) = 0;
    }

    /// <summary>
    /// Writes *_Val into _Count consecutive bytes starting at _Ptr and returns the address just
    /// past the last one. For example, _Ptr 0x500 with _Count 3 fills 0x500 through 0x502 and
    /// returns 0x503. A zero count writes nothing and returns _Ptr.
    /// </summary>
    internal static sbyte* FillNarrow(NativeStd.VectorData* _This, sbyte* _Ptr, uint _Count, sbyte* _Val)
    {
        sbyte* _Res;
        uint _Counter = _Count;
        _Res = _Ptr;
        if (0u < _Count)
        {
            do
            {
                *_Res = *_Val;
                _Counter = _Counter - 1u;
                _Res = (sbyte*)((uint)_Res + 1u);
            }
            while (_Counter > 0u);
        }
        // The result is computed from _Ptr and _Count, not from the walked cursor; after the loop
        // both give the same address.
        return (sbyte*)((uint)_Ptr + (int)_Count);
    }

    /// <summary>
    /// Deletes the block whose address is in the first word of _This, the word AllocateScopedBuffer
    /// fills. The word itself still holds that address afterwards.
    /// </summary>
    internal static void DeleteHolder(NativeStd.ScopedBuffer* _This)
    {
        delete((void*)*(int*)_This);
    }

    /// <summary>
    /// Allocates a 4-byte block and stores the address of _This in it as a back pointer. It then
    /// records the block's address in the first word of _This, so holder and block point at each
    /// other. If AllocateObject returns null, the holder's first word becomes 0.
    /// </summary>
    internal static NativeStd.BufferHolder* AllocateHolder(NativeStd.BufferHolder* _This, NativeStd.NativeValue* _Al)
    {
        void* _Backptr = AllocateObject(4u);
        NativeStd._Aux_cont* new_ctrl_block;
        NativeStd._Aux_cont* __err_new_ = (NativeStd._Aux_cont*)_Backptr;
        bool __err_need_ = false;
        try
        {
            if (_Backptr != null)
            {
                *(int*)_Backptr = (int)_This;
                new_ctrl_block = (NativeStd._Aux_cont*)_Backptr;
                // __err_need_ is set on both branches, so the finally block deletes the new block
                // only when control leaves the try before either assignment.
                __err_need_ = true;
            }
            else
            {
                new_ctrl_block = null;
                __err_need_ = true;
            }
        }
        finally
        {
            if (__err_need_ == false)
            {
                delete((void*)__err_new_, _Backptr);
            }
        }
        *(int*)_This = (int)new_ctrl_block;
        return _This;
    }

    /// <summary>
    /// Always reports the fixed bound 2147483647, the largest positive 32-bit int, whatever _This
    /// holds.
    /// </summary>
    internal static uint MaxSize(NativeStd.NativeValue* _This)
    {
        return 2147483647u;
    }

    /// <summary>
    /// Releases the block at _Ptr with delete.
    /// </summary>
    internal static void DeallocateAux(NativeStd.Deallocator* _This, NativeStd._Aux_cont* _Ptr, uint _Count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Builds an iterator at the start of a VectorData. Word 0 of _Iter receives the container's
    /// first word, and word 4 receives the start pointer read from offset 12. The start must not
    /// lie above the word at offset 16; otherwise _invalid_parameter_noinfo is called.
    /// </summary>
    internal static NativeStd.NarrowIteratorBase* GetNarrowIterator(NativeStd.VectorData* _This, NativeStd.NarrowIteratorBase* _Iter)
    {
        sbyte* _Tmp = (sbyte*)*(int*)((byte*)_This + 12);
        *(int*)_Iter = 0;
        if (!((uint)_Tmp <= (uint)*(int*)((byte*)_This + 16)))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)_Iter = *(int*)_This;
        *(int*)((byte*)_Iter + 4) = (int)_Tmp;
        return _Iter;
    }

    /// <summary>
    /// The size comes from GetBufferSize on the allocator embedded at offset 8, not from the
    /// vector's own pointer words.
    /// </summary>
    internal static uint GetSize(NativeStd.VectorData* _This)
    {
        return GetBufferSize((NativeStd.ByteAllocator*)((byte*)_This + 8));
    }

    /// <summary>
    /// Does no work; the byte range is left as it is.
    /// </summary>
    internal static void ClearNarrowRange(NativeStd.VectorData* _This, sbyte* _First, sbyte* _Last)
    {
    }

    /// <summary>
    /// Follows the same steps as AllocateHolder for a ScopedBuffer. A 4-byte block receives the
    /// address of _This, and the first word of _This receives the block, or 0 if allocation returns
    /// null. DeleteHolder later frees the block through that first word.
    /// </summary>
    internal static NativeStd.ScopedBuffer* AllocateScopedBuffer(NativeStd.ScopedBuffer* _This, NativeStd.ByteAllocator* _Al)
    {
        void* _Backptr = AllocateObject(4u);
        NativeStd._Aux_cont* new_ctrl_block;
        NativeStd._Aux_cont* __err_new_ = (NativeStd._Aux_cont*)_Backptr;
        bool __err_need_ = false;
        try
        {
            if (_Backptr != null)
            {
                *(int*)_Backptr = (int)_This;
                new_ctrl_block = (NativeStd._Aux_cont*)_Backptr;
                __err_need_ = true;
            }
            else
            {
                new_ctrl_block = null;
                __err_need_ = true;
            }
        }
        finally
        {
            if (__err_need_ == false)
            {
                delete((void*)__err_new_, _Backptr);
            }
        }
        *(int*)_This = (int)new_ctrl_block;
        return _This;
    }

    /// <summary>
    /// Points a wide iterator at _Ptr inside a container. _Pvector must be non-null, and _Ptr must
    /// lie between the words at offsets 12 and 16 of _Pvector, both ends included; otherwise
    /// _invalid_parameter_noinfo is called. For a container holding 0x2000 and 0x2010, pointers
    /// from 0x2000 to 0x2010 pass and 0x2012 fails.
    /// </summary>
    internal static NativeStd.WideIteratorBase* InitWideIterator(NativeStd.WideIteratorBase* _This, ushort* _Ptr, NativeStd._Container_base_aux* _Pvector)
    {
        *(int*)_This = 0;
        if (_Pvector == null || (uint)*(int*)((byte*)_Pvector + 12) > (uint)_Ptr || (uint)_Ptr > (uint)*(int*)((byte*)_Pvector + 16))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)_This = *(int*)_Pvector;
        *(int*)((byte*)_This + 4) = (int)_Ptr;
        return _This;
    }

    /// <summary>
    /// Returns how many 16-bit elements lie between two wide iterators, _This minus _Right. Shift
    /// binds after subtraction, so the byte difference is halved: 0x2010 and 0x2004 give 12 bytes,
    /// which is 6 elements. A _This below _Right gives a negative count, because the arithmetic
    /// shift keeps the sign.
    /// </summary>
    internal static int WideIteratorDistance(NativeStd.WideIterator* _This, NativeStd.WideIterator* _Right)
    {
        uint _Pvftable = (uint)*(int*)_This;
        int _HasContainer;
        if (_Pvftable == 0u)
        {
            _HasContainer = 0;
        }
        else
        {
            _HasContainer = 1;
        }
        // A zero owner word marks an iterator that belongs to no container. It fails this check
        // even when _Right is also zero, and so do iterators from two different containers.
        if (_HasContainer == 0 || _Pvftable != (uint)*(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((byte*)_This + 4) - *(int*)((byte*)_Right + 4) >> 1;
    }

    /// <summary>
    /// Narrow counterpart of InitWideIterator, with the same owner copy and the same inclusive
    /// bounds check against the container words at offsets 12 and 16.
    /// </summary>
    internal static NativeStd.NarrowIteratorBase* InitNarrowIterator(NativeStd.NarrowIteratorBase* _This, sbyte* _Ptr, NativeStd._Container_base_aux* _Pvector)
    {
        *(int*)_This = 0;
        if (_Pvector == null || (uint)*(int*)((byte*)_Pvector + 12) > (uint)_Ptr || (uint)_Ptr > (uint)*(int*)((byte*)_Pvector + 16))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)_This = *(int*)_Pvector;
        *(int*)((byte*)_This + 4) = (int)_Ptr;
        return _This;
    }

    /// <summary>
    /// Uses the same owner check as WideIteratorDistance, but returns the plain byte difference,
    /// since narrow elements are one byte wide. For example, 0x2010 and 0x2004 give 12.
    /// </summary>
    internal static int NarrowIteratorDistance(NativeStd.NarrowIterator* _This, NativeStd.NarrowIterator* _Right)
    {
        uint _Pvftable = (uint)*(int*)_This;
        int _HasContainer;
        if (_Pvftable == 0u)
        {
            _HasContainer = 0;
        }
        else
        {
            _HasContainer = 1;
        }
        if (_HasContainer == 0 || _Pvftable != (uint)*(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((byte*)_This + 4) - *(int*)((byte*)_Right + 4);
    }

    /// <summary>
    /// Moves the iterator by _Off elements through AdvanceWideVectorIterator, reinterpreting the
    /// base pointer as the derived iterator type. It returns the same pointer so calls can chain.
    /// </summary>
    internal static NativeStd.WideIteratorBase* AdvanceWideIterator(NativeStd.WideIteratorBase* _This, int _Off)
    {
        AdvanceWideVectorIterator((NativeStd.WideIterator*)_This, _Off);
        return _This;
    }

    /// <summary>
    /// Same null check, inclusive bounds check and two-word layout as InitWideIterator, written for
    /// the derived WideIterator type.
    /// </summary>
    internal static NativeStd.WideIterator* InitWideVectorIterator(NativeStd.WideIterator* _This, ushort* _Ptr, NativeStd._Container_base_aux* _Pvector)
    {
        *(int*)_This = 0;
        if (_Pvector == null || (uint)*(int*)((byte*)_Pvector + 12) > (uint)_Ptr || (uint)_Ptr > (uint)*(int*)((byte*)_Pvector + 16))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)_This = *(int*)_Pvector;
        *(int*)((byte*)_This + 4) = (int)_Ptr;
        return _This;
    }

    /// <summary>
    /// After the shared owner check, compares the element pointers at offset 4. Two iterators into
    /// the same container at different positions return true. The U1 marshalling attribute returns
    /// the result as a single byte across native boundaries.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool WideIteratorNotEqual(NativeStd.WideIterator* _This, NativeStd.WideIterator* _Right)
    {
        uint _Pvftable = (uint)*(int*)_This;
        int _HasContainer;
        if (_Pvftable == 0u)
        {
            _HasContainer = 0;
        }
        else
        {
            _HasContainer = 1;
        }
        if (_HasContainer == 0 || _Pvftable != (uint)*(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((byte*)_This + 4) != *(int*)((byte*)_Right + 4);
    }

    /// <summary>
    /// Narrow counterpart of AdvanceWideIterator: it forwards _Off to AdvanceNarrowVectorIterator
    /// and returns _This.
    /// </summary>
    internal static NativeStd.NarrowIteratorBase* AdvanceNarrowIterator(NativeStd.NarrowIteratorBase* _This, int _Off)
    {
        AdvanceNarrowVectorIterator((NativeStd.NarrowIterator*)_This, _Off);
        return _This;
    }

    /// <summary>
    /// Narrow counterpart of InitWideVectorIterator, with the same bounds rule and layout.
    /// </summary>
    internal static NativeStd.NarrowIterator* InitNarrowVectorIterator(NativeStd.NarrowIterator* _This, sbyte* _Ptr, NativeStd._Container_base_aux* _Pvector)
    {
        *(int*)_This = 0;
        if (_Pvector == null || (uint)*(int*)((byte*)_Pvector + 12) > (uint)_Ptr || (uint)_Ptr > (uint)*(int*)((byte*)_Pvector + 16))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)_This = *(int*)_Pvector;
        *(int*)((byte*)_This + 4) = (int)_Ptr;
        return _This;
    }

    /// <summary>
    /// Clears the first word of the state and returns the same pointer. ResetRangeStateB, C and D
    /// below do the same for their own types.
    /// </summary>
    internal static NativeStd.RangeStateA* ResetRangeStateA(NativeStd.RangeStateA* _This)
    {
        *(int*)_This = 0;
        return _This;
    }

    internal static NativeStd.RangeStateB* ResetRangeStateB(NativeStd.RangeStateB* _This)
    {
        *(int*)_This = 0;
        return _This;
    }

    internal static NativeStd.RangeStateC* ResetRangeStateC(NativeStd.RangeStateC* _This)
    {
        *(int*)_This = 0;
        return _This;
    }

    internal static NativeStd.RangeStateD* ResetRangeStateD(NativeStd.RangeStateD* _This)
    {
        *(int*)_This = 0;
        return _This;
    }

    /// <summary>
    /// Equality counterpart of WideIteratorNotEqual. It compares the element pointers only after
    /// confirming that both iterators share the same nonzero owner word, and returns true when the
    /// pointers match.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool WideIteratorEquals(NativeStd.WideIterator* _This, NativeStd.WideIterator* _Right)
    {
        uint _Pvftable = (uint)*(int*)_This;
        int _HasContainer;
        if (_Pvftable == 0u)
        {
            _HasContainer = 0;
        }
        else
        {
            _HasContainer = 1;
        }
        if (_HasContainer == 0 || _Pvftable != (uint)*(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((byte*)_This + 4) == *(int*)((byte*)_Right + 4);
    }

    /// <summary>
    /// Does no work; the 16-bit range is left as it is.
    /// </summary>
    internal static void DiscardWideRange(ushort* _First, ushort* _Last, NativeStd.NativeValue* _Al)
    {
    }

    /// <summary>
    /// Writes *_Val into _Count consecutive 16-bit slots starting at _First, stepping two bytes per
    /// pass. A zero count writes nothing.
    /// </summary>
    internal static void FillWideWithAllocator(ushort* _First, uint _Count, ushort* _Val, NativeStd.NativeValue* _Al)
    {
        ushort* _Next;
        uint _Counter = _Count;
        _Next = _First;
        if (0u < _Count)
        {
            do
            {
                *_Next = *_Val;
                _Counter = _Counter - 1u;
                _Next = (ushort*)((uint)_Next + 2u);
            }
            while (_Counter > 0u);
        }
    }

    /// <summary>
    /// Byte counterpart of FillWideWithAllocator, stepping one byte per pass.
    /// </summary>
    internal static void FillNarrowWithAllocator(sbyte* _First, uint _Count, sbyte* _Val, NativeStd.ByteAllocator* _Al)
    {
        sbyte* _Next;
        uint _Counter = _Count;
        _Next = _First;
        if (0u < _Count)
        {
            do
            {
                *_Next = *_Val;
                _Counter = _Counter - 1u;
                _Next = (sbyte*)((uint)_Next + 1u);
            }
            while (_Counter > 0u);
        }
    }

    /// <summary>
    /// Copies the 16-bit elements in [_First, _Last) to _Dest and returns the address just past the
    /// last one written. The count is the byte difference halved, and the byte length is that count
    /// doubled, so an odd difference drops the trailing byte. For example, 0x100 to 0x10B gives 5
    /// elements, 10 bytes and a result of _Dest + 10. memmove_s tolerates overlapping source and
    /// destination.
    /// </summary>
    internal static ushort* CopyWideRange(ushort* _First, ushort* _Last, ushort* _Dest)
    {
        int _Bytes;
        int _Count = (int)_Last - (int)_First >> 1;
        _Bytes = _Count * 2;
        uint _Res = (uint)_Bytes + (uint)_Dest;
        // With a zero count nothing is copied and _Dest itself is returned.
        if (_Count > 0)
        {
            memmove_s((void*)_Dest, (uint)_Bytes, (void*)_First, (uint)_Bytes);
        }
        return (ushort*)_Res;
    }

    /// <summary>
    /// Same computation as CopyWideRange, with the count held as an unsigned value.
    /// </summary>
    internal static ushort* CopyWideRangeWithHelper(NativeStd.WideCopyHelper* _This, ushort* _First, ushort* _Last, ushort* _Ptr)
    {
        int _Bytes;
        uint _Count = (uint)((int)_Last - (int)_First >> 1);
        _Bytes = (int)_Count * 2;
        uint _Res = (uint)_Bytes + (uint)_Ptr;
        if (_Count > 0u)
        {
            memmove_s((void*)_Ptr, (uint)_Bytes, (void*)_First, (uint)_Bytes);
        }
        return (ushort*)_Res;
    }

    /// <summary>
    /// Stores *_Val into each 16-bit slot from _First up to _Last. The loop ends only on exact
    /// equality, so _Last must be at or after _First and an even number of bytes away. Equal
    /// pointers write nothing.
    /// </summary>
    internal static void FillWideRange(ushort* _First, ushort* _Last, ushort* _Val)
    {
        ushort* _Cur;
        _Cur = _First;
        if ((uint)_First != (uint)_Last)
        {
            do
            {
                *_Cur = *_Val;
                _Cur = (ushort*)((uint)_Cur + 2u);
            }
            while ((uint)_Cur != (uint)_Last);
        }
    }

    /// <summary>
    /// Copies [_First, _Last) so that the copy ends at _Dest, and returns the new start. For
    /// example, 4 elements (8 bytes) with _Dest 0x300 land at 0x2F8 through 0x2FF, and 0x2F8 is
    /// returned. memmove_s allows the two ranges to overlap.
    /// </summary>
    internal static ushort* CopyWideRangeBackward(ushort* _First, ushort* _Last, ushort* _Dest)
    {
        int _Bytes;
        ushort* _Res;
        int _Count = (int)_Last - (int)_First >> 1;
        _Bytes = _Count * 2;
        _Res = (ushort*)((byte*)_Dest - _Bytes);
        if (_Count > 0)
        {
            memmove_s((void*)_Res, (uint)_Bytes, (void*)_First, (uint)_Bytes);
        }
        return _Res;
    }

    /// <summary>
    /// Returns _This unchanged, whatever _Other holds.
    /// </summary>
    internal static NativeStd.Deallocator* PassThroughDeallocator(NativeStd.Deallocator* _This, NativeStd.NativeValue* _Other)
    {
        return _This;
    }

    /// <summary>
    /// Does no work; the byte range is left as it is.
    /// </summary>
    internal static void DiscardNarrowRange(sbyte* _First, sbyte* _Last, NativeStd.ByteAllocator* _Al)
    {
    }

    /// <summary>
    /// Copies the bytes in [_First, _Last) to _Ptr and returns _Ptr plus the byte count. For
    /// example, 0x400 to 0x406 copies 6 bytes and returns _Ptr + 6; a zero count copies nothing and
    /// returns _Ptr.
    /// </summary>
    internal static sbyte* CopyNarrowRange(NativeStd.VectorData* _This, sbyte* _First, sbyte* _Last, sbyte* _Ptr)
    {
        uint _Count = (uint)((int)_Last - (int)_First);
        uint _Res = _Count + (uint)_Ptr;
        if (_Count > 0u)
        {
            memmove_s((void*)_Ptr, _Count, (void*)_First, _Count);
        }
        return (sbyte*)_Res;
    }

    /// <summary>
    /// Byte counterpart of FillWideRange. Every byte from _First up to _Last receives *_Val, and
    /// _Last must not precede _First.
    /// </summary>
    internal static void FillNarrowRange(sbyte* _First, sbyte* _Last, sbyte* _Val)
    {
        sbyte* _Cur;
        _Cur = _First;
        if ((uint)_First != (uint)_Last)
        {
            do
            {
                *_Cur = *_Val;
                _Cur = (sbyte*)((uint)_Cur + 1u);
            }
            while ((uint)_Cur != (uint)_Last);
        }
    }

    /// <summary>
    /// Byte counterpart of CopyWideRangeBackward. With 5 bytes and _Dest 0x300, the bytes land at
    /// 0x2FB through 0x2FF and 0x2FB is returned.
    /// </summary>
    internal static sbyte* CopyNarrowRangeBackward(sbyte* _First, sbyte* _Last, sbyte* _Dest)
    {
        int _Count = (int)_Last - (int)_First;
        sbyte* _Res = (sbyte*)((uint)_Dest - _Count);
        // Comparing the int count with 0u widens both sides to long, so a negative count also
        // skips the copy.
        if (_Count > 0u)
        {
            memmove_s((void*)_Res, (uint)_Count, (void*)_First, (uint)_Count);
        }
        return _Res;
    }

    /// <summary>
    /// Returns _This unchanged.
    /// </summary>
    internal static NativeStd.Deallocator* PassThroughNarrowDeallocator(NativeStd.Deallocator* _This, NativeStd.ByteAllocator* _Other)
    {
        return _This;
    }

    /// <summary>
    /// Returns a default scalar-pointer tag; neither pointer argument is read.
    /// </summary>
    internal static NativeStd._Scalar_ptr_iterator_tag MakeScalarPtrTagWide(ushort** _Left, ushort** _Right)
    {
        return new NativeStd._Scalar_ptr_iterator_tag();
    }

    /// <summary>
    /// Does no work; the range is left as it is.
    /// </summary>
    internal static void DiscardWideRangeTagged(ushort* _First, ushort* _Last, NativeStd.NativeValue* _Al, NativeStd._Scalar_ptr_iterator_tag _PtrCat)
    {
    }

    /// <summary>
    /// Same 16-bit count fill as FillWideWithAllocator; the tag arguments carry no data into the
    /// loop.
    /// </summary>
    internal static void FillWideTagged(ushort* _First, uint _Count, ushort* _Val, NativeStd.NativeValue* _Al, NativeStd._Scalar_ptr_iterator_tag _PtrCat, NativeStd._Range_checked_iterator_tag _RangeCat)
    {
        ushort* _Next;
        uint _Counter = _Count;
        _Next = _First;
        if (0u < _Count)
        {
            do
            {
                *_Next = *_Val;
                _Counter = _Counter - 1u;
                _Next = (ushort*)((uint)_Next + 2u);
            }
            while (_Counter > 0u);
        }
    }

    /// <summary>
    /// Byte counterpart of MakeScalarPtrTagWide, returning a default tag.
    /// </summary>
    internal static NativeStd._Scalar_ptr_iterator_tag MakeScalarPtrTagNarrow(sbyte** _Left, sbyte** _Right)
    {
        return new NativeStd._Scalar_ptr_iterator_tag();
    }

    /// <summary>
    /// Same byte count fill as FillNarrowWithAllocator.
    /// </summary>
    internal static void FillNarrowTagged(sbyte* _First, uint _Count, sbyte* _Val, NativeStd.ByteAllocator* _Al, NativeStd._Scalar_ptr_iterator_tag _PtrCat, NativeStd._Range_checked_iterator_tag _RangeCat)
    {
        sbyte* _Next;
        uint _Counter = _Count;
        _Next = _First;
        if (0u < _Count)
        {
            do
            {
                *_Next = *_Val;
                _Counter = _Counter - 1u;
                _Next = (sbyte*)((uint)_Next + 1u);
            }
            while (_Counter > 0u);
        }
    }

    /// <summary>
    /// The iterator here is a single pointer word, and this returns the pointer stored in *_It.
    /// </summary>
    internal static ushort* UnwrapWideIterator(ushort** _It)
    {
        return (ushort*)*(int*)_It;
    }

    /// <summary>
    /// Returns _Tag as given; neither iterator is read.
    /// </summary>
    internal static NativeStd.random_access_iterator_tag* MakeRandomAccessTagWide(NativeStd.random_access_iterator_tag* _Tag, ushort** _First, ushort** _Dest)
    {
        return _Tag;
    }

    /// <summary>
    /// Same forward 16-bit copy as CopyWideRange, returning _Dest plus the copied byte length.
    /// </summary>
    internal static ushort* CopyWideRangeTagged(ushort* _First, ushort* _Last, ushort* _Dest, NativeStd.random_access_iterator_tag _IterCat, NativeStd._Scalar_ptr_iterator_tag _PtrCat, NativeStd._Range_checked_iterator_tag _RangeCat)
    {
        int _Bytes;
        int _Count = (int)_Last - (int)_First >> 1;
        _Bytes = _Count * 2;
        uint _Res = (uint)_Bytes + (uint)_Dest;
        if (_Count > 0)
        {
            memmove_s((void*)_Dest, (uint)_Bytes, (void*)_First, (uint)_Bytes);
        }
        return (ushort*)_Res;
    }

    /// <summary>
    /// Same forward 16-bit copy, with the count held as an unsigned value.
    /// </summary>
    internal static ushort* CopyWideRangeAllocated(ushort* _First, ushort* _Last, ushort* _Dest, NativeStd.NativeValue* _Al)
    {
        int _Bytes;
        uint _Count = (uint)((int)_Last - (int)_First >> 1);
        _Bytes = (int)_Count * 2;
        uint _Res = (uint)_Bytes + (uint)_Dest;
        if (_Count > 0u)
        {
            memmove_s((void*)_Dest, (uint)_Bytes, (void*)_First, (uint)_Bytes);
        }
        return (ushort*)_Res;
    }

    /// <summary>
    /// Same fill as FillWideRange, but it advances _First itself. _First is a value parameter, so
    /// the caller's pointer does not move.
    /// </summary>
    internal static void FillWideRangeInPlace(ushort* _First, ushort* _Last, ushort* _Val)
    {
        if ((uint)_First != (uint)_Last)
        {
            do
            {
                *_First = *_Val;
                _First = (ushort*)((uint)_First + 2u);
            }
            while ((uint)_First != (uint)_Last);
        }
    }

    /// <summary>
    /// Returns a default undefined-move tag; _It is not read.
    /// </summary>
    internal static NativeStd._Undefined_move_tag MakeUndefinedMoveTagWide(ushort** _It)
    {
        return new NativeStd._Undefined_move_tag();
    }

    /// <summary>
    /// Same backward 16-bit copy as CopyWideRangeBackward, returning the start of the written run.
    /// </summary>
    internal static ushort* CopyWideRangeBackwardTagged(ushort* _First, ushort* _Last, ushort* _Dest, NativeStd.random_access_iterator_tag _First_dest_cat, NativeStd._Undefined_move_tag _MoveCat, NativeStd._Range_checked_iterator_tag _RangeCat)
    {
        int _Bytes;
        ushort* _Res;
        int _Count = (int)_Last - (int)_First >> 1;
        _Bytes = _Count * 2;
        _Res = (ushort*)((byte*)_Dest - _Bytes);
        if (_Count > 0)
        {
            memmove_s((void*)_Res, (uint)_Bytes, (void*)_First, (uint)_Bytes);
        }
        return _Res;
    }

    /// <summary>
    /// Does no work; the byte range is left as it is.
    /// </summary>
    internal static void DiscardNarrowRangeTagged(sbyte* _First, sbyte* _Last, NativeStd.ByteAllocator* _Al, NativeStd._Scalar_ptr_iterator_tag _PtrCat)
    {
    }

    /// <summary>
    /// Forward byte copy that returns _Dest plus the byte count.
    /// </summary>
    internal static sbyte* CopyNarrowRangeAllocated(sbyte* _First, sbyte* _Last, sbyte* _Dest, NativeStd.ByteAllocator* _Al)
    {
        uint _Count = (uint)((int)_Last - (int)_First);
        uint _Res = _Count + (uint)_Dest;
        if (_Count > 0u)
        {
            memmove_s((void*)_Dest, _Count, (void*)_First, _Count);
        }
        return (sbyte*)_Res;
    }

    /// <summary>
    /// Byte counterpart of UnwrapWideIterator.
    /// </summary>
    internal static sbyte* UnwrapNarrowIterator(sbyte** _It)
    {
        return (sbyte*)*(int*)_It;
    }

    /// <summary>
    /// Same byte fill as FillNarrowRange, ending when the cursor reaches _Last.
    /// </summary>
    internal static void FillNarrowRangeInPlace(sbyte* _First, sbyte* _Last, sbyte* _Val)
    {
        sbyte* _Cur;
        _Cur = _First;
        if ((uint)_First != (uint)_Last)
        {
            do
            {
                *_Cur = *_Val;
                _Cur = (sbyte*)((uint)_Cur + 1u);
            }
            while ((uint)_Cur != (uint)_Last);
        }
    }

    /// <summary>
    /// Returns _Tag as given.
    /// </summary>
    internal static NativeStd.random_access_iterator_tag* MakeRandomAccessTagNarrow(NativeStd.random_access_iterator_tag* _Tag, sbyte** _First, sbyte** _Dest)
    {
        return _Tag;
    }

    /// <summary>
    /// Returns a default undefined-move tag.
    /// </summary>
    internal static NativeStd._Undefined_move_tag MakeUndefinedMoveTagNarrow(sbyte** _It)
    {
        return new NativeStd._Undefined_move_tag();
    }

    /// <summary>
    /// Same backward byte copy as CopyNarrowRangeBackward, including the long-widened sign check
    /// that skips negative counts.
    /// </summary>
    internal static sbyte* CopyNarrowRangeBackwardTagged(sbyte* _First, sbyte* _Last, sbyte* _Dest, NativeStd.random_access_iterator_tag _First_dest_cat, NativeStd._Undefined_move_tag _MoveCat, NativeStd._Range_checked_iterator_tag _RangeCat)
    {
        int _Count = (int)_Last - (int)_First;
        sbyte* _Res = (sbyte*)((uint)_Dest - _Count);
        if (_Count > 0u)
        {
            memmove_s((void*)_Res, (uint)_Count, (void*)_First, (uint)_Count);
        }
        return _Res;
    }

    /// <summary>
    /// Returns the element pointer at offset 4 of a wide iterator without checking its owner word.
    /// </summary>
    internal static ushort* GetWideIteratorPointer(NativeStd.WideIteratorBase* _It)
    {
        return (ushort*)*(int*)((byte*)_It + 4);
    }

    /// <summary>
    /// Forward 16-bit copy with the same arithmetic as CopyWideRangeAllocated.
    /// </summary>
    internal static ushort* CopyWideRangeAllocatedTagged(ushort* _First, ushort* _Last, ushort* _Dest, NativeStd.NativeValue* _Al, NativeStd._Undefined_move_tag _MoveCat, NativeStd._Range_checked_iterator_tag _RangeCat)
    {
        int _Bytes;
        uint _Count = (uint)((int)_Last - (int)_First >> 1);
        _Bytes = (int)_Count * 2;
        uint _Res = (uint)_Bytes + (uint)_Dest;
        if (_Count > 0u)
        {
            memmove_s((void*)_Dest, (uint)_Bytes, (void*)_First, (uint)_Bytes);
        }
        return (ushort*)_Res;
    }

    /// <summary>
    /// Count-based 16-bit fill; a zero count writes nothing.
    /// </summary>
    internal static void FillWideCount(ushort* _First, uint _Count, ushort* _Val)
    {
        ushort* _Next;
        uint _Counter = _Count;
        _Next = _First;
        if (0u < _Count)
        {
            do
            {
                *_Next = *_Val;
                _Counter = _Counter - 1u;
                _Next = (ushort*)((uint)_Next + 2u);
            }
            while (_Counter > 0u);
        }
    }

    /// <summary>
    /// Count-based byte fill; a zero count writes nothing.
    /// </summary>
    internal static void FillNarrowCount(sbyte* _First, uint _Count, sbyte* _Val)
    {
        sbyte* _Next;
        uint _Counter = _Count;
        _Next = _First;
        if (0u < _Count)
        {
            do
            {
                *_Next = *_Val;
                _Counter = _Counter - 1u;
                _Next = (sbyte*)((uint)_Next + 1u);
            }
            while (_Counter > 0u);
        }
    }

    /// <summary>
    /// Same single-word read as UnwrapWideIterator.
    /// </summary>
    internal static ushort* UnwrapWideIteratorChecked(ushort** _It, NativeStd._Unchanged_checked_iterator_base_type_tag _BaseCat)
    {
        return (ushort*)*(int*)_It;
    }

    /// <summary>
    /// Backward 16-bit copy with the same arithmetic as CopyWideRangeBackward.
    /// </summary>
    internal static ushort* CopyWideRangeBackwardChecked(ushort* _First, ushort* _Last, ushort* _Dest, NativeStd.random_access_iterator_tag _IterCat, NativeStd._Scalar_ptr_iterator_tag _PtrCat, NativeStd._Range_checked_iterator_tag _RangeCat)
    {
        int _Bytes;
        ushort* _Res;
        int _Count = (int)_Last - (int)_First >> 1;
        _Bytes = _Count * 2;
        _Res = (ushort*)((byte*)_Dest - _Bytes);
        if (_Count > 0)
        {
            memmove_s((void*)_Res, (uint)_Bytes, (void*)_First, (uint)_Bytes);
        }
        return _Res;
    }

    /// <summary>
    /// Forward byte copy that returns _Dest plus the byte count.
    /// </summary>
    internal static sbyte* CopyNarrowRangeAllocatedChecked(sbyte* _First, sbyte* _Last, sbyte* _Dest, NativeStd.ByteAllocator* _Al, NativeStd._Undefined_move_tag _MoveCat, NativeStd._Range_checked_iterator_tag _RangeCat)
    {
        uint _Count = (uint)((int)_Last - (int)_First);
        uint _Res = _Count + (uint)_Dest;
        if (_Count > 0u)
        {
            memmove_s((void*)_Dest, _Count, (void*)_First, _Count);
        }
        return (sbyte*)_Res;
    }

    /// <summary>
    /// Same single-word read as UnwrapNarrowIterator.
    /// </summary>
    internal static sbyte* UnwrapNarrowIteratorChecked(sbyte** _It, NativeStd._Unchanged_checked_iterator_base_type_tag _BaseCat)
    {
        return (sbyte*)*(int*)_It;
    }

    /// <summary>
    /// Backward byte copy; as in CopyNarrowRangeBackward, a negative count skips the copy.
    /// </summary>
    internal static sbyte* CopyNarrowRangeBackwardChecked(sbyte* _First, sbyte* _Last, sbyte* _Dest, NativeStd.random_access_iterator_tag _IterCat, NativeStd._Scalar_ptr_iterator_tag _PtrCat, NativeStd._Range_checked_iterator_tag _RangeCat)
    {
        int _Count = (int)_Last - (int)_First;
        sbyte* _Res = (sbyte*)((uint)_Dest - _Count);
        if (_Count > 0u)
        {
            memmove_s((void*)_Res, (uint)_Count, (void*)_First, (uint)_Count);
        }
        return _Res;
    }

    /// <summary>
    /// Same offset-4 read as GetWideIteratorPointer.
    /// </summary>
    internal static ushort* GetWideIteratorPointerChecked(NativeStd.WideIteratorBase* _It, NativeStd._Different_checked_iterator_base_type_tag _BaseCat)
    {
        return (ushort*)*(int*)((byte*)_It + 4);
    }

    /// <summary>
    /// Forward 16-bit copy returning _Dest plus the copied byte length.
    /// </summary>
    internal static ushort* CopyWideRangeAllocatedSimple(ushort* _First, ushort* _Last, ushort* _Dest, NativeStd.NativeValue* _Al)
    {
        int _Bytes;
        uint _Count = (uint)((int)_Last - (int)_First >> 1);
        _Bytes = (int)_Count * 2;
        uint _Res = (uint)_Bytes + (uint)_Dest;
        if (_Count > 0u)
        {
            memmove_s((void*)_Dest, (uint)_Bytes, (void*)_First, (uint)_Bytes);
        }
        return (ushort*)_Res;
    }

    /// <summary>
    /// Returns _Tag as given; _It is not read.
    /// </summary>
    internal static NativeStd.random_access_iterator_tag* MakeRandomAccessTagWideSimple(NativeStd.random_access_iterator_tag* _Tag, ushort** _It)
    {
        return _Tag;
    }

    /// <summary>
    /// Count-based 16-bit fill that steps two bytes per pass.
    /// </summary>
    internal static void FillWideCountTagged(ushort* _First, uint _Count, ushort* _Val, NativeStd.random_access_iterator_tag _IterCat, NativeStd._Range_checked_iterator_tag _RangeCat)
    {
        ushort* _Next;
        uint _Counter = _Count;
        _Next = _First;
        if (0u < _Count)
        {
            do
            {
                *_Next = *_Val;
                _Counter = _Counter - 1u;
                _Next = (ushort*)((uint)_Next + 2u);
            }
            while (_Counter > 0u);
        }
    }

    /// <summary>
    /// Returns _Tag as given; _It is not read.
    /// </summary>
    internal static NativeStd.random_access_iterator_tag* MakeRandomAccessTagNarrowSimple(NativeStd.random_access_iterator_tag* _Tag, sbyte** _It)
    {
        return _Tag;
    }

    /// <summary>
    /// Count-based byte fill that steps one byte per pass.
    /// </summary>
    internal static void FillNarrowCountTagged(sbyte* _First, uint _Count, sbyte* _Val, NativeStd.random_access_iterator_tag _IterCat, NativeStd._Range_checked_iterator_tag _RangeCat)
    {
        sbyte* _Next;
        uint _Counter = _Count;
        _Next = _First;
        if (0u < _Count)
        {
            do
            {
                *_Next = *_Val;
                _Counter = _Counter - 1u;
                _Next = (sbyte*)((uint)_Next + 1u);
            }
            while (_Counter > 0u);
        }
    }

    /// <summary>
    /// Forward byte copy that returns _Dest plus the byte count.
    /// </summary>
    internal static sbyte* CopyNarrowRangeAllocatedSimple(sbyte* _First, sbyte* _Last, sbyte* _Dest, NativeStd.ByteAllocator* _Al)
    {
        uint _Count = (uint)((int)_Last - (int)_First);
        uint _Res = _Count + (uint)_Dest;
        if (_Count > 0u)
        {
            memmove_s((void*)_Dest, _Count, (void*)_First, _Count);
        }
        return (sbyte*)_Res;
    }

    /// <summary>
    /// Reads the element pointer at offset 4 of _This, with no owner check.
    /// </summary>
    internal static ushort* GetWideIteratorCurrent(NativeStd.WideIteratorBase* _This)
    {
        return (ushort*)*(int*)((byte*)_This + 4);
    }

    /// <summary>
    /// Forward 16-bit copy returning _Dest plus the copied byte length.
    /// </summary>
    internal static ushort* CopyWideRangeAllocatedChecked(ushort* _First, ushort* _Last, ushort* _Dest, NativeStd.NativeValue* _Al, NativeStd._Scalar_ptr_iterator_tag _PtrCat, NativeStd._Range_checked_iterator_tag _RangeCat)
    {
        int _Bytes;
        uint _Count = (uint)((int)_Last - (int)_First >> 1);
        _Bytes = (int)_Count * 2;
        uint _Res = (uint)_Bytes + (uint)_Dest;
        if (_Count > 0u)
        {
            memmove_s((void*)_Dest, (uint)_Bytes, (void*)_First, (uint)_Bytes);
        }
        return (ushort*)_Res;
    }

    /// <summary>
    /// Fills by advancing _First and decrementing _Count directly. Both are value parameters, so
    /// the caller's copies stay unchanged.
    /// </summary>
    internal static void FillWideCountRangeChecked(ushort* _First, uint _Count, ushort* _Val, NativeStd._Range_checked_iterator_tag _RangeCat)
    {
        if (0u < _Count)
        {
            do
            {
                *_First = *_Val;
                _Count = _Count - 1u;
                _First = (ushort*)((uint)_First + 2u);
            }
            while (_Count > 0u);
        }
    }

    /// <summary>
    /// Byte counterpart of FillWideCountRangeChecked.
    /// </summary>
    internal static void FillNarrowCountRangeChecked(sbyte* _First, uint _Count, sbyte* _Val, NativeStd._Range_checked_iterator_tag _RangeCat)
    {
        if (0u < _Count)
        {
            do
            {
                *_First = *_Val;
                _Count = _Count - 1u;
                _First = (sbyte*)((uint)_First + 1u);
            }
            while (_Count > 0u);
        }
    }

    /// <summary>
    /// Forward byte copy that returns _Dest plus the byte count.
    /// </summary>
    internal static sbyte* CopyNarrowRangeAllocatedTagged(sbyte* _First, sbyte* _Last, sbyte* _Dest, NativeStd.ByteAllocator* _Al, NativeStd._Scalar_ptr_iterator_tag _PtrCat, NativeStd._Range_checked_iterator_tag _RangeCat)
    {
        uint _Count = (uint)((int)_Last - (int)_First);
        uint _Res = _Count + (uint)_Dest;
        if (_Count > 0u)
        {
            memmove_s((void*)_Dest, _Count, (void*)_First, _Count);
        }
        return (sbyte*)_Res;
    }

    /// <summary>
    /// Reinterprets the same address as a UicHandle and hands it to ReleaseUicHandle.
    /// </summary>
    internal static void ReleaseUicOwner(UIC.UicOwner* _This)
    {
        ReleaseUicHandle((UIC.UicHandle*)_This);
    }

    /// <summary>
    /// Converts the null-terminated message to a managed string and throws it as an Exception, so
    /// the error surfaces as a managed exception in the calling code. client_data is not read.
    /// </summary>
    internal static void ThrowDecodingError(sbyte* msg, void* client_data)
    {
        throw new Exception(new string(msg));
    }

    /// <summary>
    /// Passes an info message to the OnDecodingInfo delegate of the Jpeg2000Decoder whose GCHandle
    /// came in as client_data. A null client_data or a null delegate drops the message. The handle
    /// must still be allocated when this runs, and its target must be a Jpeg2000Decoder, or the
    /// cast throws InvalidCastException.
    /// </summary>
    internal static void RaiseDecodingInfo(sbyte* msg, void* client_data)
    {
        if (client_data != null)
        {
            GCHandle handle = GCHandle.FromIntPtr(new IntPtr(client_data));
            // The delegate is read once into a local, so the null check and the call use the same
            // instance.
            Welsario.Codecs.Imaging.Jpeg2000Decoder.DecodingInfoDelegate func = ((Welsario.Codecs.Imaging.Jpeg2000Decoder)handle.Target).OnDecodingInfo;
            if (func != null)
            {
                func(new string(msg));
            }
        }
    }

    /// <summary>
    /// Warning counterpart of RaiseDecodingInfo. It passes the message to OnDecodingWarning under
    /// the same null and handle rules.
    /// </summary>
    internal static void RaiseDecodingWarning(sbyte* msg, void* client_data)
    {
        if (client_data != null)
        {
            GCHandle handle = GCHandle.FromIntPtr(new IntPtr(client_data));
            Welsario.Codecs.Imaging.Jpeg2000Decoder.DecodingInfoDelegate func = ((Welsario.Codecs.Imaging.Jpeg2000Decoder)handle.Target).OnDecodingWarning;
            if (func != null)
            {
                func(new string(msg));
            }
        }
    }

    /// <summary>
    /// Returns the head link stored at offset 4 of the list; GetListBegin reads the same word.
    /// </summary>
    internal static OFListLinkBase* GetListHead(OFListBase* _This)
    {
        OFListLinkBase* _Myhead = (OFListLinkBase*)*(int*)((byte*)_This + 4);
        return _Myhead;
    }

    /// <summary>
    /// Returns the element count stored at offset 8; GetListSize reads the same word through the
    /// LinkedList type.
    /// </summary>
    internal static uint GetListCount(OFListBase* _This)
    {
        uint _Mysize = (uint)*(int*)((byte*)_This + 8);
        return _Mysize;
    }

    /// <summary>
    /// Discards the message.
    /// </summary>
    internal static void NoOpMessage(sbyte* msg)
    {
    }

    /// <summary>
    /// Discards the message.
    /// </summary>
    internal static void NoOpLogMessage(sbyte* msg)
    {
    }

    /// <summary>
    /// Returns 1 for any compressor instance.
    /// </summary>
    internal static ushort GetDefaultBitDepthLow(DJCompressIJG8Bit* _This)
    {
        return 1;
    }

    /// <summary>
    /// Returns 8 for any compressor instance.
    /// </summary>
    internal static ushort GetDefaultBitDepth(DJCompressIJG8Bit* _This)
    {
        return 8;
    }

    /// <summary>
    /// Copies the single 32-bit word of avr into _This and returns _This, so assignments can chain.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static DcmVR* AssignVr(DcmVR* _This, DcmVR* avr)
    {
        *(int*)_This = *(int*)avr;
        return _This;
    }

    /// <summary>
    /// True when the byte at offset 16 of the parameter block is nonzero; any nonzero value counts
    /// as set.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsFirstFlagSet(DJCodecParameter* _This)
    {
        bool _Flag = *((byte*)_This + 16) != 0;
        return _Flag;
    }

    /// <summary>
    /// Returns the int stored at offset 20 of the parameter block.
    /// </summary>
    internal static int GetIntSetting(DJCodecParameter* _This)
    {
        int _F_Quality = *(int*)((byte*)_This + 20);
        return _F_Quality;
    }

    /// <summary>
    /// Reads offset 36 as an E_SubSampling. A stored value outside the enum's named members comes
    /// back as that raw number.
    /// </summary>
    internal static E_SubSampling GetSubSampling(DJCodecParameter* _This)
    {
        E_SubSampling _W_E_SubSampling = (E_SubSampling)(*(int*)((byte*)_This + 36));
        return _W_E_SubSampling;
    }

    /// <summary>
    /// Reads offset 4 of the parameter block as the compression conversion setting.
    /// </summary>
    internal static E_CompressionColorSpaceConversion GetCompressionColorSpaceConversion(DJCodecParameter* _This)
    {
        E_CompressionColorSpaceConversion _Q_CompressColorSpaceConv = (E_CompressionColorSpaceConversion)(*(int*)((byte*)_This + 4));
        return _Q_CompressColorSpaceConv;
    }

    /// <summary>
    /// Reads the single byte at offset 93, which is not word-aligned. Any nonzero value gives true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsSecondFlagSet(DJCodecParameter* _This)
    {
        bool _Y_TrueLossLess = *((byte*)_This + 93) != 0;
        return _Y_TrueLossLess;
    }

    /// <summary>
    /// The word at offset 12 of cinfo holds the owning DJCompressIJG8Bit, which must be stored
    /// there before this callback runs. The call is passed to CompressInitDestination.
    /// </summary>
    internal static void DJEIJG8initDestination(jpeg_compress_struct* cinfo)
    {
        DJCompressIJG8Bit* _That = (DJCompressIJG8Bit*)*(int*)((byte*)cinfo + 12);
        CompressInitDestination(_That, cinfo);
    }

    /// <summary>
    /// Finds the compressor the same way and returns the result of CompressEmptyOutputBuffer
    /// unchanged.
    /// </summary>
    internal static int DJEIJG8emptyOutputBuffer(jpeg_compress_struct* cinfo)
    {
        int _Result;
        DJCompressIJG8Bit* _That = (DJCompressIJG8Bit*)*(int*)((byte*)cinfo + 12);
        _Result = CompressEmptyOutputBuffer(_That, cinfo);
        return _Result;
    }

    /// <summary>
    /// Finds the compressor the same way and passes the call to CompressTermDestination.
    /// </summary>
    internal static void DJEIJG8termDestination(jpeg_compress_struct* cinfo)
    {
        DJCompressIJG8Bit* _That = (DJCompressIJG8Bit*)*(int*)((byte*)cinfo + 12);
        CompressTermDestination(_That, cinfo);
    }

    /// <summary>
    /// Maps an EP_Interpretation to a J_COLOR_SPACE. Both monochrome kinds map to grayscale, RGB
    /// and ARGB to RGB, CMYK to CMYK, and the three YBR variants to YCbCr. Palette, HSV, unknown
    /// and any unlisted value map to JCS_UNKNOWN; for example, EPI_ARGB yields JCS_RGB.
    /// </summary>
    internal static J_COLOR_SPACE MapInterpretationToColorSpace(EP_Interpretation interpr)
    {
        J_COLOR_SPACE _In_color;
        EP_Interpretation _E1 = interpr;
        switch (_E1)
        {
            case EP_Interpretation.EPI_Unknown:
                _In_color = J_COLOR_SPACE.JCS_UNKNOWN;
                break;
            case EP_Interpretation.EPI_Monochrome1:
                _In_color = J_COLOR_SPACE.JCS_GRAYSCALE;
                break;
            case EP_Interpretation.EPI_Monochrome2:
                _In_color = J_COLOR_SPACE.JCS_GRAYSCALE;
                break;
            case EP_Interpretation.EPI_PaletteColor:
                _In_color = J_COLOR_SPACE.JCS_UNKNOWN;
                break;
            case EP_Interpretation.EPI_RGB:
                _In_color = J_COLOR_SPACE.JCS_RGB;
                break;
            case EP_Interpretation.EPI_HSV:
                _In_color = J_COLOR_SPACE.JCS_UNKNOWN;
                break;
            case EP_Interpretation.EPI_ARGB:
                _In_color = J_COLOR_SPACE.JCS_RGB;
                break;
            case EP_Interpretation.EPI_CMYK:
                _In_color = J_COLOR_SPACE.JCS_CMYK;
                break;
            case EP_Interpretation.EPI_YBR_Full:
                _In_color = J_COLOR_SPACE.JCS_YCbCr;
                break;
            case EP_Interpretation.EPI_YBR_Full_422:
                _In_color = J_COLOR_SPACE.JCS_YCbCr;
                break;
            case EP_Interpretation.EPI_YBR_Partial_422:
                _In_color = J_COLOR_SPACE.JCS_YCbCr;
                break;
            default:
                _In_color = J_COLOR_SPACE.JCS_UNKNOWN;
                break;
        }
        return _In_color;
    }

    /// <summary>
    /// The cast selects the ClearList overload that takes OFListBase, so this call does not
    /// recurse.
    /// </summary>
    internal static void ClearList(LinkedList* _This)
    {
        ClearList((OFListBase*)_This);
    }

    /// <summary>
    /// Writes the head link from offset 4 into *_Iter and returns _Iter. This is the same word
    /// GetListHead reads.
    /// </summary>
    internal static NativeWord* GetListBegin(LinkedList* _This, NativeWord* _Iter)
    {
        NativeWord* _Result;
        OFListLinkBase* _Ptr = (OFListLinkBase*)*(int*)((byte*)_This + 4);
        *(int*)_Iter = (int)_Ptr;
        _Result = _Iter;
        return _Result;
    }

    /// <summary>
    /// Returns the count at offset 8, the same word GetListCount reads.
    /// </summary>
    internal static uint GetListSize(LinkedList* _This)
    {
        uint _Mysize = (uint)*(int*)((byte*)_This + 8);
        return _Mysize;
    }

    internal static NativeWord* GetListIteratorAt(LinkedList* _This, NativeWord* _Iter, NativeWord* position)
    {
        NativeWord* _Result;
        // _Iter receives whatever InsertLinkBefore returns for the link stored in position.
        OFListLinkBase* _Ptr = InsertLinkBefore((OFListBase*)_This, (OFListLinkBase*)*(int*)position);
        *(int*)_Iter = (int)_Ptr;
        _Result = _Iter;
        return _Result;
    }

    /// <summary>
    /// Copies the one-word iterator x into _This and returns _This.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static NativeWord* AssignIterator(NativeWord* _This, NativeWord* x)
    {
        *(int*)_This = *(int*)x;
        return _This;
    }

    /// <summary>
    /// Same single-word copy as AssignIterator, returning _This.
    /// </summary>
    internal static NativeWord* AssignIteratorReturn(NativeWord* _This, NativeWord* x)
    {
        *(int*)_This = *(int*)x;
        NativeWord* _Result = _This;
        return _Result;
    }

    /// <summary>
    /// Two list iterators are equal when they hold the same link address. No owner check is made,
    /// unlike the wide and narrow iterators.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IteratorEquals(NativeWord* _This, NativeWord* x)
    {
        bool _Result = *(int*)_This == *(int*)x;
        return _Result;
    }

    /// <summary>
    /// True when the two iterators hold different link addresses.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IteratorNotEquals(NativeWord* _This, NativeWord* x)
    {
        bool _Result = *(int*)_This != *(int*)x;
        return _Result;
    }

    /// <summary>
    /// Stores the link address x itself into the iterator and returns the iterator.
    /// </summary>
    internal static NativeWord* AssignIteratorFromLink(NativeWord* _This, OFListLinkBase* x)
    {
        *(int*)_This = (int)x;
        return _This;
    }

    /// <summary>
    /// Returns 1 for any decompressor instance.
    /// </summary>
    internal static ushort GetDecompressMinValue(DJDecompressIJG8Bit* _This)
    {
        return 1;
    }

    /// <summary>
    /// Reads offset 32 of the decompressor as an EP_Interpretation.
    /// </summary>
    internal static EP_Interpretation GetInterpretation(DJDecompressIJG8Bit* _This)
    {
        EP_Interpretation _W_Interpretation = (EP_Interpretation)(*(int*)((byte*)_This + 32));
        return _W_Interpretation;
    }

    /// <summary>
    /// Reads offset 8 of the parameter block; GetCompressionColorSpaceConversion reads offset 4 of
    /// the same block.
    /// </summary>
    internal static E_DecompressionColorSpaceConversion GetDecompressionColorSpaceConversion(DJCodecParameter* _This)
    {
        E_DecompressionColorSpaceConversion _Q_DecompressColorSpaceConv = (E_DecompressionColorSpaceConversion)(*(int*)((byte*)_This + 8));
        return _Q_DecompressColorSpaceConv;
    }

    /// <summary>
    /// Does nothing with the decompress struct it receives.
    /// </summary>
    internal static void DJDIJG8initSource(jpeg_decompress_struct* cinfo)
    {
    }
}
