// Stand-in for Intel IPP (not served): the status codes and their texts.
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace IPP
{
	/// <summary>IPP status codes (IPP 4 names and the short names of the IPP 6 interop).</summary>
	public enum IppStatus
	{
		ippStsNoErr = 0,
		NoError = 0,
		ippStsBadArgErr = -5,
		BadArgErr = -5,
		ippStsSizeErr = -6,
		SizeErr = -6,
		ippStsNullPtrErr = -8,
		NullPtrErr = -8,
		ippStsMemAllocErr = -9,
		MemAllocErr = -9,
		ippStsFIRLenErr = -26,
		FIRLenErr = -26,
		ippStsContextMatchErr = -17,
		ContextMatchErr = -17,
	}

	/// <summary>Core functions: status texts as unmanaged ANSI strings that stay valid.</summary>
	public static unsafe class core
	{
		static readonly Dictionary<IppStatus, System.IntPtr> texts = new Dictionary<IppStatus, System.IntPtr>();

		public static sbyte* ippGetStatusString(IppStatus status)
		{
			lock (texts)
			{
				System.IntPtr p;
				if (!texts.TryGetValue(status, out p))
				{
					p = Marshal.StringToHGlobalAnsi(Text(status));
					texts[status] = p;
				}
				return (sbyte*)p;
			}
		}

		public static sbyte* ippCoreGetStatusString(IppStatus status)
		{
			return ippGetStatusString(status);
		}

		static string Text(IppStatus status)
		{
			switch (status)
			{
				case IppStatus.ippStsNoErr: return "ippStsNoErr: No error, it's OK";
				case IppStatus.ippStsBadArgErr: return "ippStsBadArgErr: Function arg/param is bad";
				case IppStatus.ippStsSizeErr: return "ippStsSizeErr: Wrong value of data size";
				case IppStatus.ippStsNullPtrErr: return "ippStsNullPtrErr: Null pointer error";
				case IppStatus.ippStsMemAllocErr: return "ippStsMemAllocErr: Not enough memory allocated for the operation";
				case IppStatus.ippStsFIRLenErr: return "ippStsFIRLenErr: Length of the FIR filter is wrong";
				case IppStatus.ippStsContextMatchErr: return "ippStsContextMatchErr: Context parameter doesn't match the operation";
				// Only these seven codes have their IPP texts in this stub; any other status gets
				// "Unknown status: " and its number, unlike IPP, which has a text for each of its
				// own codes.
				default: return "Unknown status: " + (int)status;
			}
		}
	}
}
