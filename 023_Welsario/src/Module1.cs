using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal unsafe partial class Module1
{
    /// <summary>
    /// Once-only latch for OnAppExit: Interlocked.Exchange sets it to 1, and only the caller that
    /// saw the old value 0 runs the exit body, so a repeated or concurrent exit event does not tear
    /// down twice. ClearExitGuard puts it back to 0. FixedAddressValueType gives each of these
    /// statics one fixed address per application domain.
    /// </summary>
    [FixedAddressValueType]
    internal static int ExitGuard;

    /// <summary>
    /// ResetActiveProgress is the only code in this class that writes this slot, and it writes the
    /// default State value.
    /// </summary>
    [FixedAddressValueType]
    internal static g.Progress.State ActiveProgress;

    /// <summary>
    /// Only ClearExitRequested writes this flag here, setting it to false.
    /// </summary>
    [FixedAddressValueType]
    internal static bool ExitRequested;

    [FixedAddressValueType]
    internal static g.Progress.State PendingProgress;

    /// <summary>
    /// Gate for OnAppExit: while this is 0 the handler returns at once without touching ExitGuard
    /// or the ml field. ClearExitEventRegistered writes 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int ExitEventRegistered;

    [FixedAddressValueType]
    internal static g.Progress.State SavedProgress;

    [FixedAddressValueType]
    internal static g.Progress.State FinalProgress;

    /// <summary>
    /// Entry capacity of the app-domain exit list. _initatexit_app_domain sets it to 32 together
    /// with a 128-byte block, which is 4 bytes per function-pointer entry.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;

    /// <summary>
    /// Encoded start of the app-domain exit-list block. _initatexit_app_domain stores the
    /// _encode_pointer result here and copies it into __onexitend_app_domain, so a fresh list has
    /// begin equal to end, meaning no entries.
    /// </summary>
    [FixedAddressValueType]
    internal static delegate*<void>* __onexitbegin_app_domain;

    [FixedAddressValueType]
    internal static delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// Raw GCHandle value. GetManagedNativeHandle rebuilds a GCHandle from it when it is non-null;
    /// SetManagedNativeHandle and EnterHandleScope set it to null before passing an object to ack.
    /// </summary>
    [FixedAddressValueType]
    internal static void* ManagedHandle;

    /// <summary>
    /// Nesting depth of EnterHandleScope calls. It is reset to 0 when a new object is installed and
    /// incremented on every entry; when ExitHandleScope or ExitHandleScopeChecked brings it back to
    /// 0 they call acm. Each enter, including the one inside EnsureHandleInitialized, therefore
    /// needs exactly one matching exit.
    /// </summary>
    [FixedAddressValueType]
    internal static int InitDepth;

    /// <summary>
    /// Natively implemented routine whose parameters have the same types, in the same order, as
    /// BlendIndexedPlane: a uint destination plane, a byte plane, four ints and a uint color table.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void __Asm_DrawOnOverlay(uint* p0, byte* p1, int p2, int p3, int p4, int p5, uint* p6);

    /// <summary>
    /// Native byte-buffer routines taking a buffer, two ints, a byte and an int.
    /// MethodImplOptions.Unmanaged means their bodies are native code rather than IL.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Morphology_Enlargement(byte* p0, int p1, int p2, byte p3, int p4);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Morphology_Contraction(byte* p0, int p1, int p2, byte p3, int p4);

    /// <summary>
    /// Imports for the std.al string object. ThisCall passes the first pointer as the object being
    /// operated on: construct from another string, destroy, and read the character buffer.
    /// GetLogicErrorMessage and GetRuntimeErrorMessage reach that buffer through
    /// GetNativeStringChars.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe std.al* ConstructNativeString(std.al* p0,std.al* p1);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void DestroyNativeString(std.al* p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe sbyte* GetNativeStringChars(std.al* p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe PointerPairSecond* CopyPointerPairSecond(PointerPairSecond* p0,PointerPairSecond* p1);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void delete(void* p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void FreeNative(void* p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void* AllocateNative(uint p0);

    /// <summary>
    /// Exception-object imports with ThisCall. The first argument is the object to construct or
    /// destroy; the second, when present, is the source exception or a pointer to a message
    /// pointer.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe std.exception* ConstructNativeException(std.exception* p0,std.exception* p1);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void DestroyNativeException(std.exception* p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void* @new(uint p0);

    /// <summary>
    /// IPP imports use the stdcall convention and return IppStatus. The name spells the data type
    /// (8u, 16s, 16u, 32f), then the channel layout (C1, C3, C4, AC4), and R for region-of-interest
    /// calls that take a data pointer plus a row step in bytes for each image.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiFilterMedian_8u_C3R(byte* p0,int p1,byte* p2,int p3,IppiSize p4,IppiSize p5,IppiPoint p6);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiFilterGauss_32f_C3R(float* p0,int p1,float* p2,int p3,IppiSize p4,_IppiMaskSize p5);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiFilter_8u_C1R(byte* p0,int p1,byte* p2,int p3,IppiSize p4,int* p5,IppiSize p6,IppiPoint p7,int p8);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiFilterGauss_32f_C1R(float* p0,int p1,float* p2,int p3,IppiSize p4,_IppiMaskSize p5);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiFilterMedian_16u_C1R(ushort* p0,int p1,ushort* p2,int p3,IppiSize p4,IppiSize p5,IppiPoint p6);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippsCopy_8u(byte* p0,byte* p1,int p2);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiFilter_8u_C3R(byte* p0,int p1,byte* p2,int p3,IppiSize p4,int* p5,IppiSize p6,IppiPoint p7,int p8);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiFilterGauss_8u_C1R(byte* p0,int p1,byte* p2,int p3,IppiSize p4,_IppiMaskSize p5);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiFilterSharpen_16s_C1R(short* p0,int p1,short* p2,int p3,IppiSize p4);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiFilterSharpen_32f_C1R(float* p0,int p1,float* p2,int p3,IppiSize p4);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiFilterGauss_8u_C4R(byte* p0,int p1,byte* p2,int p3,IppiSize p4,_IppiMaskSize p5);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiFilterSharpen_8u_C3R(byte* p0,int p1,byte* p2,int p3,IppiSize p4);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiFilterMedian_8u_C4R(byte* p0,int p1,byte* p2,int p3,IppiSize p4,IppiSize p5,IppiPoint p6);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiFilterSharpen_8u_C4R(byte* p0,int p1,byte* p2,int p3,IppiSize p4);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiFilterGauss_16s_C1R(short* p0,int p1,short* p2,int p3,IppiSize p4,_IppiMaskSize p5);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiFilterMedian_16s_C1R(short* p0,int p1,short* p2,int p3,IppiSize p4,IppiSize p5,IppiPoint p6);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiFilter_8u_C4R(byte* p0,int p1,byte* p2,int p3,IppiSize p4,int* p5,IppiSize p6,IppiPoint p7,int p8);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiFilterGauss_16u_C1R(ushort* p0,int p1,ushort* p2,int p3,IppiSize p4,_IppiMaskSize p5);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiFilterSharpen_8u_C1R(byte* p0,int p1,byte* p2,int p3,IppiSize p4);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiFilterMedian_8u_C1R(byte* p0,int p1,byte* p2,int p3,IppiSize p4,IppiSize p5,IppiPoint p6);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiFilterMedian_32f_C1R(float* p0,int p1,float* p2,int p3,IppiSize p4,IppiSize p5,IppiPoint p6);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiFilter_16s_C1R(short* p0,int p1,short* p2,int p3,IppiSize p4,int* p5,IppiSize p6,IppiPoint p7,int p8);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiFilterGauss_8u_C3R(byte* p0,int p1,byte* p2,int p3,IppiSize p4,_IppiMaskSize p5);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiFilterSharpen_32f_C3R(float* p0,int p1,float* p2,int p3,IppiSize p4);

    /// <summary>
    /// Native entry with the same eight-parameter shape as __asm_AlphaBlend_32_RGB_c: source,
    /// destination, two strides, width, height and two weights.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void AlphaBlendNative(void* p0, void* p1, int p2, int p3, int p4, int p5, int p6,int p7);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe std.al* ConstructNativeString(std.al* p0,sbyte* p1);

    /// <summary>
    /// C++ exception runtime hooks, imported here so that native exceptions thrown in native frames
    /// can be registered, filtered and unregistered from managed frames.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern int __CxxQueryExceptionSize();

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int __CxxDetectRethrow(void* p0);

    /// <summary>
    /// Affine warp imports: the source pointer comes with its full size, step and region of
    /// interest, the destination with its step and region, then a pointer to the coefficients and
    /// an interpolation mode.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiWarpAffine_8u_C3R(byte* p0,IppiSize p1,int p2,IppiRect p3,byte* p4,int p5,IppiRect p6,AffineWarpSpec* p7,int p8);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void _CxxThrowException(void* p0,_s__ThrowInfo* p1);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void __CxxUnregisterExceptionObject(void* p0,int p1);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int __CxxExceptionFilter(void* p0,void* p1,int p2,void* p3);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void _invalid_parameter_noinfo();

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiWarpAffine_8u_C1R(byte* p0,IppiSize p1,int p2,IppiRect p3,byte* p4,int p5,IppiRect p6,AffineWarpSpec* p7,int p8);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int __CxxRegisterExceptionObject(void* p0,void* p1);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiWarpAffine_32f_C3R(float* p0,IppiSize p1,int p2,IppiRect p3,float* p4,int p5,IppiRect p6,AffineWarpSpec* p7,int p8);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiWarpAffine_32f_C1R(float* p0,IppiSize p1,int p2,IppiRect p3,float* p4,int p5,IppiRect p6,AffineWarpSpec* p7,int p8);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiWarpAffine_16u_C1R(ushort* p0,IppiSize p1,int p2,IppiRect p3,ushort* p4,int p5,IppiRect p6,AffineWarpSpec* p7,int p8);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiCopy_8u_AC4R(byte* p0,int p1,byte* p2,int p3,IppiSize p4);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe std.exception* ConstructNativeException(std.exception* p0,sbyte** p1);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe std.exception* ConstructNativeException(std.exception* p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiWarpAffine_8u_AC4R(byte* p0,IppiSize p1,int p2,IppiRect p3,byte* p4,int p5,IppiRect p6,AffineWarpSpec* p7,int p8);

    /// <summary>
    /// Bounded copy with memmove semantics, so source and destination may overlap. The
    /// CopyIntRange* helpers pass the same byte count as both the destination size and the copy
    /// length.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int memmove_s(void* p0,uint p1,void* p2,uint p3);

    /// <summary>
    /// 2D complex FFT lifecycle: InitAlloc creates a spec, GetBufSize sizes the work buffer for
    /// that spec, Fwd and Inv transform in place (the trailing I), and Free releases the spec.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiFFTGetBufSize_C_32fc(FFT2DSpec_C_32fc* p0,int* p1);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiFFTFwd_CToC_32fc_C1IR(Ipp32fc* p0,int p1,FFT2DSpec_C_32fc* p2,byte* p3);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiFFTInitAlloc_C_32fc(FFT2DSpec_C_32fc** p0,int p1,int p2,int p3,IppHintAlgorithm p4);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiFFTFree_C_32fc(FFT2DSpec_C_32fc* p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiFFTInv_CToC_32fc_C1IR(Ipp32fc* p0,int p1,FFT2DSpec_C_32fc* p2,byte* p3);

    /// <summary>
    /// Gaussian 5x5 pyramid helpers: each GetBufSize call reports the scratch size that the
    /// matching PyrUp or PyrDown call expects in its final byte pointer.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiPyrDownGetBufSize_Gauss5x5(int p0,IppDataType p1,int p2,int* p3);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiCopy_32f_C1R(float* p0,int p1,float* p2,int p3,IppiSize p4);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void ippiFree(void* p0);

    /// <summary>
    /// IPP allocators. ippiMalloc_32f_C1 returns the row step through its int pointer; memory from
    /// ippiMalloc goes back through ippiFree and memory from ippsMalloc_8u through ippsFree.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe float* ippiMalloc_32f_C1(int p0,int p1,int* p2);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiPyrUp_Gauss5x5_32f_C1R(float* p0,int p1,float* p2,int p3,IppiSize p4,byte* p5);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiPyrDown_Gauss5x5_32f_C1R(float* p0,int p1,float* p2,int p3,IppiSize p4,byte* p5);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiPyrUpGetBufSize_Gauss5x5(int p0,IppDataType p1,int p2,int* p3);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiPyramidFree(_IppiPyramid* p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiMean_8u_C3R(byte* p0,int p1,IppiSize p2,double* p3);

    /// <summary>
    /// Lucas-Kanade pyramidal optical flow state: InitAlloc creates it, the 32f_C1R call tracks
    /// points between two pyramids, and Free releases it.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiOpticalFlowPyrLKFree_32f_C1R(OptFlowPyrLK* p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiRemap_16u_C1R(ushort* p0,IppiSize p1,int p2,IppiRect p3,float* p4,int p5,float* p6,int p7,ushort* p8,int p9,IppiSize p10,int p11);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiMean_16s_C1R(short* p0,int p1,IppiSize p2,double* p3);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiMean_8u_C1R(byte* p0,int p1,IppiSize p2,double* p3);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiOpticalFlowPyrLK_32f_C1R(_IppiPyramid* p0,_IppiPyramid* p1,IppiPoint_32f* p2,IppiPoint_32f* p3,sbyte* p4,float* p5,int p6,int p7,int p8,int p9,float p10,OptFlowPyrLK* p11);

    /// <summary>
    /// Sobel and Canny imports. Each border filter takes a scratch buffer whose size comes from the
    /// matching GetBufferSize call, and Canny sizes its buffer with ippiCannyGetSize.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiFilterSobelNegVertBorder_32f_C1R(float* p0,int p1,float* p2,int p3,IppiSize p4,_IppiMaskSize p5,_IppiBorderType p6,float p7,byte* p8);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiPyramidLayerDownFree_32f_C1R(PyramidState* p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiCannyGetSize(IppiSize p0,int* p1);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiMean_8u_C4R(byte* p0,int p1,IppiSize p2,double* p3);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiFilterSobelHorizGetBufferSize_32f_C1R(IppiSize p0,_IppiMaskSize p1,int* p2);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiMean_16u_C1R(ushort* p0,int p1,IppiSize p2,double* p3);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiPyramidInitAlloc(_IppiPyramid** p0,int p1,IppiSize p2,float p3);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiOpticalFlowPyrLKInitAlloc_32f_C1R(OptFlowPyrLK** p0,IppiSize p1,int p2,IppHintAlgorithm p3);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiRemap_8u_C1R(byte* p0,IppiSize p1,int p2,IppiRect p3,float* p4,int p5,float* p6,int p7,byte* p8,int p9,IppiSize p10,int p11);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiPyramidLayerDown_32f_C1R(float* p0,int p1,IppiSize p2,float* p3,int p4,IppiSize p5,PyramidState* p6);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiFilterSobelNegVertGetBufferSize_32f_C1R(IppiSize p0,_IppiMaskSize p1,int* p2);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe byte* ippsMalloc_8u(int p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiFilterSobelHorizBorder_32f_C1R(float* p0,int p1,float* p2,int p3,IppiSize p4,_IppiMaskSize p5,_IppiBorderType p6,float p7,byte* p8);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void ippsFree(void* p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiCanny_32f8u_C1R(float* p0,int p1,float* p2,int p3,byte* p4,int p5,IppiSize p6,float p7,float p8,byte* p9);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe IppStatus ippiPyramidLayerDownInitAlloc_32f_C1R(PyramidState** p0,IppiSize p1,float p2,float* p3,int p4,int p5);

    /// <summary>
    /// Runtime startup and process helpers: fiber id lookup, fatal message exit, stack-cookie setup
    /// and a thread sleep in milliseconds.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _getFiberPtrId();

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void _amsg_exit(int p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void __security_init_cookie();

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void Sleep(uint p0);

    /// <summary>
    /// Module-load error imports. InitializeNativeModule and ReleaseAfterFailedLoad call them with
    /// the stage message and the caught exceptions; they take managed string and Exception
    /// arguments.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void ThrowModuleLoadException(string p0, System.Exception p1);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void ThrowModuleLoadException(string p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void RaiseModuleLoadError();

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void ThrowNestedModuleLoadException(System.Exception p0, System.Exception p1);

    /// <summary>
    /// RegisterUnloadEventsOrReport hands OnAppExit to this import, so the handler runs when the
    /// module is torn down.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void RegisterModuleUninitializer(System.EventHandler p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void _cexit();

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void terminate();

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe std.locale.facet* ReleaseFacet(std.locale.facet* p0);

    /// <summary>
    /// Numbered native lock pair. _Fac_tidy_m enters lock 0 and leaves it only when the enter is
    /// known to have completed.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void EnterNativeLock(int p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void LeaveNativeLock(int p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void abort();

    /// <summary>
    /// Pointer encoding pair from the C runtime. The exit-list setup stores encoded addresses, so
    /// readers must decode them before use.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void* _encode_pointer(void* p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void* _decode_pointer(void* p0);

    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void* _encoded_null();

    /// <summary>
    /// Returns a unchanged and ignores b; no copy is made.
    /// </summary>
    [SpecialName]
    internal static unsafe std._Container_base_aux* ReturnFirstContainerBase(std._Container_base_aux* a, std._Container_base_aux* b)
    {
        std._Container_base_aux* c;
        c =a;
        return c;
    }

    /// <summary>
    /// The message string sits 12 bytes into the exception object. The character pointer comes from
    /// GetNativeStringChars on that embedded string.
    /// </summary>
    internal static unsafe sbyte* GetLogicErrorMessage(std.logic_error* a)
    {
        return GetNativeStringChars((std.al*)((byte*)a + 12));
    }

    /// <summary>
    /// Uses the same 12-byte offset as GetLogicErrorMessage, so both exception layouts are read as
    /// keeping the message string at that position.
    /// </summary>
    internal static unsafe sbyte* GetRuntimeErrorMessage(std.runtime_error* a)
    {
        return GetNativeStringChars((std.al*)((byte*)a + 12));
    }

    /// <summary>
    /// Paints a palette-indexed byte plane onto a 32-bit destination. Each source byte selects an
    /// entry in a_colors, and that entry is written only when it is non-zero, so color 0 acts as
    /// transparent and leaves the destination pixel as it was. a_colors must cover every byte value
    /// that can occur, up to 256 entries. Example: byte 3 with a_colors[3] = 0xFF00FF00 overwrites
    /// the pixel, while byte 0 with a_colors[0] = 0 keeps it.
    /// </summary>
    internal static unsafe void BlendIndexedPlane(uint* dest_plane, byte* segm_plane, int width, int height, int i_pitch, int s_pitch, uint* a_colors)
    {
        // A zero or negative height, or width, skips all work. These guards are needed because the
        // loops are do-while loops that otherwise run at least once.
        if(0 < height)
        {
            byte* h;
            byte* i;
            int dd;
            h = segm_plane;
            i = (byte*)dest_plane;
            dd = height;
            do
            {
                int k;
                byte* @do;
                uint* l;
                @do = h;
                l = (uint*)i;
                // The row cursors h and i are saved separately from the per-pixel cursors @do and
                // l, so each row restarts from its own base regardless of how far the inner loop
                // advanced.
                if(0 < width)
                {
                    k = width;
                    do
                    {
                        uint m;
                        // The lookup uses the byte value directly as an index, so there is no
                        // bounds check against the table length.
                        m = a_colors[*@do];
                        if(m != 0)
                        {
                            *l = m;
                        }
                        @do = @do + 1;
                        l = l + 1;
                        k = k - 1;
                    }
                    while(0 < k);
                }
                // Pitches are in bytes, not elements, which is why the row cursors are byte
                // pointers even though destination pixels are uint.
                h = h + s_pitch;
                i = i + i_pitch;
                dd = dd - 1;
            }
            while(0 < dd);
        }
    }

    /// <summary>
    /// Evaluates in double with Math.Exp and narrows to float. Results beyond float range become
    /// infinity: for example, _X = 100 gives about 2.7e43, which is above float's maximum of about
    /// 3.4e38.
    /// </summary>
    internal static float expf(float _X)
    {
        float k;
        k = (float)(Math.Exp(_X));
        return k;
    }

    /// <summary>
    /// Performs the same float computation as expf. It takes and returns float, not double.
    /// </summary>
    internal static float exp(float _X)
    {
        float k;
        k = (float)(Math.Exp(_X));
        return k;
    }

    /// <summary>
    /// Writes _Pcont into the first 4 bytes of a as an int and returns a, which lets the call be
    /// chained.
    /// </summary>
    internal static unsafe std._Aux_cont* SetAuxContainerPointer(std._Aux_cont* a, std._Container_base_aux* _Pcont)
    {
        *(int*)(a) = (int)_Pcont;
        return a;
    }

    /// <summary>
    /// Reads back the first 4-byte word of a, as stored by SetAuxContainerPointer, and returns it
    /// as a container pointer.
    /// </summary>
    internal static unsafe std._Container_base_aux* GetAuxContainerPointer(std._Aux_cont* a)
    {
        return (std._Container_base_aux*)*(int*)(a);
    }

    internal static unsafe std._Container_base_aux* ReturnContainerBase(std._Container_base_aux* a)
    {
        return a;
    }

    internal static unsafe void ReleaseContainerBase(std._Container_base_aux* a)
    {
    }

    /// <summary>
    /// Zeroes the iterator's first word, which IteratorIsValid then reports as not valid.
    /// </summary>
    internal static unsafe std._Iterator_base_aux* ResetIteratorBase(std._Iterator_base_aux* a)
    {
        *(int*)(a) = 0;
        return a;
    }

    /// <summary>
    /// Copies the container's first word into the iterator; IteratorEquals later compares exactly
    /// this word.
    /// </summary>
    internal static unsafe void CopyIteratorFromContainer(std._Iterator_base_aux* a, std._Container_base_aux* _Pcont)
    {
        *(int*)(a) = *(int*)(_Pcont);
    }

    /// <summary>
    /// Compares only the first word of each iterator, so two iterators that share an owner word are
    /// equal whatever else they hold.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorEquals(std._Iterator_base_aux* a, std._Iterator_base_aux* _Other)
    {
        return *(int*)(a) == *(int*)(_Other);
    }

    /// <summary>
    /// True for any non-zero first word. The comparison is unsigned, so addresses with the top bit
    /// set still count as valid.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorIsValid(std._Iterator_base_aux* a)
    {
        return 0u < (uint)(*(int*)(a));
    }

    /// <summary>
    /// Placement form: ignores the size and returns _Where, so nothing is allocated.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where)
    {
        return _Where;
    }

    /// <summary>
    /// Placement counterpart with an empty body. The aux-container builders call it from their
    /// finally blocks when setup did not complete.
    /// </summary>
    internal static unsafe void delete(void* a, void* b)
    {
    }

    /// <summary>
    /// Builds this layout: the short at 0 is set to 0, the short at 2 is set to 5, and the 4-byte
    /// field at 4 holds a pointer to a new 40-byte block from AllocateNative. FreeSmallBuffer
    /// releases only that pointer.
    /// </summary>
    internal static unsafe void InitSmallBuffer(smallbuf* a)
    {
        *(int*)((byte*)a + 4) = (int)AllocateNative(40);
        *(short*)((byte*)a + 2) = 5;
        *(short*)(a) = 0;
    }

    /// <summary>
    /// Frees the block stored at offset 4. The two shorts and the stored pointer itself are left as
    /// they were.
    /// </summary>
    internal static unsafe void FreeSmallBuffer(smallbuf* a)
    {
        FreeNative((void*)*(int*)((byte*)a + 4));
    }

    /// <summary>
    /// Zeroes only the pair at offsets 12 and 16. The pairs at 20/24, 28/32 and 36/40 keep their
    /// values, unlike ResetPointBlock.
    /// </summary>
    internal static unsafe void ResetPointBlockCursor(dotblock* a)
    {
        *(int*)((byte*)a + 12) = 0;
        *(int*)((byte*)a + 16) = 0;
    }

    /// <summary>
    /// Zeroes all four coordinate pairs (12/16, 20/24, 28/32, 36/40) but leaves the int at offset
    /// 0, which ComputePointIndex uses as its multiplier.
    /// </summary>
    internal static unsafe void ResetPointBlock(dotblock* a)
    {
        *(int*)((byte*)a + 12) = 0;
        *(int*)((byte*)a + 16) = 0;
        *(int*)((byte*)a + 20) = 0;
        *(int*)((byte*)a + 24) = 0;
        *(int*)((byte*)a + 28) = 0;
        *(int*)((byte*)a + 32) = 0;
        *(int*)((byte*)a + 36) = 0;
        *(int*)((byte*)a + 40) = 0;
    }

    /// <summary>
    /// True only when the pair at 12/16 equals the pair at 20/24, with both ints compared exactly.
    /// Example: (3,7) against (3,7) is true, and (3,7) against (3,8) is false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsPointBlockAtMarkStart(dotblock* a)
    {
        bool e;
        if (*(int*)((byte*)a + 12) == *(int*)((byte*)a + 20) && *(int*)((byte*)a + 16) == *(int*)((byte*)a + 24))
        {
            e = true;
        }
        else
        {
            e = false;
        }
        return e;
    }

    /// <summary>
    /// Same test as IsPointBlockAtMarkStart, but against the pair at 28/32.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsPointBlockAtMark(dotblock* a)
    {
        bool e;
        if (*(int*)((byte*)a + 12) == *(int*)((byte*)a + 28) && *(int*)((byte*)a + 16) == *(int*)((byte*)a + 32))
        {
            e = true;
        }
        else
        {
            e = false;
        }
        return e;
    }

    /// <summary>
    /// Copies the 20/24 pair, not the 12/16 pair, into 28/32. Right after this call,
    /// IsPointBlockAtMark and IsPointBlockAtMarkStart give the same answer until one of those pairs
    /// changes.
    /// </summary>
    internal static unsafe void SaveCursorToMark(dotblock* a)
    {
        *(int*)((byte*)a + 28) = *(int*)((byte*)a + 20);
        *(int*)((byte*)a + 32) = *(int*)((byte*)a + 24);
    }

    /// <summary>
    /// Overwrites the 12/16 pair with the pair at 28/32, after which IsPointBlockAtMark returns
    /// true.
    /// </summary>
    internal static unsafe void RestoreCursorFromMark(dotblock* a)
    {
        *(int*)((byte*)a + 12) = *(int*)((byte*)a + 28);
        *(int*)((byte*)a + 16) = *(int*)((byte*)a + 32);
    }

    /// <summary>
    /// Restores 12/16 from the backup pair at 36/40. Paired with StoreCursorToBackup, this
    /// round-trips the 12/16 values unchanged.
    /// </summary>
    internal static unsafe void LoadCursorFromBackup(dotblock* a)
    {
        *(int*)((byte*)a + 12) = *(int*)((byte*)a + 36);
        *(int*)((byte*)a + 16) = *(int*)((byte*)a + 40);
    }

    /// <summary>
    /// Saves 12/16 into 36/40. A later LoadCursorFromBackup restores exactly these values, whatever
    /// changes 12/16 in between.
    /// </summary>
    internal static unsafe void StoreCursorToBackup(dotblock* a)
    {
        *(int*)((byte*)a + 36) = *(int*)((byte*)a + 12);
        *(int*)((byte*)a + 40) = *(int*)((byte*)a + 16);
    }

    /// <summary>
    /// Returns field20 * field0 + field24 in 32-bit int arithmetic, which wraps on overflow because
    /// C# arithmetic is unchecked by default. Example: field0 = 640, field20 = 3 and field24 = 5
    /// give 1925.
    /// </summary>
    internal static unsafe int ComputePointIndex(dotblock* a)
    {
        return *(int*)((byte*)a + 20) * *(int*)(a) + *(int*)((byte*)a + 24);
    }

    /// <summary>
    /// Allocates three separate int arrays of maxsize entries, stores their pointers at offsets 0,
    /// 4 and 8, and zeroes the int at 12. Each array's byte size is maxsize * 4, except above
    /// 1073741823 entries, where the size saturates at 4294967295. Without that cap, maxsize =
    /// 1073741824 times 4 would wrap to 0 in uint arithmetic.
    /// </summary>
    internal static unsafe void InitIntBlock(intblock* a, uint maxsize)
    {
        uint a_102;
        uint a_103;
        uint a_104;
        // 1073741823 is the largest count whose 4-byte size still fits in uint: 1073741823 * 4 =
        // 4294967292.
        if(maxsize <= 1073741823)
        {
            a_102 = maxsize * 4;
        }
        else
        {
            a_102 = 4294967295u;
        }
        *(int*)(a) = (int)AllocateNative(a_102);
        if(maxsize <= 1073741823)
        {
            a_103 = maxsize * 4;
        }
        else
        {
            a_103 = 4294967295u;
        }
        *(int*)((byte*)a + 4) = (int)AllocateNative(a_103);
        if(maxsize <= 1073741823)
        {
            a_104 = maxsize * 4;
        }
        else
        {
            a_104 = 4294967295u;
        }
        *(int*)((byte*)a + 8) = (int)AllocateNative(a_104);
        *(int*)((byte*)a + 12) = 0;
    }

    /// <summary>
    /// Frees the three arrays in the order InitIntBlock allocated them. The pointer fields keep
    /// their old values afterwards.
    /// </summary>
    internal static unsafe void FreeIntBlock(intblock* a)
    {
        FreeNative((void*)*(int*)(a));
        FreeNative((void*)*(int*)((byte*)a + 4));
        FreeNative((void*)*(int*)((byte*)a + 8));
    }

    /// <summary>
    /// Returns the double pointer stored as a 4-byte value at offset 20 of the minimization object.
    /// </summary>
    internal static unsafe double* GetSimplexScratch(SimplexMinimization* a)
    {
        return (double*)*(int*)((byte*)a + 20);
    }

    /// <summary>
    /// Each range argument points to two doubles, low then high. The midpoint of each range is
    /// stored at offsets 32, 40 and 48, and the range pointers themselves, not copies of the
    /// values, are stored at 56, 60 and 64. Example: an x range of (-10, 4) gives a center of -3,
    /// and an alpha range of (0, 0.5) gives 0.25.
    /// </summary>
    internal static unsafe void SetSimplexSearchCenters(SimplexMinimization3Params* a, double* x_shift_range, double* y_shift_range, double* alpha_range)
    {
        *(double*)((byte*)a + 32) = (*(double*)((byte*)x_shift_range + 8) + *x_shift_range) * 0.5;
        *(double*)((byte*)a + 40) = (*(double*)((byte*)y_shift_range + 8) + *y_shift_range) * 0.5;
        *(double*)((byte*)a + 48) = (*(double*)((byte*)alpha_range + 8) + *alpha_range) * 0.5;
        *(int*)((byte*)a + 56) = (int)x_shift_range;
        *(int*)((byte*)a + 60) = (int)y_shift_range;
        *(int*)((byte*)a + 64) = (int)alpha_range;
    }

    /// <summary>
    /// Reinterprets the three-parameter object as its SimplexMinimization layout and passes it to
    /// aan.
    /// </summary>
    internal static unsafe void ResetSimplexParams(SimplexMinimization3Params* a)
    {
        aan((SimplexMinimization*)a);
    }

    /// <summary>
    /// Blends 4-byte pixels from Src into Dst in place. For each of the first three bytes of a
    /// pixel, a non-zero source byte makes the destination (src*sF + dst*dF) &gt;&gt; 8, clamped to
    /// 255; a zero source byte leaves the destination byte unchanged, and the fourth byte is never
    /// touched. Weights are in 1/256 units, so sF + dF = 256 is a plain mix. Example: src 200, dst
    /// 100 and sF = dF = 128 give (25600 + 12800) &gt;&gt; 8 = 150. With sF = dF = 256 the same
    /// bytes give 300, which is clamped to 255.
    /// </summary>
    internal static unsafe void __asm_AlphaBlend_32_RGB_c(void* Src, void* Dst, int SrcStride, int DstStride, int Width, int Height, int dF, int sF)
    {
        byte* d;
        byte* g;
        byte* i;
        int h;
        int dd;
        i = (byte*)(Src);
        d = (byte*)(Dst);
        // Zero or negative Height or Width skips the do-while loops, which would otherwise run
        // once.
        if(0 < Height)
        {
            dd = Height;
            do
            {
                byte* f;
                g = i;
                f = d;
                if(0 < Width)
                {
                    h = Width;
                    do
                    {
                        uint a_105;
                        byte k;
                        uint a_106;
                        uint a_107;
                        byte l;
                        uint a_108;
                        uint a_109;
                        k = *g;
                        // The skip on a zero source byte is done per channel, so a pixel can have
                        // some channels blended and others kept.
                        if(k != 0)
                        {
                            // The sum is formed in int and reinterpreted as uint before the shift.
                            // A negative weight product therefore becomes a very large value,
                            // which the clamp turns into 255.
                            a_105 = (uint)(k * sF + *f * dF) >> 8;
                            if(a_105 > 255)
                            {
                                a_106 = 255;
                            }
                            else
                            {
                                a_106 = a_105;
                            }
                            *f = (byte)a_106;
                        }
                        f = f + 1;
                        g = g + 1;
                        l = *g;
                        if(l != 0)
                        {
                            a_107 = (uint)(l * sF + *f * dF) >> 8;
                            if(a_107 > 255)
                            {
                                a_108 = 255;
                            }
                            else
                            {
                                a_108 = a_107;
                            }
                            *f = (byte)a_108;
                        }
                        f = f + 1;
                        g = g + 1;
                        k = *g;
                        if(k != 0)
                        {
                            a_109 = (uint)(k * sF + *f * dF) >> 8;
                            if(a_109 > 255)
                            {
                                a_105 = 255;
                            }
                            else
                            {
                                a_105 = a_109;
                            }
                            *f = (byte)a_105;
                        }
                        // Stepping 2 after the third channel skips the fourth byte, so each
                        // iteration consumes exactly 4 bytes of both source and destination.
                        f = f + 2;
                        g = g + 2;
                        h = h - 1;
                    }
                    while(0 < h);
                }
                // Strides are in bytes and applied to the row bases d and i, so padding at row
                // ends is never read or written.
                d = d + DstStride;
                i = i + SrcStride;
                dd = dd - 1;
            }
            while(0 < dd);
        }
    }

    /// <summary>
    /// Forwards every argument unchanged to the _int_np_nw variant.
    /// </summary>
    internal static unsafe void __Asm_Affine_Transform_16u_C1R_LineCalc(ushort* dst, byte* src, int stride, double s_dx, double s_dy, int count, double s_p_x, double s_p_y)
    {
        __Asm_Affine_Transform_16u_C1R_LineCalc_int_np_nw(dst, src, stride, s_dx, s_dy, count, s_p_x, s_p_y);
    }

    /// <summary>
    /// Maps a destination point through the six coefficients at byte offsets 0 to 40 (c0 to c5):
    /// src = (c0*x + c1*y + c2, c3*x + c4*y + c5) goes to src[0] and src[1]. steps receives the
    /// change in each source coordinate when x grows by 1. Example: coefficients (1, 0, 5, 0, 1, 3)
    /// and destination (2, 4) give src (7, 7) and steps (1, 0).
    /// </summary>
    internal static unsafe void __Asm_Affine_Transform_16u_C1R_CalcSteps(double dest_x, double dest_y, AffineCoefficients* affine_coeffs, double* src, double* steps)
    {
        double src_0;
        double src_1;
        double src_2;
        double src_3;
        double src_4;
        double src_5;
        double next_x;
        double a_12;
        double a_13;
        double a_12_0;
        double a_13_0;
        a_12 = *(double*)(affine_coeffs);
        a_12_0 = *(double*)((byte*)affine_coeffs + 24);
        a_13 = *(double*)((byte*)affine_coeffs + 8);
        a_13_0 = *(double*)((byte*)affine_coeffs + 32);
        src_3 = *(double*)((byte*)affine_coeffs + 16);
        src_4 = *(double*)((byte*)affine_coeffs + 40);
        src_2 = a_13 * dest_y;
        src_1 = a_12 * dest_x + src_2 + src_3;
        src_0 = a_13_0 * dest_y;
        src_5 = a_12_0 * dest_x + src_0 + src_4;
        *src = src_1;
        *(double*)((byte*)src + 8) = src_5;
        // Each step is found by evaluating the mapping again at x + 1 and subtracting, rather than
        // reading c0 and c3 directly. The result equals (c0, c3) up to rounding.
        next_x = dest_x + 1;
        *steps = next_x * a_12 + src_2 + src_3 - src_1;
        *(double*)((byte*)steps + 8) = next_x * a_12_0 + src_0 + src_4 - src_5;
    }

    /// <summary>
    /// Inverse-maps each destination pixel into the source using the same six coefficients as the
    /// CalcSteps helper, but incrementally in float: each row starts at (c2, c5) plus row * (c1,
    /// c4), and each column adds (c0, c3). Inside the interior (columns 1 to width-2, rows 1 to
    /// height-2) the value is bilinearly interpolated, on the outermost source ring the nearest
    /// pixel is copied, and outside the source the destination element is left untouched. One
    /// channel is written per call.
    /// </summary>
    internal static unsafe void WarpAffineInt16Bilinear(short* source, int SourceStride, int SourceWidth, int SourceHeight, short* dest, int DestStride, int DestWidth, int DestHeight, AffineCoefficients* affine_coeffs, int componentsSkip)
    {
        int src_7;
        int src_6;
        short* src_5;
        float i;
        float j;
        int k;
        short* l = null;
        int m;
        int n;
        byte* o;
        float p;
        int num;
        float t;
        float u;
        float v;
        float w;
        float a_111;
        float a_111_0;
        float a_112;
        // Coefficients are narrowed from double to float here, so all coordinate accumulation
        // below happens in float precision.
        a_111 = (float)(*(double*)(affine_coeffs));
        a_111_0 = (float)(*(double*)((byte*)affine_coeffs + 24));
        u = (float)(*(double*)((byte*)affine_coeffs + 8));
        t = (float)(*(double*)((byte*)affine_coeffs + 32));
        // k is the source row index whose pointer is cached in l. Starting at -1 forces the first
        // in-range pixel to compute its row pointer; later pixels on the same source row reuse it.
        k = -1;
        a_112 = (float)(*(double*)((byte*)affine_coeffs + 16));
        w = (float)(*(double*)((byte*)affine_coeffs + 40));
        // Zero or negative DestHeight or DestWidth writes nothing.
        if(0 < DestHeight)
        {
            o = (byte*)dest;
            n = DestHeight;
            do
            {
                j = a_112;
                i = w;
                src_5 = (short*)o;
                if(0 < DestWidth)
                {
                    // componentsSkip counts shorts. Doubling turns it into bytes, so 3 interleaved
                    // channels step 6 bytes per pixel.
                    num = componentsSkip * 2;
                    m = DestWidth;
                    do
                    {
                        // The (int) cast truncates toward zero, so a coordinate of -0.7 becomes 0
                        // and is treated as the first column or row, not as out of range.
                        src_7 = (int)(j);
                        src_6 = (int)(i);
                        // The interior test keeps columns src_7 and src_7 + 1 and rows src_6 and
                        // src_6 + 1 inside the source, which the 2x2 interpolation reads.
                        if(src_7 >= 1 && src_7 < SourceWidth - 1 && src_6 >= 1 && src_6 < SourceHeight - 1)
                        {
                            v = (float)(j - (float)src_7);
                            p = (float)(i - (float)src_6);
                            // The cached row is refreshed only when the source row changes. This
                            // pays off when consecutive pixels land on the same row, as they do
                            // for small rotations.
                            if(k != src_6)
                            {
                                l = (short*)((byte*)source + src_6 * SourceStride);
                                k = src_6;
                            }
                            short* p_0 = l + src_7;
                            // The second-row pointer is p_0 plus SourceStride bytes, the pixel
                            // directly below. The fractional parts v and p are each in [0, 1).
                            BilinearInterpolateInt16(p_0, (short*)((byte*)p_0 + SourceStride), src_5, v, p);
                        }
                        else if(src_7 >= 0 && src_7 < SourceWidth && src_6 >= 0 && src_6 < SourceHeight)
                        {
                            // On the outer ring there is no second row or column to blend with, so
                            // the nearest source value is copied as is.
                            if(k != src_6)
                            {
                                l = (short*)((byte*)source + src_6 * SourceStride);
                                k = src_6;
                            }
                            *src_5 = l[src_7];
                        }
                        // Column steps add c0 and c3 in float, so rounding accumulates along a row
                        // instead of each pixel being computed from scratch.
                        j = (float)(j + a_111);
                        i = (float)(i + a_111_0);
                        src_5 = (short*)((byte*)src_5 + num);
                        m = m - 1;
                    }
                    while(0 < m);
                }
                // Row starts advance by c1 and c4. Each row then restarts j and i from these
                // bases, so column drift does not carry over between rows.
                a_112 = (float)(a_112 + u);
                w = (float)(w + t);
                o = o + DestStride;
                n = n - 1;
            }
            while(0 < n);
        }
    }

    /// <summary>
    /// Same incremental mapping as WarpAffineInt16Bilinear, but accumulated in double and without
    /// interpolation: the truncated coordinate selects one source float. The accepted range is
    /// columns 0 to SourceWidth-2 and rows 0 to SourceHeight-2. Other positions leave the
    /// destination element untouched, and the destination step is componentsSkip * 4 bytes.
    /// </summary>
    internal static unsafe void WarpAffineFloatNearest(float* source, int SourceStride, int SourceWidth, int SourceHeight, float* dest, int DestStride, int DestWidth, int DestHeight, AffineCoefficients* affine_coeffs, int componentsSkip)
    {
        int d;
        int g;
        int h;
        float* i;
        double j;
        double k;
        int l;
        byte* m;
        double n;
        double o;
        int p;
        float* q = null;
        int r;
        double t;
        double u;
        double a_114;
        double a_114_0;
        // Coefficients stay double here, unlike the bilinear versions, which narrow them to float.
        a_114 = *(double*)(affine_coeffs);
        a_114_0 = *(double*)((byte*)affine_coeffs + 24);
        u = *(double*)((byte*)affine_coeffs + 8);
        t = *(double*)((byte*)affine_coeffs + 32);
        p = -1;
        o = *(double*)((byte*)affine_coeffs + 16);
        n = *(double*)((byte*)affine_coeffs + 40);
        if(0 < DestHeight)
        {
            m = (byte*)dest;
            l = DestHeight;
            do
            {
                k = o;
                j = n;
                i = (float*)m;
                if(0 < DestWidth)
                {
                    r = componentsSkip * 4;
                    h = DestWidth;
                    do
                    {
                        // Truncation toward zero maps coordinates in (-1, 0) to 0, so slightly
                        // negative positions still read column or row 0.
                        g = (int)k;
                        d = (int)j;
                        if(g >= 0 && g < SourceWidth - 1 && d >= 0 && d < SourceHeight - 1)
                        {
                            if(p != d)
                            {
                                q = (float*)((byte*)source + d * SourceStride);
                                p = d;
                            }
                            *i = q[g];
                        }
                        k = k + a_114;
                        j = j + a_114_0;
                        i = (float*)((byte*)i + r);
                        h = h - 1;
                    }
                    while(0 < h);
                }
                o = o + u;
                n = n + t;
                m = m + DestStride;
                l = l - 1;
            }
            while(0 < l);
        }
    }

    /// <summary>
    /// Float version of WarpAffineInt16Bilinear with the same interior, outer-ring and outside
    /// handling. The interpolated value is stored without rounding, and the destination step is
    /// componentsSkip * 4 bytes.
    /// </summary>
    internal static unsafe void WarpAffineFloatBilinear(float* source, int SourceStride, int SourceWidth, int SourceHeight, float* dest, int DestStride, int DestWidth, int DestHeight, AffineCoefficients* affine_coeffs, int componentsSkip)
    {
        int src_21;
        int src_20;
        float* src_19;
        float i;
        float j;
        int k;
        float* l = null;
        int m;
        int n;
        byte* o;
        float p;
        int num;
        float t;
        float u;
        float v;
        float w;
        float a_152;
        float a_152_0;
        float a_153;
        a_152 = (float)(*(double*)(affine_coeffs));
        a_152_0 = (float)(*(double*)((byte*)affine_coeffs + 24));
        u = (float)(*(double*)((byte*)affine_coeffs + 8));
        t = (float)(*(double*)((byte*)affine_coeffs + 32));
        k = -1;
        a_153 = (float)(*(double*)((byte*)affine_coeffs + 16));
        w = (float)(*(double*)((byte*)affine_coeffs + 40));
        if(0 < DestHeight)
        {
            o = (byte*)dest;
            n = DestHeight;
            do
            {
                j = a_153;
                i = w;
                src_19 = (float*)o;
                if(0 < DestWidth)
                {
                    num = componentsSkip * 4;
                    m = DestWidth;
                    do
                    {
                        src_21 = (int)(j);
                        src_20 = (int)(i);
                        // Bilinear reads need the pixel to the right and the pixel below, hence
                        // the 1 to size-2 interior test. The outer ring falls through to the
                        // nearest-pixel branch.
                        if(src_21 >= 1 && src_21 < SourceWidth - 1 && src_20 >= 1 && src_20 < SourceHeight - 1)
                        {
                            v = (float)(j - (float)src_21);
                            p = (float)(i - (float)src_20);
                            if(k != src_20)
                            {
                                l = (float*)((byte*)source + src_20 * SourceStride);
                                k = src_20;
                            }
                            float* p_0 = l + src_21;
                            BilinearInterpolateFloat(p_0, (float*)((byte*)p_0 + SourceStride), src_19, v, p);
                        }
                        else if(src_21 >= 0 && src_21 < SourceWidth && src_20 >= 0 && src_20 < SourceHeight)
                        {
                            if(k != src_20)
                            {
                                l = (float*)((byte*)source + src_20 * SourceStride);
                                k = src_20;
                            }
                            *src_19 = l[src_21];
                        }
                        j = (float)(j + a_152);
                        i = (float)(i + a_152_0);
                        src_19 = (float*)((byte*)src_19 + num);
                        m = m - 1;
                    }
                    while(0 < m);
                }
                a_153 = (float)(a_153 + u);
                w = (float)(w + t);
                o = o + DestStride;
                n = n - 1;
            }
            while(0 < n);
        }
    }

    /// <summary>
    /// Sums |a - b| over width x height shorts from two images with independent byte pitches. The
    /// difference is formed in int, so even 32767 - (-32768) = 65535 fits, and the sum accumulates
    /// in double.
    /// </summary>
    internal static unsafe double MeanAbsDiffInt16(byte* data1, int width, int height, int pitch1, byte* data2, int pitch2)
    {
        byte* g;
        byte* i;
        long h;
        int dd;
        int nowMultiplier;
        short* j;
        int l;
        int dd_2;
        double sum;
        sum = 0;
        if(0 < height)
        {
            l = height;
            g = data1;
            i = data2;
            do
            {
                j = (short*)g;
                if(0 < width)
                {
                    // h is the byte distance from the data1 cursor to the matching data2 element,
                    // so a single pointer j walks both rows.
                    h = i - g;
                    dd = width;
                    do
                    {
                        // Values equal at the same position contribute 0; the else branch also
                        // handles a difference of exactly 0.
                        nowMultiplier = *j - *(short*)((byte*)j + h);
                        if(nowMultiplier > 0)
                        {
                            dd_2 = nowMultiplier;
                        }
                        else
                        {
                            dd_2 = -nowMultiplier;
                        }
                        sum = dd_2 + sum;
                        j = j + 1;
                        dd = dd - 1;
                    }
                    while(0 < dd);
                }
                i = i + pitch2;
                g = g + pitch1;
                l = l - 1;
            }
            while(0 < l);
        }
        // With width or height 0 nothing is added and the division is 0/0, which gives NaN in
        // double.
        return sum / ((double)width * width * height * height);
    }

    /// <summary>
    /// Merges data1 into data2 over height1 rows. The first height1 - height_intersection rows are
    /// copied straight from data1. The last height_intersection rows are blended as data2 =
    /// data1*(1-w) + data2*w, with w = 1/(exp(-100*(t/height_intersection - 0.3)) + 1.5) for t = 0,
    /// 1, and so on, within the overlap.
    /// </summary>
    internal static unsafe void BlendOverlapInt16(byte* data1, int width, int height1, int pitch1, byte* data2, int pitch2, int height2, int height_intersection)
    {
        int nowMultiplier_2;
        int l;
        // This is both the number of leading rows that get a plain copy and the row index where
        // blending starts.
        nowMultiplier_2 = height1 - height_intersection;
        l = nowMultiplier_2;
        // The copy loop runs only when there are rows outside the overlap, and each copied row
        // covers width shorts.
        if(0 < l)
        {
            byte* h = data1;
            byte* j_2 = data2;
            int s = l;
            do
            {
                short* g = (short*)h;
                if(0 < width)
                {
                    // e is the byte offset from the data1 row to the data2 row, so the store
                    // through g + e writes the matching data2 element.
                    long e = j_2 - h;
                    int r = width;
                    do
                    {
                        *(short*)((byte*)g + e) = *g;
                        g = g + 1;
                        r = r - 1;
                    }
                    while(0 < r);
                }
                j_2 = j_2 + pitch2;
                h = h + pitch1;
                s = s - 1;
            }
            while(0 < s);
        }
        int nowMultiplier_3 = nowMultiplier_2;
        // With height_intersection 0 the start row equals height1 and this branch is skipped, so
        // the division by height_intersection below is never reached with 0.
        if(nowMultiplier_3 < height1)
        {
            float a_128_2 = (float)(height_intersection);
            byte* p_2 = data2 + nowMultiplier_3 * pitch2;
            byte* c_23 = data1 + nowMultiplier_3 * pitch1;
            // This counter t starts at 0, because (height1 - hi) - height1 + hi = 0, and it grows
            // by one per overlap row.
            int nowMultiplier_4 = nowMultiplier_3 - height1 + height_intersection;
            int a_120 = height1 - nowMultiplier_3;
            do
            {
                short* k = (short*)p_2;
                // w rises from about 0 at t = 0 (exp(30) dominates), through 0.4 at t/h = 0.3
                // (exp(0) = 1, so 1/2.5), to about 2/3 once exp is near 0 (1/1.5). Rows early in
                // the overlap take mostly data1 and later rows keep up to two thirds of data2.
                // Example: h = 10 and t = 3 give w = 0.4.
                float a_117 = (float)(1 / ((float)Math.Exp((float)(((float)((float)nowMultiplier_4 / (double)a_128_2) - 0.30000001192092896) * -100)) + 1.5));
                if(0 < width)
                {
                    double a_124 = 1 - a_117;
                    // a_126_3 is the byte offset from the data2 row back to the data1 row. With
                    // data1 = 100, data2 = 200 and w = 0.4 the stored value is 100*0.6 + 200*0.4 =
                    // 140, truncated toward zero to short.
                    long a_126_3 = c_23 - p_2;
                    int i = width;
                    do
                    {
                        *k = (short)(int)(*(short*)((byte*)k + a_126_3) * a_124 + (double)(*k) * a_117);
                        k = k + 1;
                        i = i - 1;
                    }
                    while(0 < i);
                }
                nowMultiplier_4 = nowMultiplier_4 + 1;
                c_23 = c_23 + pitch1;
                p_2 = p_2 + pitch2;
                a_120 = a_120 - 1;
            }
            while(0 < a_120);
        }
    }

    /// <summary>
    /// Unsigned 16-bit version of MeanAbsDiffInt16. Differences range from -65535 to 65535 in int
    /// before the absolute value is taken.
    /// </summary>
    internal static unsafe double MeanAbsDiffUInt16(byte* data1, int width, int height, int pitch1, byte* data2, int pitch2)
    {
        byte* g;
        byte* i;
        long h;
        int dd;
        int nowMultiplier;
        ushort* j;
        int l;
        int dd_2;
        double sum;
        sum = 0;
        if(0 < height)
        {
            l = height;
            g = data1;
            i = data2;
            do
            {
                j = (ushort*)g;
                if(0 < width)
                {
                    h = i - g;
                    dd = width;
                    do
                    {
                        // Both ushort operands widen to int before subtracting, so 0 - 65535 gives
                        // -65535 rather than wrapping.
                        nowMultiplier = *j - *(ushort*)((byte*)j + h);
                        if(nowMultiplier > 0)
                        {
                            dd_2 = nowMultiplier;
                        }
                        else
                        {
                            dd_2 = -nowMultiplier;
                        }
                        sum = dd_2 + sum;
                        j = j + 1;
                        dd = dd - 1;
                    }
                    while(0 < dd);
                }
                i = i + pitch2;
                g = g + pitch1;
                l = l - 1;
            }
            while(0 < l);
        }
        return sum / ((double)width * width * height * height);
    }

    /// <summary>
    /// Unsigned 16-bit version of BlendOverlapInt16 with the same copy region and weight curve. The
    /// &amp; 65535 mask keeps the low 16 bits of the truncated blend, which is within range since
    /// the weights sum to 1.
    /// </summary>
    internal static unsafe void BlendOverlapUInt16(byte* data1, int width, int height1, int pitch1, byte* data2, int pitch2, int height2, int height_intersection)
    {
        int nowMultiplier_2;
        int l;
        nowMultiplier_2 = height1 - height_intersection;
        l = nowMultiplier_2;
        if(0 < l)
        {
            byte* h = data1;
            byte* j_2 = data2;
            int s = l;
            do
            {
                ushort* g = (ushort*)h;
                if(0 < width)
                {
                    long e = j_2 - h;
                    int r = width;
                    do
                    {
                        *(ushort*)((byte*)g + e) = *g;
                        g = g + 1;
                        r = r - 1;
                    }
                    while(0 < r);
                }
                j_2 = j_2 + pitch2;
                h = h + pitch1;
                s = s - 1;
            }
            while(0 < s);
        }
        int nowMultiplier_3 = nowMultiplier_2;
        if(nowMultiplier_3 < height1)
        {
            float a_128_2 = (float)(height_intersection);
            byte* p_2 = data2 + nowMultiplier_3 * pitch2;
            byte* c_27 = data1 + nowMultiplier_3 * pitch1;
            int nowMultiplier_4 = nowMultiplier_3 - height1 + height_intersection;
            int a_120 = height1 - nowMultiplier_3;
            do
            {
                ushort* k = (ushort*)p_2;
                float a_117 = (float)(1 / ((float)Math.Exp((float)(((float)((float)nowMultiplier_4 / (double)a_128_2) - 0.30000001192092896) * -100)) + 1.5));
                if(0 < width)
                {
                    double a_124 = 1 - a_117;
                    long a_126_3 = c_27 - p_2;
                    int i = width;
                    do
                    {
                        *k = (ushort)((int)(uint)(*(ushort*)((byte*)k + a_126_3) * a_124 + (double)(*k) * a_117) & 65535);
                        k = k + 1;
                        i = i - 1;
                    }
                    while(0 < i);
                }
                nowMultiplier_4 = nowMultiplier_4 + 1;
                c_27 = c_27 + pitch1;
                p_2 = p_2 + pitch2;
                a_120 = a_120 - 1;
            }
            while(0 < a_120);
        }
    }

    /// <summary>
    /// Byte version of MeanAbsDiffInt16. currentPos_2 is the byte distance to the matching element
    /// of data2, and each difference lies in -255 to 255.
    /// </summary>
    internal static unsafe double MeanAbsDiffByte(byte* data1, int width, int height, int pitch1, byte* data2, int pitch2)
    {
        int nowMultiplier;
        int nowMultiplier_2;
        byte* firstData;
        int rowCount;
        int currentRow;
        byte* currentPos;
        byte* secondData;
        long currentPos_2;
        double sum;
        sum = 0;
        if(0 < height)
        {
            currentRow = height;
            firstData = data1;
            secondData = data2;
            do
            {
                currentPos = firstData;
                if(0 < width)
                {
                    // Recomputed for every row because the two pitches may differ, which changes
                    // the distance from row to row.
                    currentPos_2 = secondData - firstData;
                    rowCount = width;
                    do
                    {
                        nowMultiplier_2 = *currentPos - *(currentPos + currentPos_2);
                        if(nowMultiplier_2 > 0)
                        {
                            nowMultiplier = nowMultiplier_2;
                        }
                        else
                        {
                            nowMultiplier = -nowMultiplier_2;
                        }
                        sum = nowMultiplier + sum;
                        currentPos = currentPos + 1;
                        rowCount = rowCount - 1;
                    }
                    while(0 < rowCount);
                }
                secondData = secondData + pitch2;
                firstData = firstData + pitch1;
                currentRow = currentRow - 1;
            }
            while(0 < currentRow);
        }
        return sum / ((double)width * width * height * height);
    }

    /// <summary>
    /// Byte version of BlendOverlapInt16 with the same copy region and weight curve. The result is
    /// masked to its low 8 bits after truncation.
    /// </summary>
    internal static unsafe void BlendOverlapByte(byte* data1, int width, int height1, int pitch1, byte* data2, int pitch2, int height2, int height_intersection)
    {
        int nowMultiplier_2;
        int l;
        nowMultiplier_2 = height1 - height_intersection;
        l = nowMultiplier_2;
        if(0 < l)
        {
            byte* h = data1;
            byte* j_2 = data2;
            int s = l;
            do
            {
                byte* g = h;
                if(0 < width)
                {
                    long e = j_2 - h;
                    int r = width;
                    do
                    {
                        *(g + e) = *g;
                        g = g + 1;
                        r = r - 1;
                    }
                    while(0 < r);
                }
                j_2 = j_2 + pitch2;
                h = h + pitch1;
                s = s - 1;
            }
            while(0 < s);
        }
        int nowMultiplier_3 = nowMultiplier_2;
        if(nowMultiplier_3 < height1)
        {
            float a_128_2 = (float)(height_intersection);
            byte* p_2 = data2 + nowMultiplier_3 * pitch2;
            byte* c_31 = data1 + nowMultiplier_3 * pitch1;
            int nowMultiplier_4 = nowMultiplier_3 - height1 + height_intersection;
            int a_120 = height1 - nowMultiplier_3;
            do
            {
                byte* k = p_2;
                float a_117 = (float)(1 / ((float)Math.Exp((float)(((float)((float)nowMultiplier_4 / (double)a_128_2) - 0.30000001192092896) * -100)) + 1.5));
                if(0 < width)
                {
                    double a_124 = 1 - a_117;
                    long a_126_3 = c_31 - p_2;
                    int i = width;
                    do
                    {
                        *k = (byte)((int)(uint)(*(k + a_126_3) * a_124 + (double)(*k) * a_117) & 255);
                        k = k + 1;
                        i = i - 1;
                    }
                    while(0 < i);
                }
                nowMultiplier_4 = nowMultiplier_4 + 1;
                c_31 = c_31 + pitch1;
                p_2 = p_2 + pitch2;
                a_120 = a_120 - 1;
            }
            while(0 < a_120);
        }
    }

    /// <summary>
    /// Deletes the block whose pointer is the first word of the object; the field itself is not
    /// cleared. The other Release*Storage helpers below follow the same pattern.
    /// </summary>
    internal static unsafe void ReleaseEhStorage(std.eh* a)
    {
        delete((void*)*(int*)(a));
    }

    internal static unsafe void ReleaseElStorage(std.el* a)
    {
        delete((void*)*(int*)(a));
    }

    /// <summary>
    /// Counts elements as (last - start) / 36 using the pointers at offsets 16 and 12, so each
    /// element takes 36 bytes. Example: a span of 360 bytes is 10 elements, and with both pointers
    /// 0 the count is 0.
    /// </summary>
    internal static unsafe uint GetGraphEdgeCount(std.dv* a)
    {
        return (uint)((*(int*)((byte*)a + 16) - *(int*)((byte*)a + 12)) / 36);
    }

    /// <summary>
    /// Checks _Pos against the current count and calls _invalid_parameter_noinfo when it is out of
    /// range. The address start + _Pos * 36 is then computed; for example, _Pos 2 lies 72 bytes
    /// past start.
    /// </summary>
    internal static unsafe graphedge* GetGraphEdgeAt(std.dv* a, uint _Pos)
    {
        int src_28;
        if (_Pos >= (uint)((*(int*)((byte*)a + 16) - *(int*)((byte*)a + 12)) / 36))
        {
            _invalid_parameter_noinfo();
        }
        src_28 = (int)(_Pos * 36) + *(int*)((byte*)a + 12);
        return (graphedge*)src_28;
    }

    /// <summary>
    /// First zeroes start, last and end at offsets 12, 16 and 20, so any earlier storage pointer is
    /// overwritten rather than freed, and the call is meant for storage that holds nothing yet. A
    /// zero capacity returns false with all three null. On success last equals start, meaning
    /// empty, and end is start + capacity * 36; 10 elements reserve 360 bytes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReserveGraphEdges(std.dv* a, uint _Capacity)
    {
        graphedge* src_30;
        *(int*)((byte*)a + 12) = 0;
        *(int*)((byte*)a + 16) = 0;
        *(int*)((byte*)a + 20) = 0;
        if(_Capacity == 0)
        {
            return false;
        }
        // 119304647 is the largest element count whose 36-byte size fits in 32 bits: 4294967295 /
        // 36 = 119304647.08. Larger requests call rq before the allocation.
        if(119304647 < _Capacity)
        {
            rq();
        }
        // The object at offset 8 is passed to rt together with the element count, and the returned
        // block becomes the new storage.
        src_30 = rt((std.ee*)((byte*)a + 8), _Capacity);
        *(int*)((byte*)a + 12) = (int)(src_30);
        *(int*)((byte*)a + 16) = (int)(src_30);
        *(int*)((byte*)a + 20) = (int)((byte*)src_30 + (int)_Capacity * 36);
        return true;
    }

    /// <summary>
    /// Deletes the storage only when start is non-null, then nulls all three pointers, so a second
    /// call deletes nothing.
    /// </summary>
    internal static unsafe void ReleaseGraphEdges(std.dv* a)
    {
        uint a_140;
        a_140 = (uint)*(int*)((byte*)a + 12);
        if(a_140 != 0)
        {
            delete((void*)a_140);
        }
        *(int*)((byte*)a + 12) = 0;
        *(int*)((byte*)a + 16) = 0;
        *(int*)((byte*)a + 20) = 0;
    }

    internal static unsafe std.eh* CreateEhAuxContainer(std.eh* a, std.ee* _Al)
    {
        void* a_141;
        std._Aux_cont* src_31;
        bool done;
        done = false;
        a_141 = @new(4);
        try
        {
            // A null allocation is recorded as a null link rather than being treated as an error.
            if(a_141 != null)
            {
                *(int*)(a_141) = (int)(a);
                src_31 = (std._Aux_cont*)a_141;
                done = true;
            }
            else
            {
                src_31 = null;
                done = true;
            }
        }
        finally
        {
            // This cleanup is reached only through an exception. The normal paths set done before
            // leaving the try block.
            if(!done)
            {
                delete(a_141, a_141);
            }
        }
        *(int*)(a) = (int)(src_31);
        return a;
    }

    /// <summary>
    /// Same pattern as ReleaseEhStorage for std.em: deletes the block named by the first word and
    /// leaves the field as it is.
    /// </summary>
    internal static unsafe void ReleaseEmStorage(std.em* a)
    {
        delete((void*)*(int*)(a));
    }

    /// <summary>
    /// Returns a unchanged; the one-argument and two-argument overloads both ignore everything but
    /// a.
    /// </summary>
    internal static unsafe std.ee* ReturnAllocatorRef(std.ee* a)
    {
        return a;
    }

    [SpecialName]
    internal static unsafe std.ee* ReturnAllocatorRef(std.ee* a, std.ee* b)
    {
        return a;
    }

    /// <summary>
    /// Node version of ReserveGraphEdges with 20-byte elements: zero capacity returns false, and on
    /// success end is start + capacity * 20, so 10 nodes reserve 200 bytes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReserveGraphNodes(std.dw* a, uint _Capacity)
    {
        graphnode* src_35;
        *(int*)((byte*)a + 12) = 0;
        *(int*)((byte*)a + 16) = 0;
        *(int*)((byte*)a + 20) = 0;
        if(_Capacity == 0)
        {
            return false;
        }
        // 214748364 is the largest count whose 20-byte size fits in 32 bits: 4294967295 / 20 =
        // 214748364.75. Larger requests call sb first.
        if(214748364 < _Capacity)
        {
            sb();
        }
        src_35 = se((std.ei*)((byte*)a + 8), _Capacity);
        *(int*)((byte*)a + 12) = (int)(src_35);
        *(int*)((byte*)a + 16) = (int)(src_35);
        *(int*)((byte*)a + 20) = (int)((byte*)src_35 + (int)_Capacity * 20);
        return true;
    }

    /// <summary>
    /// Same shape as ReleaseGraphEdges: delete when start is non-null, then null all three
    /// pointers.
    /// </summary>
    internal static unsafe void ReleaseGraphNodes(std.dw* a)
    {
        uint a_143;
        a_143 = (uint)*(int*)((byte*)a + 12);
        if(a_143 != 0)
        {
            delete((void*)a_143);
        }
        *(int*)((byte*)a + 12) = 0;
        *(int*)((byte*)a + 16) = 0;
        *(int*)((byte*)a + 20) = 0;
    }

    /// <summary>
    /// Same two-way link as CreateEhAuxContainer, this time for std.el: a 4-byte block pointing
    /// back at a, stored in a's first word, and deleted in finally only if setup was interrupted.
    /// </summary>
    internal static unsafe std.el* CreateElAuxContainer(std.el* a, std.ei* _Al)
    {
        void* a_144;
        std._Aux_cont* src_36;
        bool done;
        done = false;
        a_144 = @new(4);
        try
        {
            if(a_144 != null)
            {
                *(int*)(a_144) = (int)(a);
                src_36 = (std._Aux_cont*)a_144;
                done = true;
            }
            else
            {
                src_36 = null;
                done = true;
            }
        }
        finally
        {
            if(!done)
            {
                delete(a_144, a_144);
            }
        }
        *(int*)(a) = (int)(src_36);
        return a;
    }

    internal static unsafe void ReleaseEnStorage(std.en* a)
    {
        delete((void*)*(int*)(a));
    }

    internal static unsafe std.ei* ReturnNodeAllocatorRef(std.ei* a)
    {
        return a;
    }

    [SpecialName]
    internal static unsafe std.ei* ReturnNodeAllocatorRef(std.ei* a, std.ei* b)
    {
        return a;
    }

    /// <summary>
    /// Interpolates from a 2x2 block: the top pair sLine[0] and sLine[1] is mixed by dx, the bottom
    /// pair sNextLine[0] and sNextLine[1] likewise, and the two results are mixed by dy. Example:
    /// 10, 20 over 30, 40 with dx 0.5 and dy 0.25 gives 15*0.75 + 35*0.25 = 20.
    /// </summary>
    internal static unsafe void BilinearInterpolateInt16(short* sLine, short* sNextLine, short* dstData, double dx, double dy)
    {
        // dy_03 holds the weight 1 - dx of the left column. The double result is truncated toward
        // zero when cast to short, so 19.9 becomes 19.
        double dy_03 = 1 - dx;
        *dstData = (short)(int)((*(short*)((byte*)sLine + 2) * dx + ((double)(*sLine)) * dy_03) * (1 - dy) + (*(short*)((byte*)sNextLine + 2) * dx + ((double)(*sNextLine)) * dy_03) * dy);
    }

    /// <summary>
    /// Float version of BilinearInterpolateInt16 with the same weights. The result is narrowed to
    /// float with no truncation to an integer.
    /// </summary>
    internal static unsafe void BilinearInterpolateFloat(float* sLine, float* sNextLine, float* dstData, double dx, double dy)
    {
        double dy_03 = 1 - dx;
        *dstData = (float)((*(float*)((byte*)sLine + 4) * dx + ((double)(*sLine)) * dy_03) * (1 - dy) + (*(float*)((byte*)sNextLine + 4) * dx + ((double)(*sNextLine)) * dy_03) * dy);
    }

    /// <summary>
    /// Builds an iterator of {owner word of a, pointer at offset 16}, which is the position of the
    /// last pointer. It checks start &lt;= last first and calls _invalid_parameter_noinfo when that
    /// fails.
    /// </summary>
    internal static unsafe std.eo* CreateIntVectorIterator(std.dm* a, std.eo* b)
    {
        int* src_18;
        src_18 = (int*)*(int*)((byte*)a + 16);
        *(int*)(b) = 0;
        if(!((uint)(*(int*)((byte*)a + 12)) <= (uint)(src_18)))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)(b) = *(int*)(a);
        *(int*)((byte*)b + 4) = (int)(src_18);
        return b;
    }

    /// <summary>
    /// Element count as (last - start) &gt;&gt; 2, which turns the byte span into 4-byte ints; for
    /// example, 40 bytes gives 10.
    /// </summary>
    internal static unsafe uint GetIntVectorSize(std.dm* a)
    {
        return (uint)(*(int*)((byte*)a + 16) - *(int*)((byte*)a + 12) >> 2);
    }

    /// <summary>
    /// Calls _invalid_parameter_noinfo when _Pos is not below the count, then returns start + _Pos
    /// * 4.
    /// </summary>
    internal static unsafe int* GetIntVectorElementPtr(std.dm* a, uint _Pos)
    {
        int src_22;
        if (_Pos >= (uint)(*(int*)((byte*)a + 16) - *(int*)((byte*)a + 12) >> 2))
        {
            _invalid_parameter_noinfo();
        }
        src_22 = (int)(_Pos * 4) + *(int*)((byte*)a + 12);
        return (int*)src_22;
    }

    /// <summary>
    /// Passes the container, the iterator by value, the count and the value pointer straight to sj.
    /// </summary>
    internal static unsafe void InsertIntsAtIterator(std.dm* a, std.dn _Where, uint _Count, int* _Val)
    {
        sj(a, _Where, _Count, _Val);
    }

    internal static unsafe void ReleaseEsStorage(std.es* a)
    {
        delete((void*)*(int*)(a));
    }

    /// <summary>
    /// Same 119304647 limit that ReserveGraphEdges checks before it allocates.
    /// </summary>
    internal static unsafe uint GetGraphEdgeMaxSize(std.dv* a)
    {
        return 119304647;
    }

    /// <summary>
    /// This range clear, like the other empty helpers below, has an empty body, so calling it
    /// changes nothing.
    /// </summary>
    internal static unsafe void ClearGraphEdgeRange(std.dv* a, graphedge* _First, graphedge* _Last)
    {
    }

    internal static unsafe std.em* CreateEmAuxContainer(std.em* a, std.ee* _Al)
    {
        void* a_142;
        std._Aux_cont* src_33;
        bool done;
        done = false;
        a_142 = @new(4);
        try
        {
            if(a_142 != null)
            {
                *(int*)(a_142) = (int)(a);
                src_33 = (std._Aux_cont*)a_142;
                done = true;
            }
            else
            {
                src_33 = null;
                done = true;
            }
        }
        finally
        {
            if(!done)
            {
                delete(a_142, a_142);
            }
        }
        *(int*)(a) = (int)(src_33);
        return a;
    }

    /// <summary>
    /// Deletes _Ptr and ignores the element count.
    /// </summary>
    internal static unsafe void FreeGraphEdgeBlock(std.ee* a, graphedge* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Same as FreeGraphEdgeBlock for an aux block: delete with the count ignored.
    /// </summary>
    internal static unsafe void FreeAuxBlock(std.et* a, std._Aux_cont* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Node count as (last - start) / 20, the node size used by ReserveGraphNodes.
    /// </summary>
    internal static unsafe uint GetGraphNodeCount(std.dw* a)
    {
        return (uint)((*(int*)((byte*)a + 16) - *(int*)((byte*)a + 12)) / 20);
    }

    /// <summary>
    /// Same 214748364 limit that ReserveGraphNodes checks.
    /// </summary>
    internal static unsafe uint GetGraphNodeMaxSize(std.dw* a)
    {
        return 214748364;
    }

    /// <summary>
    /// Same as GetGraphEdgeAt with 20-byte elements: a range check against the count, then start +
    /// _Pos * 20.
    /// </summary>
    internal static unsafe graphnode* GetGraphNodeAt(std.dw* a, uint _Pos)
    {
        int src_37;
        if (_Pos >= (uint)((*(int*)((byte*)a + 16) - *(int*)((byte*)a + 12)) / 20))
        {
            _invalid_parameter_noinfo();
        }
        src_37 = (int)(_Pos * 20) + *(int*)((byte*)a + 12);
        return (graphnode*)src_37;
    }

    internal static unsafe void ClearGraphNodeRange(std.dw* a, graphnode* _First, graphnode* _Last)
    {
    }

    internal static unsafe std.en* CreateEnAuxContainer(std.en* a, std.ei* _Al)
    {
        void* a_145;
        std._Aux_cont* src_38;
        bool done;
        done = false;
        a_145 = @new(4);
        try
        {
            if(a_145 != null)
            {
                *(int*)(a_145) = (int)(a);
                src_38 = (std._Aux_cont*)a_145;
                done = true;
            }
            else
            {
                src_38 = null;
                done = true;
            }
        }
        finally
        {
            if(!done)
            {
                delete(a_145, a_145);
            }
        }
        *(int*)(a) = (int)(src_38);
        return a;
    }

    internal static unsafe void FreeGraphNodeBlock(std.ei* a, graphnode* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Builds an iterator whose position is the start pointer at offset 12, after checking start
    /// &lt;= last.
    /// </summary>
    internal static unsafe std.eo* CreateIntVectorEndIterator(std.dm* a, std.eo* b)
    {
        int* src_19;
        src_19 = (int*)*(int*)((byte*)a + 12);
        *(int*)(b) = 0;
        if(!((uint)(src_19) <= (uint)(*(int*)((byte*)a + 16))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)(b) = *(int*)(a);
        *(int*)((byte*)b + 4) = (int)(src_19);
        return b;
    }

    /// <summary>
    /// Int version of ReserveGraphEdges with 4-byte elements: zero capacity returns false, and on
    /// success end is start + capacity * 4.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReserveIntVector(std.dm* a, uint _Capacity)
    {
        int* src_21;
        *(int*)((byte*)a + 12) = 0;
        *(int*)((byte*)a + 16) = 0;
        *(int*)((byte*)a + 20) = 0;
        if(_Capacity == 0)
        {
            return false;
        }
        // 1073741823 is the largest int count whose byte size fits in 32 bits, the same cap
        // InitIntBlock uses. Larger requests call ti first.
        if(1073741823 < _Capacity)
        {
            ti();
        }
        src_21 = tl((std.ep*)((byte*)a + 8), _Capacity);
        *(int*)((byte*)a + 12) = (int)(src_21);
        *(int*)((byte*)a + 16) = (int)(src_21);
        *(int*)((byte*)a + 20) = (int)((byte*)src_21 + (int)_Capacity * 4);
        return true;
    }

    /// <summary>
    /// Same shape as ReleaseGraphEdges for the int storage.
    /// </summary>
    internal static unsafe void ReleaseIntVector(std.dm* a)
    {
        uint a_146;
        a_146 = (uint)*(int*)((byte*)a + 12);
        if(a_146 != 0)
        {
            delete((void*)a_146);
        }
        *(int*)((byte*)a + 12) = 0;
        *(int*)((byte*)a + 16) = 0;
        *(int*)((byte*)a + 20) = 0;
    }

    internal static unsafe std.es* CreateEsAuxContainer(std.es* a, std.ep* _Al)
    {
        void* a_149;
        std._Aux_cont* src_32;
        bool done;
        done = false;
        a_149 = @new(4);
        try
        {
            if(a_149 != null)
            {
                *(int*)(a_149) = (int)(a);
                src_32 = (std._Aux_cont*)a_149;
                done = true;
            }
            else
            {
                src_32 = null;
                done = true;
            }
        }
        finally
        {
            if(!done)
            {
                delete(a_149, a_149);
            }
        }
        *(int*)(a) = (int)(src_32);
        return a;
    }

    internal static unsafe void ReleaseEuStorage(std.eu* a)
    {
        delete((void*)*(int*)(a));
    }

    internal static unsafe std.ep* ReturnIntAllocatorRef(std.ep* a)
    {
        return a;
    }

    [SpecialName]
    internal static unsafe std.ep* ReturnIntAllocatorRef(std.ep* a, std.ep* b)
    {
        return a;
    }

    /// <summary>
    /// Accepts _Ptr only when _Pvector is non-null and start &lt;= _Ptr &lt;= last, so the
    /// one-past-the-end position is allowed. It then records the container's first word as owner
    /// and _Ptr as position. The owner word is zeroed before the check.
    /// </summary>
    internal static unsafe std.eo* CreateIntIteratorFromContainer(std.eo* a, int* _Ptr, std._Container_base_aux* _Pvector)
    {
        *(int*)(a) = 0;
        if (_Pvector == null || (uint)(*(int*)((byte*)_Pvector + 12)) > (uint)(_Ptr) || !((uint)(_Ptr) <= (uint)(*(int*)((byte*)_Pvector + 16))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)(a) = *(int*)(_Pvector);
        *(int*)((byte*)a + 4) = (int)(_Ptr);
        return a;
    }

    /// <summary>
    /// Iterator positioned at start (offset 12), after checking start &lt;= last.
    /// </summary>
    internal static unsafe std.ev* CreateGraphEdgeBeginIterator(std.dv* a, std.ev* b)
    {
        graphedge* src_23;
        src_23 = (graphedge*)*(int*)((byte*)a + 12);
        *(int*)(b) = 0;
        if(!((uint)(src_23) <= (uint)(*(int*)((byte*)a + 16))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)(b) = *(int*)(a);
        *(int*)((byte*)b + 4) = (int)(src_23);
        return b;
    }

    /// <summary>
    /// Iterator positioned at last (offset 16), after the same start &lt;= last check.
    /// </summary>
    internal static unsafe std.ev* CreateGraphEdgeEndIterator(std.dv* a, std.ev* b)
    {
        graphedge* src_24;
        src_24 = (graphedge*)*(int*)((byte*)a + 16);
        *(int*)(b) = 0;
        if(!((uint)(*(int*)((byte*)a + 12)) <= (uint)(src_24)))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)(b) = *(int*)(a);
        *(int*)((byte*)b + 4) = (int)(src_24);
        return b;
    }

    internal static unsafe uint GetGraphEdgeAllocatorMax(std.ee* a)
    {
        return 119304647;
    }

    /// <summary>
    /// Measures end (offset 20) minus start in 20-byte units, which is the reserved size rather
    /// than the filled size. It returns 0 when start is null; for example, 10 reserved and 3 filled
    /// gives 10.
    /// </summary>
    internal static unsafe uint GetGraphNodeCountChecked(std.dw* a)
    {
        uint first;
        int ab;
        first = (uint)*(int*)((byte*)a + 12);
        if(first == 0)
        {
            ab = 0;
        }
        else
        {
            ab = (*(int*)((byte*)a + 20) - (int)(first)) / 20;
        }
        return (uint)(ab);
    }

    internal static unsafe std.ew* CreateGraphNodeBeginIterator(std.dw* a, std.ew* b)
    {
        graphnode* src_25;
        src_25 = (graphnode*)*(int*)((byte*)a + 12);
        *(int*)(b) = 0;
        if(!((uint)(src_25) <= (uint)(*(int*)((byte*)a + 16))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)(b) = *(int*)(a);
        *(int*)((byte*)b + 4) = (int)(src_25);
        return b;
    }

    internal static unsafe std.ew* CreateGraphNodeEndIterator(std.dw* a, std.ew* b)
    {
        graphnode* src_26;
        src_26 = (graphnode*)*(int*)((byte*)a + 16);
        *(int*)(b) = 0;
        if(!((uint)(*(int*)((byte*)a + 12)) <= (uint)(src_26)))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)(b) = *(int*)(a);
        *(int*)((byte*)b + 4) = (int)(src_26);
        return b;
    }

    internal static unsafe uint GetGraphNodeAllocatorMax(std.ei* a)
    {
        return 214748364;
    }

    /// <summary>
    /// Same reserved-size measure in 4-byte units: (end - start) &gt;&gt; 2, or 0 with no storage.
    /// </summary>
    internal static unsafe uint GetIntVectorCount(std.dm* a)
    {
        uint first;
        int ab;
        first = (uint)*(int*)((byte*)a + 12);
        if(first == 0)
        {
            ab = 0;
        }
        else
        {
            ab = *(int*)((byte*)a + 20) - (int)(first) >> 2;
        }
        return (uint)(ab);
    }

    internal static unsafe uint GetIntVectorMaxSize(std.dm* a)
    {
        return 1073741823;
    }

    internal static unsafe void ClearIntRange(std.dm* a, int* _First, int* _Last)
    {
    }

    /// <summary>
    /// Writes *_Val into _Count consecutive ints starting at _Ptr and returns _Ptr + _Count. A
    /// _Count of 0 writes nothing and returns _Ptr.
    /// </summary>
    internal static unsafe int* FillIntRange(std.dm* a, int* _Ptr, uint _Count, int* _Val)
    {
        int* src_20;
        uint i;
        i = _Count;
        src_20 = _Ptr;
        if(0 < _Count)
        {
            do
            {
                *src_20 = *_Val;
                i = i - 1;
                src_20 = src_20 + 1;
            }
            while(0 < i);
        }
        return (int*)((byte*)_Ptr + (int)(_Count * 4));
    }

    internal static unsafe std.eu* CreateEuAuxContainer(std.eu* a, std.ep* _Al)
    {
        void* a_150;
        std._Aux_cont* src_29;
        bool done;
        done = false;
        a_150 = @new(4);
        try
        {
            if(a_150 != null)
            {
                *(int*)(a_150) = (int)(a);
                src_29 = (std._Aux_cont*)a_150;
                done = true;
            }
            else
            {
                src_29 = null;
                done = true;
            }
        }
        finally
        {
            if(!done)
            {
                delete(a_150, a_150);
            }
        }
        *(int*)(a) = (int)(src_29);
        return a;
    }

    internal static unsafe void FreeIntStorage(std.ep* a, int* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Same validation as CreateIntIteratorFromContainer, but filling a std.dn iterator.
    /// </summary>
    internal static unsafe std.dn* CreateIntIteratorAtPointer(std.dn* a, int* _Ptr, std._Container_base_aux* _Pvector)
    {
        *(int*)(a) = 0;
        if (_Pvector == null || (uint)(*(int*)((byte*)_Pvector + 12)) > (uint)(_Ptr) || !((uint)(_Ptr) <= (uint)(*(int*)((byte*)_Pvector + 16))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)(a) = *(int*)(_Pvector);
        *(int*)((byte*)a + 4) = (int)(_Ptr);
        return a;
    }

    /// <summary>
    /// Requires a's owner word to be non-null and equal to _Right's owner word, and calls
    /// _invalid_parameter_noinfo otherwise. The result compares only the position words at offset
    /// 4.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IntIteratorNotEquals(std.dn* a, std.dn* _Right)
    {
        uint a_34;
        int dd;
        a_34 = (uint)*(int*)(a);
        if(a_34 == 0)
        {
            dd = 0;
        }
        else
        {
            dd = 1;
        }
        if((byte)(dd) == 0 || (int)(a_34) != *(int*)(_Right))
        {
            _invalid_parameter_noinfo();
        }
        return (byte)((*(int*)((byte*)a + 4) == *(int*)((byte*)_Right + 4)) ? 0 : 1) != 0;
    }

    /// <summary>
    /// Dot count as (last - start) / 6, so each record takes 6 bytes; for example, 60 bytes is 10
    /// records.
    /// </summary>
    internal static unsafe uint GetDotCount(std.ex* a)
    {
        return (uint)((*(int*)((byte*)a + 16) - *(int*)((byte*)a + 12)) / 6);
    }

    /// <summary>
    /// Range-checked access as in GetGraphEdgeAt, with 6-byte records: _Pos 4 lies 24 bytes past
    /// start.
    /// </summary>
    internal static unsafe PointRecord* GetDotAt(std.ex* a, uint _Pos)
    {
        int src_39;
        if (_Pos >= (uint)((*(int*)((byte*)a + 16) - *(int*)((byte*)a + 12)) / 6))
        {
            _invalid_parameter_noinfo();
        }
        src_39 = (int)(_Pos * 6) + *(int*)((byte*)a + 12);
        return (PointRecord*)src_39;
    }

    internal static unsafe std.ey* ClearDotIteratorBase(std.ey* a)
    {
        *(int*)(a) = 0;
        return a;
    }

    internal static unsafe void ReleaseFcStorage(std.fc* a)
    {
        delete((void*)*(int*)(a));
    }

    internal static unsafe std.fd* ClearFdIterator(std.fd* a)
    {
        *(int*)(a) = 0;
        return a;
    }

    /// <summary>
    /// Reserved size in 36-byte units from end minus start, or 0 when start is null.
    /// </summary>
    internal static unsafe uint GetGraphEdgeCountChecked(std.dv* a)
    {
        uint first;
        int ab;
        first = (uint)*(int*)((byte*)a + 12);
        if(first == 0)
        {
            ab = 0;
        }
        else
        {
            ab = (*(int*)((byte*)a + 20) - (int)(first)) / 36;
        }
        return (uint)(ab);
    }

    internal static unsafe uint GetIntAllocatorMax(std.ep* a)
    {
        return 1073741823;
    }

    /// <summary>
    /// Same owner check as IntIteratorNotEquals, returning true when the positions match.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IntIteratorEquals(std.dn* a, std.dn* _Right)
    {
        uint a_35;
        int dd;
        a_35 = (uint)*(int*)(a);
        if(a_35 == 0)
        {
            dd = 0;
        }
        else
        {
            dd = 1;
        }
        if((byte)(dd) == 0 || (int)(a_35) != *(int*)(_Right))
        {
            _invalid_parameter_noinfo();
        }
        return (byte)((*(int*)((byte*)a + 4) == *(int*)((byte*)_Right + 4)) ? 1 : 0) != 0;
    }

    internal static unsafe std.ev* CreateGraphEdgeIterator(std.ev* a, graphedge* _Ptr, std._Container_base_aux* _Pvector)
    {
        *(int*)(a) = 0;
        if (_Pvector == null || (uint)(*(int*)((byte*)_Pvector + 12)) > (uint)(_Ptr) || !((uint)(_Ptr) <= (uint)(*(int*)((byte*)_Pvector + 16))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)(a) = *(int*)(_Pvector);
        *(int*)((byte*)a + 4) = (int)(_Ptr);
        return a;
    }

    /// <summary>
    /// Edge iterator inequality with the same owner validation as IntIteratorNotEquals.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GraphEdgeIteratorNotEquals(std.dp* a, std.dp* _Right)
    {
        uint a_36;
        int dd;
        a_36 = (uint)*(int*)(a);
        if(a_36 == 0)
        {
            dd = 0;
        }
        else
        {
            dd = 1;
        }
        if((byte)(dd) == 0 || (int)(a_36) != *(int*)(_Right))
        {
            _invalid_parameter_noinfo();
        }
        return (byte)((*(int*)((byte*)a + 4) == *(int*)((byte*)_Right + 4)) ? 0 : 1) != 0;
    }

    internal static unsafe std.ew* CreateGraphNodeIterator(std.ew* a, graphnode* _Ptr, std._Container_base_aux* _Pvector)
    {
        *(int*)(a) = 0;
        if (_Pvector == null || (uint)(*(int*)((byte*)_Pvector + 12)) > (uint)(_Ptr) || !((uint)(_Ptr) <= (uint)(*(int*)((byte*)_Pvector + 16))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)(a) = *(int*)(_Pvector);
        *(int*)((byte*)a + 4) = (int)(_Ptr);
        return a;
    }

    /// <summary>
    /// Checks that both iterators share a non-null owner, then returns the position difference in
    /// 20-byte nodes. Signed division keeps the sign, so a before _Right gives a negative count.
    /// </summary>
    internal static unsafe int GraphNodeIteratorDistance(std.dr* a, std.dr* _Right)
    {
        uint aa;
        int ab;
        aa = (uint)*(int*)(a);
        if(aa == 0)
        {
            ab = 0;
        }
        else
        {
            ab = 1;
        }
        if((byte)(ab) == 0 || (int)(aa) != *(int*)(_Right))
        {
            _invalid_parameter_noinfo();
        }
        // Valid positions lie on multiples of 20 from start, so this division is exact.
        return (*(int*)((byte*)a + 4) - *(int*)((byte*)_Right + 4)) / 20;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GraphNodeIteratorNotEquals(std.dr* a, std.dr* _Right)
    {
        uint aa;
        int ab;
        aa = (uint)*(int*)(a);
        if(aa == 0)
        {
            ab = 0;
        }
        else
        {
            ab = 1;
        }
        if((byte)(ab) == 0 || (int)(aa) != *(int*)(_Right))
        {
            _invalid_parameter_noinfo();
        }
        return (byte)((*(int*)((byte*)a + 4) == *(int*)((byte*)_Right + 4)) ? 0 : 1) != 0;
    }

    /// <summary>
    /// Reserved size in 6-byte records from end minus start, or 0 when start is null.
    /// </summary>
    internal static unsafe uint GetDotCountChecked(std.ex* a)
    {
        uint first;
        int ab;
        first = (uint)*(int*)((byte*)a + 12);
        if(first == 0)
        {
            ab = 0;
        }
        else
        {
            ab = (*(int*)((byte*)a + 20) - (int)(first)) / 6;
        }
        return (uint)(ab);
    }

    /// <summary>
    /// Iterator positioned at the dot start (offset 12), after checking start &lt;= last.
    /// </summary>
    internal static unsafe std.fe* CreateDotBeginIterator(std.ex* a, std.fe* b)
    {
        PointRecord* src_40;
        src_40 = (PointRecord*)*(int*)((byte*)a + 12);
        *(int*)(b) = 0;
        if(!((uint)(src_40) <= (uint)(*(int*)((byte*)a + 16))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)(b) = *(int*)(a);
        *(int*)((byte*)b + 4) = (int)(src_40);
        return b;
    }

    internal static unsafe std.fe* CreateDotEndIterator(std.ex* a, std.fe* b)
    {
        PointRecord* src_41;
        src_41 = (PointRecord*)*(int*)((byte*)a + 16);
        *(int*)(b) = 0;
        if(!((uint)(*(int*)((byte*)a + 12)) <= (uint)(src_41)))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)(b) = *(int*)(a);
        *(int*)((byte*)b + 4) = (int)(src_41);
        return b;
    }

    /// <summary>
    /// Dot version of ReserveGraphEdges with 6-byte records: zero capacity returns false, and on
    /// success end is start + capacity * 6.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReserveDots(std.ex* a, uint _Capacity)
    {
        PointRecord* src_01;
        *(int*)((byte*)a + 12) = 0;
        *(int*)((byte*)a + 16) = 0;
        *(int*)((byte*)a + 20) = 0;
        if(_Capacity == 0)
        {
            return false;
        }
        // 715827882 is the largest record count whose 6-byte size fits in 32 bits: 4294967295 / 6
        // = 715827882.5. Larger requests call vl first.
        if(715827882 < _Capacity)
        {
            vl();
        }
        src_01 = vo((std.ez*)((byte*)a + 8), _Capacity);
        *(int*)((byte*)a + 12) = (int)(src_01);
        *(int*)((byte*)a + 16) = (int)(src_01);
        *(int*)((byte*)a + 20) = (int)((byte*)src_01 + (int)_Capacity * 6);
        return true;
    }

    internal static unsafe void ReleaseDots(std.ex* a)
    {
        uint a_155;
        a_155 = (uint)*(int*)((byte*)a + 12);
        if(a_155 != 0)
        {
            delete((void*)a_155);
        }
        *(int*)((byte*)a + 12) = 0;
        *(int*)((byte*)a + 16) = 0;
        *(int*)((byte*)a + 20) = 0;
    }

    internal static unsafe std.fc* CreateFcAuxContainer(std.fc* a, std.ez* _Al)
    {
        void* a_156;
        std._Aux_cont* src_42;
        bool done;
        done = false;
        a_156 = @new(4);
        try
        {
            if(a_156 != null)
            {
                *(int*)(a_156) = (int)(a);
                src_42 = (std._Aux_cont*)a_156;
                done = true;
            }
            else
            {
                src_42 = null;
                done = true;
            }
        }
        finally
        {
            if(!done)
            {
                delete(a_156, a_156);
            }
        }
        *(int*)(a) = (int)(src_42);
        return a;
    }

    internal static unsafe void ReleaseFfStorage(std.ff* a)
    {
        delete((void*)*(int*)(a));
    }

    internal static unsafe std.ez* ReturnDotAllocatorRef(std.ez* a)
    {
        return a;
    }

    [SpecialName]
    internal static unsafe std.ez* ReturnDotAllocatorRef(std.ez* a, std.ez* b)
    {
        return a;
    }

    /// <summary>
    /// Position difference after the usual owner check, converted from bytes to ints.
    /// </summary>
    internal static unsafe int IntIteratorDistance(std.dn* a, std.dn* _Right)
    {
        uint aa;
        int ab;
        aa = (uint)*(int*)(a);
        if(aa == 0)
        {
            ab = 0;
        }
        else
        {
            ab = 1;
        }
        if((byte)(ab) == 0 || (int)(aa) != *(int*)(_Right))
        {
            _invalid_parameter_noinfo();
        }
        // The arithmetic shift keeps the sign, so a byte difference of -8 gives -2 ints.
        return *(int*)((byte*)a + 4) - *(int*)((byte*)_Right + 4) >> 2;
    }

    internal static unsafe std.dp* CreateGraphEdgeIteratorAt(std.dp* a, graphedge* _Ptr, std._Container_base_aux* _Pvector)
    {
        *(int*)(a) = 0;
        if (_Pvector == null || (uint)(*(int*)((byte*)_Pvector + 12)) > (uint)(_Ptr) || !((uint)(_Ptr) <= (uint)(*(int*)((byte*)_Pvector + 16))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)(a) = *(int*)(_Pvector);
        *(int*)((byte*)a + 4) = (int)(_Ptr);
        return a;
    }

    /// <summary>
    /// Edge iterator distance in 36-byte units after the owner check; valid positions make the
    /// division exact.
    /// </summary>
    internal static unsafe int GraphEdgeIteratorDistance(std.dp* a, std.dp* _Right)
    {
        uint aa;
        int ab;
        aa = (uint)*(int*)(a);
        if(aa == 0)
        {
            ab = 0;
        }
        else
        {
            ab = 1;
        }
        if((byte)(ab) == 0 || (int)(aa) != *(int*)(_Right))
        {
            _invalid_parameter_noinfo();
        }
        return (*(int*)((byte*)a + 4) - *(int*)((byte*)_Right + 4)) / 36;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GraphEdgeIteratorEquals(std.dp* a, std.dp* _Right)
    {
        uint aa;
        int ab;
        aa = (uint)*(int*)(a);
        if(aa == 0)
        {
            ab = 0;
        }
        else
        {
            ab = 1;
        }
        if((byte)(ab) == 0 || (int)(aa) != *(int*)(_Right))
        {
            _invalid_parameter_noinfo();
        }
        return (byte)((*(int*)((byte*)a + 4) == *(int*)((byte*)_Right + 4)) ? 1 : 0) != 0;
    }

    /// <summary>
    /// Reinterprets the iterator as std.dr, moves it by _Off through vz and returns the same
    /// object.
    /// </summary>
    internal static unsafe std.ew* AdvanceGraphNodeIterator(std.ew* a, int _Off)
    {
        vz((std.dr*)a, _Off);
        return a;
    }

    internal static unsafe std.dr* CreateGraphNodeIteratorAt(std.dr* a, graphnode* _Ptr, std._Container_base_aux* _Pvector)
    {
        *(int*)(a) = 0;
        if (_Pvector == null || (uint)(*(int*)((byte*)_Pvector + 12)) > (uint)(_Ptr) || !((uint)(_Ptr) <= (uint)(*(int*)((byte*)_Pvector + 16))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)(a) = *(int*)(_Pvector);
        *(int*)((byte*)a + 4) = (int)(_Ptr);
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GraphNodeIteratorEquals(std.dr* a, std.dr* _Right)
    {
        uint aa;
        int ab;
        aa = (uint)*(int*)(a);
        if(aa == 0)
        {
            ab = 0;
        }
        else
        {
            ab = 1;
        }
        if((byte)(ab) == 0 || (int)(aa) != *(int*)(_Right))
        {
            _invalid_parameter_noinfo();
        }
        return (byte)((*(int*)((byte*)a + 4) == *(int*)((byte*)_Right + 4)) ? 1 : 0) != 0;
    }

    /// <summary>
    /// Same 715827882 limit that ReserveDots checks.
    /// </summary>
    internal static unsafe uint GetDotAllocatorMax(std.ex* a)
    {
        return 715827882;
    }

    internal static unsafe void ClearDotRange(std.ex* a, PointRecord* _First, PointRecord* _Last)
    {
    }

    internal static unsafe std.ff* CreateFfAuxContainer(std.ff* a, std.ez* _Al)
    {
        void* a_157;
        std._Aux_cont* src_43;
        bool done;
        done = false;
        a_157 = @new(4);
        try
        {
            if(a_157 != null)
            {
                *(int*)(a_157) = (int)(a);
                src_43 = (std._Aux_cont*)a_157;
                done = true;
            }
            else
            {
                src_43 = null;
                done = true;
            }
        }
        finally
        {
            if(!done)
            {
                delete(a_157, a_157);
            }
        }
        *(int*)(a) = (int)(src_43);
        return a;
    }

    internal static unsafe void FreeDotBlock(std.ez* a, PointRecord* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe std.fe* CreateDotIteratorAt(std.fe* a, PointRecord* _Ptr, std._Container_base_aux* _Pvector)
    {
        *(int*)(a) = 0;
        if (_Pvector == null || (uint)(*(int*)((byte*)_Pvector + 12)) > (uint)(_Ptr) || !((uint)(_Ptr) <= (uint)(*(int*)((byte*)_Pvector + 16))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)(a) = *(int*)(_Pvector);
        *(int*)((byte*)a + 4) = (int)(_Ptr);
        return a;
    }

    /// <summary>
    /// Dot iterator distance in 6-byte records after the owner check.
    /// </summary>
    internal static unsafe int DotIteratorDistance(std.ds* a, std.ds* _Right)
    {
        uint aa;
        int ab;
        aa = (uint)*(int*)(a);
        if(aa == 0)
        {
            ab = 0;
        }
        else
        {
            ab = 1;
        }
        if((byte)(ab) == 0 || (int)(aa) != *(int*)(_Right))
        {
            _invalid_parameter_noinfo();
        }
        return (*(int*)((byte*)a + 4) - *(int*)((byte*)_Right + 4)) / 6;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DotIteratorNotEquals(std.ds* a, std.ds* _Right)
    {
        uint aa;
        int ab;
        aa = (uint)*(int*)(a);
        if(aa == 0)
        {
            ab = 0;
        }
        else
        {
            ab = 1;
        }
        if((byte)(ab) == 0 || (int)(aa) != *(int*)(_Right))
        {
            _invalid_parameter_noinfo();
        }
        return (byte)((*(int*)((byte*)a + 4) == *(int*)((byte*)_Right + 4)) ? 0 : 1) != 0;
    }

    internal static unsafe std.fg* ClearFgIterator(std.fg* a)
    {
        *(int*)(a) = 0;
        return a;
    }

    internal static unsafe std.fh* ClearFhIterator(std.fh* a)
    {
        *(int*)(a) = 0;
        return a;
    }

    internal static unsafe std.fi* ClearFiIterator(std.fi* a)
    {
        *(int*)(a) = 0;
        return a;
    }

    internal static unsafe std.fj* ClearFjIterator(std.fj* a)
    {
        *(int*)(a) = 0;
        return a;
    }

    /// <summary>
    /// The AdvanceXxxIterator helpers reinterpret their iterator and forward to wg, wh and wi in
    /// the same way as AdvanceGraphNodeIterator.
    /// </summary>
    internal static unsafe std.eo* AdvanceIntIterator(std.eo* a, int _Off)
    {
        wg((std.dn*)a, _Off);
        return a;
    }

    internal static unsafe std.ev* AdvanceGraphEdgeIterator(std.ev* a, int _Off)
    {
        wh((std.dp*)a, _Off);
        return a;
    }

    internal static unsafe uint GetDotAllocatorMaxCount(std.ez* a)
    {
        return 715827882;
    }

    internal static unsafe std.fe* AdvanceDotIterator(std.fe* a, int _Off)
    {
        wi((std.ds*)a, _Off);
        return a;
    }

    internal static unsafe std.ds* CreateDotIteratorPtr(std.ds* a, PointRecord* _Ptr, std._Container_base_aux* _Pvector)
    {
        *(int*)(a) = 0;
        if (_Pvector == null || (uint)(*(int*)((byte*)_Pvector + 12)) > (uint)(_Ptr) || !((uint)(_Ptr) <= (uint)(*(int*)((byte*)_Pvector + 16))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)(a) = *(int*)(_Pvector);
        *(int*)((byte*)a + 4) = (int)(_Ptr);
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DotIteratorEquals(std.ds* a, std.ds* _Right)
    {
        uint aa;
        int ab;
        aa = (uint)*(int*)(a);
        if(aa == 0)
        {
            ab = 0;
        }
        else
        {
            ab = 1;
        }
        if((byte)(ab) == 0 || (int)(aa) != *(int*)(_Right))
        {
            _invalid_parameter_noinfo();
        }
        return (byte)((*(int*)((byte*)a + 4) == *(int*)((byte*)_Right + 4)) ? 1 : 0) != 0;
    }

    internal static unsafe std.fk* ClearFkIterator(std.fk* a)
    {
        *(int*)(a) = 0;
        return a;
    }

    internal static unsafe std.fl* ClearFlIterator(std.fl* a)
    {
        *(int*)(a) = 0;
        return a;
    }

    /// <summary>
    /// The destroy and deallocate helpers from here on have empty bodies, so they neither run
    /// per-element code nor release memory.
    /// </summary>
    internal static unsafe void DestroyGraphEdgeRange(graphedge* _First, graphedge* _Last, std.ee* _Al)
    {
    }

    internal static unsafe std.et* ReturnEtAllocatorRef(std.et* a, std.ee* b)
    {
        return a;
    }

    internal static unsafe void DestroyGraphNodeRange(graphnode* _First, graphnode* _Last, std.ei* _Al)
    {
    }

    internal static unsafe std.et* ReturnEtNodeAllocatorRef(std.et* a, std.ei* b)
    {
        return a;
    }

    /// <summary>
    /// Copies _Last - _First ints to _Dest with memmove_s, which allows overlap, and returns _Dest
    /// plus that count. Example: 3 ints copy 12 bytes and return _Dest + 3; an empty range copies
    /// nothing and returns _Dest.
    /// </summary>
    internal static unsafe int* CopyIntRange(int* _First, int* _Last, int* _Dest)
    {
        int a;
        int b;
        int* c;
        b = (int)(_Last - _First);
        a = b * 4;
        c = (int*)((byte*)_Dest + a);
        if(0 < b)
        {
            memmove_s(_Dest, (uint)(a), _First, (uint)(a));
        }
        return c;
    }

    /// <summary>
    /// Same forward copy as CopyIntRange. The container argument is not read.
    /// </summary>
    internal static unsafe int* CopyIntRangeWithAllocator(std.dm* a, int* _First, int* _Last, int* _Ptr)
    {
        int aa;
        int* an;
        uint ad;
        ad = (uint)(int)(_Last - _First);
        aa = (int)(ad * 4);
        an = (int*)((byte*)_Ptr + aa);
        if(0 < ad)
        {
            memmove_s(_Ptr, (uint)aa, _First, (uint)aa);
        }
        return an;
    }

    /// <summary>
    /// Stops when the cursor equals _Last, so _Last must be reachable from _First in whole int
    /// steps. Equal pointers write nothing.
    /// </summary>
    internal static unsafe void FillIntRangeValue(int* _First, int* _Last, int* _Val)
    {
        int* src_46;
        src_46 = _First;
        if(_First != _Last)
        {
            do
            {
                *src_46 = *_Val;
                src_46 = src_46 + 1;
            }
            while(src_46 != _Last);
        }
    }

    /// <summary>
    /// _Dest marks the end of the target, so the ints land in [_Dest - n, _Dest) and that start
    /// address is returned. Example: 4 ints with _Dest at index 10 of an array fill indices 6 to 9
    /// and return index 6.
    /// </summary>
    internal static unsafe int* CopyIntRangeBackward(int* _First, int* _Last, int* _Dest)
    {
        int a;
        int b;
        int* e;
        b = (int)(_Last - _First);
        a = b * 4;
        e = (int*)((byte*)_Dest - a);
        if(0 < b)
        {
            memmove_s(e, (uint)(a), _First, (uint)(a));
        }
        return e;
    }

    internal static unsafe void DestroyIntRange(int* _First, int* _Last, std.ep* _Al)
    {
    }

    /// <summary>
    /// Same counted fill as FillIntRange, without a return value; the allocator argument is not
    /// read.
    /// </summary>
    internal static unsafe void FillIntRangeCount(int* _First, uint _Count, int* _Val, std.ep* _Al)
    {
        int* k;
        uint i;
        i = _Count;
        k = _First;
        if(0 < _Count)
        {
            do
            {
                *k = *_Val;
                i = i - 1;
                k = k + 1;
            }
            while(0 < i);
        }
    }

    internal static unsafe std.et* ReturnEtIntAllocatorRef(std.et* a, std.ep* b)
    {
        return a;
    }

    internal static unsafe void DestroyDotRange(PointRecord* _First, PointRecord* _Last, std.ez* _Al)
    {
    }

    internal static unsafe std.et* ReturnEtDotAllocatorRef(std.et* a, std.ez* b)
    {
        return a;
    }

    /// <summary>
    /// Tag helpers like this one return a default-initialised tag struct and read neither argument.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag GetGraphEdgeIteratorTag(graphedge** a, graphedge** b)
    {
        std._Nonscalar_ptr_iterator_tag c = default(std._Nonscalar_ptr_iterator_tag);
        return c;
    }

    internal static unsafe void DestroyGraphEdgeRange(graphedge* _First, graphedge* _Last, std.ee* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag GetGraphNodeIteratorTag(graphnode** a, graphnode** b)
    {
        std._Nonscalar_ptr_iterator_tag c = default(std._Nonscalar_ptr_iterator_tag);
        return c;
    }

    internal static unsafe void DestroyGraphNodeRange(graphnode* _First, graphnode* _Last, std.ei* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
    }

    /// <summary>
    /// Returns the pointer held in *_It without checking it.
    /// </summary>
    internal static unsafe int* DereferenceIntIterator(int** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Returns the tag pointer it was given and ignores the iterator arguments.
    /// </summary>
    internal static unsafe std.random_access_iterator_tag* GetIteratorCategory(std.random_access_iterator_tag* a, int** b, int** c)
    {
        return a;
    }

    internal static unsafe std._Scalar_ptr_iterator_tag GetScalarIteratorTag(int** a, int** b)
    {
        std._Scalar_ptr_iterator_tag c = default(std._Scalar_ptr_iterator_tag);
        return c;
    }

    /// <summary>
    /// Same memmove_s forward copy as CopyIntRange; the tag parameters only select this overload.
    /// </summary>
    internal static unsafe int* CopyIntRangeScalar(int* _First, int* _Last, int* _Dest, std.random_access_iterator_tag __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        int a;
        int b;
        int* c;
        b = (int)(_Last - _First);
        a = b * 4;
        c = (int*)((byte*)_Dest + a);
        if(0 < b)
        {
            memmove_s(_Dest, (uint)(a), _First, (uint)(a));
        }
        return c;
    }

    internal static unsafe int* CopyIntRangeAllocated(int* _First, int* _Last, int* _Dest, std.ep* _Al)
    {
        int a;
        uint b;
        int* c;
        b = (uint)(int)(_Last - _First);
        a = (int)b * 4;
        c = (int*)((byte*)_Dest + a);
        if(0 < b)
        {
            memmove_s(_Dest, (uint)(a), _First, (uint)(a));
        }
        return c;
    }

    /// <summary>
    /// Same sentinel-terminated fill as FillIntRangeValue, advancing _First itself instead of a
    /// copy.
    /// </summary>
    internal static unsafe void FillIntRangeIterator(int* _First, int* _Last, int* _Val)
    {
        if(_First != _Last)
        {
            do
            {
                *_First = *_Val;
                _First = _First + 1;
            }
            while(_First != _Last);
        }
    }

    internal static unsafe std._Undefined_move_tag GetUndefinedMoveTag(int** a)
    {
        std._Undefined_move_tag b = default(std._Undefined_move_tag);
        return b;
    }

    /// <summary>
    /// Same backward placement as CopyIntRangeBackward: the target ends at _Dest, and the returned
    /// start is _Dest minus the count.
    /// </summary>
    internal static unsafe int* CopyIntRangeBackwardChecked(int* _First, int* _Last, int* _Dest, std.random_access_iterator_tag _First_dest_cat, std._Undefined_move_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        int a;
        int b;
        int* e;
        b = (int)(_Last - _First);
        a = b * 4;
        e = (int*)((byte*)_Dest - a);
        if(0 < b)
        {
            memmove_s(e, (uint)(a), _First, (uint)(a));
        }
        return e;
    }

    internal static unsafe graphedge* DereferenceGraphEdgeIterator(graphedge** _It)
    {
        return *_It;
    }

    internal static unsafe std.random_access_iterator_tag* GetGraphEdgeIteratorCategory(std.random_access_iterator_tag* a, graphedge** b, graphedge** c)
    {
        return a;
    }

    internal static unsafe graphnode* DereferenceGraphNodeIterator(graphnode** _It)
    {
        return *_It;
    }

    internal static unsafe std.random_access_iterator_tag* GetGraphNodeIteratorCategory(std.random_access_iterator_tag* a, graphnode** b, graphnode** c)
    {
        return a;
    }

    internal static unsafe void DestroyIntRange(int* _First, int* _Last, std.ep* _Al, std._Scalar_ptr_iterator_tag __unnamed003)
    {
    }

    /// <summary>
    /// Counted fill as in FillIntRangeCount; the count is tested before the first store, so 0
    /// writes nothing.
    /// </summary>
    internal static unsafe void FillIntRangeScalarCount(int* _First, uint _Count, int* _Val, std.ep* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        int* k;
        uint i;
        i = _Count;
        k = _First;
        if(0 < _Count)
        {
            do
            {
                *k = *_Val;
                i = i - 1;
                k = k + 1;
            }
            while(0 < i);
        }
    }

    internal static unsafe std._Undefined_move_tag GetGraphNodeMoveTag(graphnode** a)
    {
        std._Undefined_move_tag b = default(std._Undefined_move_tag);
        return b;
    }

    internal static unsafe PointRecord* DereferenceDotIterator(PointRecord** _It)
    {
        return *_It;
    }

    internal static unsafe std.random_access_iterator_tag* GetDotIteratorCategory(std.random_access_iterator_tag* a, PointRecord** b, PointRecord** c)
    {
        return a;
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag GetDotIteratorTag(PointRecord** a, PointRecord** b)
    {
        std._Nonscalar_ptr_iterator_tag c = default(std._Nonscalar_ptr_iterator_tag);
        return c;
    }

    internal static unsafe std._Undefined_move_tag GetGraphEdgeMoveTag(graphedge** a)
    {
        std._Undefined_move_tag b = default(std._Undefined_move_tag);
        return b;
    }

    internal static unsafe void DestroyDotRange(PointRecord* _First, PointRecord* _Last, std.ez* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
    }

    internal static unsafe std._Undefined_move_tag GetDotMoveTag(PointRecord** a)
    {
        std._Undefined_move_tag b = default(std._Undefined_move_tag);
        return b;
    }

    /// <summary>
    /// Deallocation helpers with empty bodies: the pointer is not freed here.
    /// </summary>
    internal static unsafe void DeallocateGraphEdge(std.ee* a, graphedge* _Ptr)
    {
    }

    internal static unsafe void DeallocateGraphNode(std.ei* a, graphnode* _Ptr)
    {
    }

    internal static unsafe void DeallocateDot(std.ez* a, PointRecord* _Ptr)
    {
    }

    internal static unsafe int* DereferenceIntIterator(int** _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001)
    {
        return *_It;
    }

    /// <summary>
    /// Forward memmove_s copy returning _Dest + count, like CopyIntRange. The count is computed as
    /// uint, so the 0 &lt; b test is an unsigned comparison.
    /// </summary>
    internal static unsafe int* CopyIntRangeMoveChecked(int* _First, int* _Last, int* _Dest, std.ep* _Al, std._Undefined_move_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        int a;
        uint b;
        int* c;
        b = (uint)(int)(_Last - _First);
        a = (int)b * 4;
        c = (int*)((byte*)_Dest + a);
        if(0 < b)
        {
            memmove_s(_Dest, (uint)(a), _First, (uint)(a));
        }
        return c;
    }

    internal static unsafe int* CopyIntRangeMoveBackward(int* _First, int* _Last, int* _Dest, std.random_access_iterator_tag __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        int a;
        int b;
        int* e;
        b = (int)(_Last - _First);
        a = b * 4;
        e = (int*)((byte*)_Dest - a);
        if(0 < b)
        {
            memmove_s(e, (uint)(a), _First, (uint)(a));
        }
        return e;
    }

    internal static unsafe graphedge* DereferenceGraphEdgeIterator(graphedge** _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001)
    {
        return *_It;
    }

    internal static unsafe graphnode* DereferenceGraphNodeIterator(graphnode** _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001)
    {
        return *_It;
    }

    internal static unsafe void FillIntRangeUnchecked(int* _First, uint _Count, int* _Val)
    {
        int* k;
        uint i;
        i = _Count;
        k = _First;
        if(0 < _Count)
        {
            do
            {
                *k = *_Val;
                i = i - 1;
                k = k + 1;
            }
            while(0 < i);
        }
    }

    internal static unsafe PointRecord* DereferenceDotIterator(PointRecord** _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001)
    {
        return *_It;
    }

    /// <summary>
    /// Single-element destroy helpers with empty bodies.
    /// </summary>
    internal static unsafe void DestroyGraphEdge(graphedge* _Ptr)
    {
    }

    internal static unsafe void DestroyGraphNode(graphnode* _Ptr)
    {
    }

    internal static unsafe void DestroyDot(PointRecord* _Ptr)
    {
    }

    internal static unsafe int* CopyIntRangeAllocatorChecked(int* _First, int* _Last, int* _Dest, std.ep* _Al)
    {
        int a;
        uint b;
        int* c;
        b = (uint)(int)(_Last - _First);
        a = (int)b * 4;
        c = (int*)((byte*)_Dest + a);
        if(0 < b)
        {
            memmove_s(_Dest, (uint)(a), _First, (uint)(a));
        }
        return c;
    }

    internal static unsafe std.random_access_iterator_tag* GetIntIteratorCategory(std.random_access_iterator_tag* a, int** b)
    {
        return a;
    }

    internal static unsafe void FillIntRangeTag(int* _First, uint _Count, int* _Val, std.random_access_iterator_tag __unnamed003, std._Range_checked_iterator_tag __unnamed004)
    {
        int* k;
        uint i;
        i = _Count;
        k = _First;
        if(0 < _Count)
        {
            do
            {
                *k = *_Val;
                i = i - 1;
                k = k + 1;
            }
            while(0 < i);
        }
    }

    internal static unsafe int* CopyIntRangeScalarAllocated(int* _First, int* _Last, int* _Dest, std.ep* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        int a;
        uint b;
        int* c;
        b = (uint)(int)(_Last - _First);
        a = (int)b * 4;
        c = (int*)((byte*)_Dest + a);
        if(0 < b)
        {
            memmove_s(_Dest, (uint)(a), _First, (uint)(a));
        }
        return c;
    }

    /// <summary>
    /// Counted fill that advances the parameters themselves; stops after _Count stores.
    /// </summary>
    internal static unsafe void FillIntRangeRangeTag(int* _First, uint _Count, int* _Val, std._Range_checked_iterator_tag __unnamed003)
    {
        if(0 < _Count)
        {
            do
            {
                *_First = *_Val;
                _Count = _Count - 1;
                _First = _First + 1;
            }
            while(0 < _Count);
        }
    }

    /// <summary>
    /// Computed in double with Math.Log10 and narrowed to float. An input of 0 gives negative
    /// infinity and a negative input gives NaN.
    /// </summary>
    internal static float log10f(float _X)
    {
        float realResult;
        realResult = (float)(Math.Log10(_X));
    return realResult;}

    /// <summary>
    /// Same float-to-float computation as log10f.
    /// </summary>
    internal static float log10(float _X)
    {
        float realResult;
        realResult = (float)(Math.Log10(_X));
    return realResult;}

    /// <summary>
    /// Returns true for any __native_dllmain_reason other than 4294967295 (uint.MaxValue), and
    /// false only when it equals that value.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNativeDllMainUnset()
    {
        return (byte)((__native_dllmain_reason == 4294967295u) ? 0 : 1) != 0;
    }

    /// <summary>
    /// True only when __native_dllmain_reason is exactly 1.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNativeDllMainAttach()
    {
        return (byte)((__native_dllmain_reason == 1u) ? 1 : 0) != 0;
    }

    /// <summary>
    /// True only when __native_dllmain_reason is exactly 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNativeDllMainDetach()
    {
        return (byte)((__native_dllmain_reason == 0) ? 1 : 0) != 0;
    }

    /// <summary>
    /// Returns true for any __native_vcclrit_reason other than 4294967295, and false only when it
    /// equals that value.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNativeVcclritUnset()
    {
        return (byte)((__native_vcclrit_reason == 4294967295u) ? 0 : 1) != 0;
    }

    /// <summary>
    /// True if the dllmain reason is still 4294967295, or the vcclrit reason is anything but
    /// 4294967295, or the dllmain reason is neither 1 nor 0. Example: dllmain 1 with vcclrit
    /// 4294967295 gives false, and dllmain 2 with the same vcclrit gives true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNativeStartupPending()
    {
        if(__native_dllmain_reason == 4294967295u)
        {
            return true;
        }
        if(__native_vcclrit_reason != 4294967295u)
        {
            return true;
        }
        return (byte)((((__native_dllmain_reason != 1u) && (__native_dllmain_reason != 0))) ? 1 : 0) != 0;
    }

    /// <summary>
    /// Ignores cookie and returns 0.
    /// </summary>
    internal static unsafe int KeepManagedCookieAlive(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// True when aax() holds and mi is false, or when aay() holds, mk is false and
    /// __native_startup_state is 0. ExitNativeModule clears both mi and mk.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNativeShutdownPending()
    {
        return (byte)((((((aax()) && !mi) || ((((aay()) && !(mk)) && ((int)(__native_startup_state) == 0)))))) ? 1 : 0) != 0;
    }

    /// <summary>
    /// Returns the mj field as is.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetNativeInitializedFlag()
    {
        return mj;
    }

    /// <summary>
    /// ClearExitEventRegistered, ClearExitGuard and ClearExitRequested each put a single exit flag
    /// back to its zero value. After ClearExitEventRegistered, OnAppExit does nothing.
    /// </summary>
    internal static void ClearExitEventRegistered()
    {
        ExitEventRegistered=0;
    }

    internal static void ClearExitGuard()
    {
        ExitGuard=0;
    }

    internal static void ClearExitRequested()
    {
        ExitRequested=false;
    }

    /// <summary>
    /// Each Reset*Progress method replaces its slot with default(State), whose fields are all zero
    /// or null.
    /// </summary>
    internal static void ResetSavedProgress()
    {
        SavedProgress=default(g.Progress.State);
    }

    internal static void ResetPendingProgress()
    {
        PendingProgress=default(g.Progress.State);
    }

    internal static void ResetFinalProgress()
    {
        FinalProgress=default(g.Progress.State);
    }

    internal static void ResetActiveProgress()
    {
        ActiveProgress=default(g.Progress.State);
    }

    /// <summary>
    /// Stores a message naming the default-appdomain stage in the slot's GCHandle, then calls abb.
    /// GetHandleTarget on the slot returns this message until something replaces it.
    /// </summary>
    internal static unsafe void ReportDefaultAppDomainLoadFailure(g.LanguageSupport* a)
    {
        SetHandleTarget((ManagedHandleSlot*)a, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        abb();
    }

    /// <summary>
    /// The stage message is written before the registration, so if RegisterModuleUninitializer
    /// fails, a GetHandleTarget on the same slot names the unload-event stage.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void RegisterUnloadEventsOrReport(g.LanguageSupport* a)
    {
        SetHandleTarget((ManagedHandleSlot*)a, "The C++ module failed to load during registration for the unload events.\n");
        RegisterModuleUninitializer(new EventHandler(OnAppExit));
    }

    /// <summary>
    /// Runs _app_exit_callback without touching the ml field or ExitGuard. ReleaseAfterFailedLoad
    /// pairs it with its own decrement.
    /// </summary>
    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs _exit_callback and clears mi. Only when mt is set does it call _cexit, reset
    /// __native_startup_state to its default and clear mt. It then clears mk and returns 0,
    /// ignoring cookie.
    /// </summary>
    internal static unsafe int ExitNativeModule(void* cookie)
    {
        _exit_callback();
        mi = false;
        // Guarding _cexit with mt means a second call after mt is cleared skips the runtime exit.
        if (mt)
        {
            _cexit();
            __native_startup_state = default(__enative_startup_state);
            mt = false;
        }
        mk = false;
        return 0;
    }

    /// <summary>
    /// Exit handler registered by RegisterUnloadEventsOrReport. It does anything only when
    /// ExitEventRegistered is non-zero and this call is the first to swap ExitGuard from 0 to 1. It
    /// then decrements the ml field, runs the app exit callback, and calls abs only if the
    /// decrement reached 0.
    /// </summary>
    [global::System.Runtime.ConstrainedExecution.PrePrepareMethod]
    [global::System.Runtime.ConstrainedExecution.ReliabilityContract(global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static void OnAppExit(object source, System.EventArgs arguments)
    {
        // The order matters: the registration check comes first, so Interlocked.Exchange does not
        // set ExitGuard while the handler is still disabled.
        if (ExitEventRegistered!=0&&Interlocked.Exchange(ref ExitGuard,1)==0)
        {
            bool a_239;
            // The decrement result is captured before the callback runs, so the zero test reflects
            // this decrement, not later changes.
            a_239=(Interlocked.Decrement(ref ml)==0);
            _app_exit_callback();
            if((byte)((a_239)? 1:0)!=0)
            {
                abs();
            }
        }
    }

    /// <summary>
    /// Undoes the increment InitializeNativeModule made before it failed: decrements the ml field,
    /// runs the exit callback, and calls abs when the count reaches 0. Any exception during this
    /// cleanup is rethrown as a nested load exception that carries both the original failure and
    /// the cleanup failure.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [global::System.Runtime.ConstrainedExecution.ReliabilityContract(global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static unsafe void ReleaseAfterFailedLoad(g.LanguageSupport* a, System.Exception innerException)
    {
        try
        {
            bool a_243;
            // Interlocked.Decrement keeps this decrement atomic with respect to OnAppExit running
            // on another thread.
            a_243 = (Interlocked.Decrement(ref ml)==0);
            RunAppExitCallback();
            if (a_243)
            {
                abs();
            }
        }
        catch (System.Exception ex)
        {
            // innerException is the original load failure and ex is the cleanup failure; both are
            // passed on.
            ThrowNestedModuleLoadException(innerException, ex);
        }
        catch
        {
            // The catch-all covers thrown objects that are not System.Exception, which C# exposes
            // with no exception object, so null goes in its place.
            ThrowNestedModuleLoadException(innerException, null);
        }
    }

    /// <summary>
    /// Loads the native side for the slot a. It records the generic load message, increments the ml
    /// field, then calls abp. On any failure it rolls back the increment when it happened and
    /// throws a module load exception carrying the message currently stored in the slot. Later
    /// stages may replace that message, so the report names the last stage reached.
    /// </summary>
    [global::System.Runtime.ConstrainedExecution.ReliabilityContract(global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void InitializeNativeModule(g.LanguageSupport* a)
    {
        bool b;

        b = false;
        // PrepareConstrainedRegions marks the following try so that its finally block runs as a
        // constrained execution region.
        global::System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetHandleTarget((ManagedHandleSlot*)a, "The C++ module failed to load.\n");
            global::System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                // The increment and b = true sit together in a finally under a constrained region,
                // so they either both happen or neither does, and the catch blocks can trust b.
                Interlocked.Increment(ref ml);
                b = true;
            }
            // abp runs after the increment, so any failure inside it takes the rollback path
            // below.
            abp(a);
        }
        catch (System.Exception ex)
        {
            // Rollback happens only if the increment happened, keeping the ml field balanced.
            if (b)
            {
                ReleaseAfterFailedLoad(a, ex);
            }
            // GetHandleTarget returns whatever stage message the slot last held, set here or by a
            // stage inside abp.
            ThrowModuleLoadException(GetHandleTarget((ManagedHandleSlot*)a), ex);
        }
        catch
        {
            if (b)
            {
                ReleaseAfterFailedLoad(a, null);
            }
            ThrowModuleLoadException(GetHandleTarget((ManagedHandleSlot*)a), (System.Exception)null);
        }
    }

    /// <summary>
    /// Gives the slot a fresh GCHandle through AllocateGcHandle and returns the same pointer.
    /// </summary>
    internal static unsafe g.LanguageSupport* AllocateHandleSlot(g.LanguageSupport* a)
    {
        AllocateGcHandle((ManagedHandleSlot*)a);
        return (a);
    }

    /// <summary>
    /// Frees the slot's GCHandle and zeroes its stored value.
    /// </summary>
    internal static unsafe void FreeHandleSlot(g.LanguageSupport* a)
    {
        FreeGcHandle((ManagedHandleSlot*)a);
    }

    /// <summary>
    /// Allocates a normal GCHandle with no target and stores its IntPtr in the slot's first 4
    /// bytes, so the slot exists before any message is set.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe ManagedHandleSlot* AllocateGcHandle(ManagedHandleSlot* a)
    {
        // GCHandle.Alloc(null) is valid and creates an empty handle whose Target can be assigned
        // later.
        global::System.IntPtr b = (global::System.IntPtr)GCHandle.Alloc((object)null);
        *(int*)a = (int)b.ToPointer();
        return (a);
    }

    /// <summary>
    /// Rebuilds the GCHandle from the stored int, frees it and zeroes the slot. Calling it on a
    /// zeroed slot would try to convert a zero IntPtr into a handle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeGcHandle(ManagedHandleSlot* a)
    {
        // The explicit IntPtr-to-GCHandle conversion throws InvalidOperationException when the
        // value is zero.
        global::System.Runtime.InteropServices.GCHandle h =(System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)a);
        global::System.Runtime.InteropServices.GCHandle a_253 =h;
        a_253.Free();
        *(int*)a = 0;
    }

    /// <summary>
    /// Points the slot's handle at the string t and returns the slot. The string then stays
    /// reachable through the handle until it is replaced or the handle is freed.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe ManagedHandleSlot* SetHandleTarget(ManagedHandleSlot* a, string t)
    {
        global::System.Runtime.InteropServices.GCHandle h =(System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)a);
        global::System.Runtime.InteropServices.GCHandle a_255 =h;
        a_255.Target = t;
        return (a);
    }

    /// <summary>
    /// Reads the handle target and casts it to string; a null target gives null.
    /// </summary>
    internal static unsafe string GetHandleTarget(ManagedHandleSlot* a)
    {
        global::System.Runtime.InteropServices.GCHandle h =(System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)a);
        global::System.Runtime.InteropServices.GCHandle a_257 =h;
        return (string)(a_257.Target);
    }

    /// <summary>
    /// Registers pf in the app-domain exit list; any non-zero result from _atexit_m_appdomain
    /// aborts the process.
    /// </summary>
    internal static unsafe void _AtModuleExit_m(delegate*<void> pf)
    {
        if (_atexit_m_appdomain(pf) != 0)
        {
            abort();
        }
    }

    /// <summary>
    /// Fills a list node: the next pointer goes at offset 0 and the facet pointer at offset 4, both
    /// as 4-byte ints, and the node is returned.
    /// </summary>
    internal static unsafe std._Fac_node* InitFacNode(std._Fac_node* a, std._Fac_node* _Nextarg, std.locale.facet* _Facptrarg)
    {
        *(int*)a = (int)_Nextarg;
        *(int*)((byte*)a + 4) = (int)_Facptrarg;
        return (a);
    }

    /// <summary>
    /// Drains the facet list rooted at my while holding native lock 0, popping each node and
    /// destroying it with flag 1u so that it is also deleted. RegisterFacet schedules this method
    /// at module exit on first use.
    /// </summary>
    internal static unsafe void _Fac_tidy_m()
    {
        std._Fac_node* a;

        int b;

        bool c;

        c = false;
        b = 0;
        // Lock 0 is entered inside the finally of an empty try, so a thread abort cannot fall
        // between taking the lock and setting c. The outer finally then leaves the lock exactly
        // when it was entered.
        global::System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                EnterNativeLock(b);
                c = true;
            }
            // The head is read, then replaced by its next pointer before the node is destroyed, so
            // the list stays consistent if destruction throws.
            while (my != null)
            {
                a=my;
                // The next pointer lives in the node's first 4 bytes, as InitFacNode and
                // RegisterFacet lay it out.
                my=(std._Fac_node*)*(int*)my;
                DestroyFacNode(a, 1u);
            }
        }
        finally
        {
            // LeaveNativeLock runs only when c confirms that EnterNativeLock finished.
            if (c)
            {
                LeaveNativeLock(b);
            }
        }
    }

    /// <summary>
    /// Calls ace on the node, then frees it with delete when bit 0 of b is set; _Fac_tidy_m passes
    /// 1u, so its nodes are freed. The returned pointer is a, even after it has been freed.
    /// </summary>
    internal static unsafe void* DestroyFacNode(std._Fac_node* a, uint b)
    {
        ace(a);
        if ((b & 1u)!=0u)
        {
            delete(a);
        }
        return(a);
    }

    /// <summary>
    /// Pushes facet a onto the front of the list rooted at my, using an 8-byte node with next at 0
    /// and the facet at 4. When the list is empty at entry, it first schedules _Fac_tidy_m through
    /// _AtModuleExit_m. The list is later drained newest first.
    /// </summary>
    internal static unsafe void RegisterFacet(std.locale.facet* a)
    {
        // Scheduling happens on every call that finds the list empty, including after _Fac_tidy_m
        // has emptied it.
        if (my==null)
        {
            _AtModuleExit_m(&_Fac_tidy_m);
        }
        std._Fac_node* a_131;
        std._Fac_node* node;
        bool done = false;
        // done is set after both branches, so the finally deletes the node only if an exception
        // escaped mid-setup.
        a_131=(std._Fac_node*)@new(8);
        try
        {
            if (a_131!=null)
            {
                *(int*)a_131=(int)my;
                *(int*)((byte*)a_131+4) = (int)a;
                node=a_131;
            }
            else
            {
                node=null;
            }
            done=true;
        }
        finally
        {
            if (!done)
            {
                delete(a_131);
            }
        }
        // The new node becomes the head. When @new returned null, node is null and the head
        // becomes null.
        my=node;
    }

    /// <summary>
    /// Returns a unchanged and ignores b.
    /// </summary>
    [SpecialName]
    internal static unsafe PointerPairFirst* ReturnBfRef(PointerPairFirst* a, PointerPairFirst* b)
    {
        return (a);
    }

    /// <summary>
    /// Returns the GCHandle rebuilt from ManagedHandle, boxed as ValueType, or null when
    /// ManagedHandle is null. The handle is neither validated nor freed here.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe ValueType GetManagedNativeHandle()
    {
        if(ManagedHandle!=null)
        {
            global::System.IntPtr l = new global::System.IntPtr(ManagedHandle);
            return (System.ValueType)GCHandle.FromIntPtr(l);
        }
        return null;
    }

    /// <summary>
    /// Sets ManagedHandle to null before handing value to ack.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void SetManagedNativeHandle(object value)
    {
        ManagedHandle=null;
        ack(value);
    }

    /// <summary>
    /// True whenever acl() returns a non-null object.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasManagedHandle()
    {
        bool returnValue;

        returnValue = ((acl()!=null));
        return returnValue;
    }

    /// <summary>
    /// Installs a new lock object when none exists, setting ManagedHandle to null, passing the
    /// object to ack and resetting InitDepth to 0, then increments InitDepth. The first call
    /// therefore leaves a depth of 1.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void EnterHandleScope()
    {
        // The depth reset happens only on installation, so nested entries while the object exists
        // keep counting up.
        if(!(HasManagedHandle()))
        {
            object a_1029;
            a_1029=new object();
            ManagedHandle=null;
            ack(a_1029);
            InitDepth=0;
        }
        // The increment is not atomic, so concurrent first entries can interleave here.
        InitDepth++;
    }

    /// <summary>
    /// Pre-decrements InitDepth and calls acm when it reaches 0. Example: two enters then two exits
    /// call acm once, on the second exit.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void ExitHandleScope()
    {
        if((--InitDepth)==0)
        {
            acm();
        }
    }

    /// <summary>
    /// Monitor.Enter on acl(). Monitor.Enter throws ArgumentNullException when that object is null,
    /// so a handle object must already exist.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void LockHandle()
    {
        Monitor.Enter(acl());
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void UnlockHandle()
    {
        Monitor.Exit(acl());
    }

    /// <summary>
    /// Enters the monitor only when a handle object exists and reports whether it did. A true
    /// result must be matched by UnlockHandle or TryUnlockHandle on the same thread.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryLockHandle()
    {
        bool returnValue;

        returnValue = false;
        if(HasManagedHandle())
        {
            Monitor.Enter(acl());
            returnValue = true;
        }
        return returnValue;
    }

    /// <summary>
    /// Exits the monitor only when a handle object exists. Monitor.Exit throws
    /// SynchronizationLockException if the calling thread does not hold the lock.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryUnlockHandle()
    {
        bool returnValue;

        returnValue = false;
        if(HasManagedHandle())
        {
            Monitor.Exit(acl());
            returnValue = true;
        }
        return returnValue;
    }

    /// <summary>
    /// Calls EnterHandleScope, which creates the object when it is missing and increments
    /// InitDepth, then reports HasManagedHandle. The depth increment happens whatever the result
    /// is.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EnsureHandleInitialized()
    {
        bool returnValue;

        EnterHandleScope();
        returnValue = HasManagedHandle();
        return returnValue;
    }

    /// <summary>
    /// Same body as ExitHandleScope: pre-decrement, then acm at 0.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void ExitHandleScopeChecked()
    {
        if((--InitDepth)==0)
        {
            acm();
        }
    }

    /// <summary>
    /// When the handle object is available, allocates a 128-byte unmanaged block, stores its
    /// encoded address in both na and nb to mark an empty list, and sets mz to 32 entries. It
    /// returns 1 in that case and 0 otherwise.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe int _initatexit_m()
    {
        int returnValue;

        bool c;

        int d;

        c = true;
        d=0;
        if(EnsureHandleInitialized()==c)
        {
            void* l;

            // Marshal.AllocHGlobal throws OutOfMemoryException on failure rather than returning
            // zero, so the encode step always receives a real address.
            l=(void*)(Marshal.AllocHGlobal(128).ToPointer());
            na=(delegate*<void>*)(_encode_pointer(l));
            nb=na;
            // 32 entries of 4 bytes fill the 128 bytes allocated above exactly.
            mz=32;
            d=1;
        }
        returnValue = d;
        return returnValue;
    }

    /// <summary>
    /// Same setup as _initatexit_m, but for the __onexit*_app_domain fields, with the same 128-byte
    /// block and 32 entries.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain()
    {
        int returnValue;

        bool b;

        b=true;
        if(EnsureHandleInitialized()==b)
        {
            void* l;

            l=(void*)(Marshal.AllocHGlobal(128).ToPointer());
            __onexitbegin_app_domain=(delegate*<void>*)(_encode_pointer(l));
            __onexitend_app_domain=__onexitbegin_app_domain;
            __exit_list_size_app_domain=32;
        }
        // Returns 1 whether or not the block was set up, unlike _initatexit_m, which returns 0
        // when the handle check fails.
        returnValue = 1;
        return returnValue;
    }

    /// <summary>
    /// Returns the handle of the module that defines g.ThisModule, which ResolveMethodPointer uses
    /// for token lookup.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        ModuleHandle returnValue;

        returnValue = (typeof(g.ThisModule).Module.ModuleHandle);
        return returnValue;
    }

    /// <summary>
    /// Treats the numeric value of methodToken as a metadata token in this module, resolves it to a
    /// RuntimeMethodHandle, and returns that method's native-callable entry address as a function
    /// pointer.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        delegate*<void*> returnValue;

        global::System.IntPtr l;

        global::System.RuntimeMethodHandle a_1040;

        global::System.ModuleHandle a_1037 = GetThisModuleHandle();
        // Only the low 32 bits of the pointer value are used as the token. ResolveMethodHandle
        // throws when the token does not name a method in this module.
        a_1040=a_1037.ResolveMethodHandle((int)(void*)methodToken);
        l=a_1040.GetFunctionPointer();
        returnValue = (delegate*<void*>)(l.ToPointer());
        return returnValue;
    }
}
