// The C++ standard-library and helper objects the former C++/CLI code of Module1 handles by
// pointer (vector storage, allocators, checked iterators, iterator tags). They are opaque here:
// Module1 reads and writes their words itself.
namespace NativeStd
{
	internal struct VectorData { }
	internal struct ByteAllocator { }
	internal struct ScopedBuffer { }
	internal struct BufferHolder { }
	internal struct NativeValue { }
	internal struct Deallocator { }
	internal struct _Aux_cont { }
	internal struct _Container_base_aux { }
	internal struct NarrowIteratorBase { }
	internal struct NarrowIterator { }
	internal struct WideIteratorBase { }
	internal struct WideIterator { }
	internal struct WideCopyHelper { }
	internal struct RangeStateA { }
	internal struct RangeStateB { }
	internal struct RangeStateC { }
	internal struct RangeStateD { }
	internal struct random_access_iterator_tag { }
	internal struct _Scalar_ptr_iterator_tag { }
	internal struct _Range_checked_iterator_tag { }
	internal struct _Undefined_move_tag { }
	internal struct _Unchanged_checked_iterator_base_type_tag { }
	internal struct _Different_checked_iterator_base_type_tag { }
}
