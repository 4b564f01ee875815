using IPP;

/// <summary>
/// The module functions of the former C++/CLI assembly that this part calls: the IPP 6 entry
/// points, handed on to the IPP stand-in.
/// </summary>
internal static unsafe class Module1
{
    internal static IppStatus ippsFIRInitAlloc64f_32f(FIRState64f_32f** ppState, double* pTaps, int tapsLen, float* pDlyLine)
    {
        return sp.ippsFIRInitAlloc64f_32f(ppState, pTaps, tapsLen, pDlyLine);
    }

    internal static IppStatus ippsFIRSetDlyLine64f_32f(FIRState64f_32f* pState, float* pDlyLine)
    {
        return sp.ippsFIRSetDlyLine64f_32f(pState, pDlyLine);
    }

    internal static IppStatus ippsFIR64f_32f_I(float* pSrcDst, int numIters, FIRState64f_32f* pState)
    {
        return sp.ippsFIR64f_32f_I(pSrcDst, numIters, pState);
    }

    internal static IppStatus ippsFIR64f_32f(float* pSrc, float* pDst, int numIters, FIRState64f_32f* pState)
    {
        return sp.ippsFIR64f_32f(pSrc, pDst, numIters, pState);
    }

    internal static IppStatus ippsFIRFree64f_32f(FIRState64f_32f* pState)
    {
        return sp.ippsFIRFree64f_32f(pState);
    }

    internal static sbyte* ippGetStatusString(IppStatus status)
    {
        return core.ippGetStatusString(status);
    }
}
