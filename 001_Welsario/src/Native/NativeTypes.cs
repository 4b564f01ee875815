// Native types the former C++/CLI code of Welsario.Codecs names (DCMTK dcmjpeg, IJG libjpeg,
// OpenJPEG, libgsm). The enums keep the native numbering; the codec work is done by the real
// libraries through native/welsario_codecs.cpp (libWelsarioCodecs.so, see CodecsNative).
using System;
using System.Runtime.InteropServices;

/// <summary>DCMTK photometric interpretation (dcmimgle/diutils.h).</summary>
public enum EP_Interpretation {
	EPI_Unknown, EPI_Missing, EPI_Monochrome1, EPI_Monochrome2, EPI_PaletteColor, EPI_RGB, EPI_HSV,
	EPI_ARGB, EPI_CMYK, EPI_YBR_Full, EPI_YBR_Full_422, EPI_YBR_Partial_422
}

/// <summary>DCMTK JPEG process (dcmjpeg/djutils.h EJ_Mode), named by process number.</summary>
public enum EJ_Mode {
	EJM_process1 = 0,  // baseline
	EJM_process4 = 1,  // extended sequential
	EJM_process2 = 2,  // spectral selection
	EJM_process3 = 3,  // full progression
	EJM_lossless = 4
}

/// <summary>IJG libjpeg colour space.</summary>
public enum J_COLOR_SPACE { JCS_UNKNOWN, JCS_GRAYSCALE, JCS_RGB, JCS_YCbCr, JCS_CMYK, JCS_YCCK }

public enum E_SubSampling { ESS_444, ESS_422, ESS_411 }
public enum E_CompressionColorSpaceConversion { ECC_lossyYCbCr, ECC_lossyRGB, ECC_monochrome }
public enum E_DecompressionColorSpaceConversion { EDC_photometricInterpretation, EDC_lossyOnly, EDC_always, EDC_never, EDC_guessLossyOnly, EDC_guess }

/// <summary>OpenJPEG OPJ_CODEC_FORMAT.</summary>
public enum CODEC_FORMAT { OPJ_CODEC_UNKNOWN = -1, OPJ_CODEC_J2K = 0, OPJ_CODEC_JPT = 1, OPJ_CODEC_JP2 = 2 }

/// <summary>OpenJPEG OPJ_COLOR_SPACE.</summary>
public enum COLOR_SPACE { OPJ_CLRSPC_UNKNOWN = -1, OPJ_CLRSPC_UNSPECIFIED = 0, OPJ_CLRSPC_SRGB = 1, OPJ_CLRSPC_GRAY = 2, OPJ_CLRSPC_SYCC = 3, OPJ_CLRSPC_EYCC = 4, OPJ_CLRSPC_CMYK = 5 }

/// <summary>Frame header of a JPEG stream: ImageType is the JPEG colour space (J_COLOR_SPACE
/// numbering), NumPlanes the component count.</summary>
[StructLayout(LayoutKind.Sequential)]
public struct DJDecompressImageInfo {
	public int ImageType;
	public int BitsPerSample;
	public int NumPlanes;
	public int Width;
	public int Height;
	public int Lossless;
}

// Opaque native objects, handled only by pointer.
internal struct opj_image { }
internal struct gsm_state { }
internal struct DJCodecParameter { }
internal struct DJCompressIJG8Bit { }
internal struct DJDecompressIJG8Bit { }
internal struct jpeg_compress_struct { }
internal struct jpeg_decompress_struct { }
internal struct DcmVR { }
internal struct OFListBase { }
internal struct OFListLinkBase { }
internal struct LinkedList { }

internal static class UIC {
	internal struct UicOwner { }
	internal struct UicHandle { }
}

/// <summary>P/Invoke into libWelsarioCodecs.so (native/welsario_codecs.cpp).</summary>
internal static unsafe class CodecsNative {
	const string Lib = "WelsarioCodecs";

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal delegate void MessageCallback(sbyte* msg, void* client_data);

	[DllImport(Lib)] internal static extern void wc_free(IntPtr p);

	[DllImport(Lib)]
	internal static extern int wc_jpeg_encode(void* pixels, int columns, int rows, int samples, int bits,
		EP_Interpretation interpretation, EJ_Mode mode, int quality, int prediction, int ptrans,
		out IntPtr output, out uint outputLength, sbyte* err, int errLen);
	[DllImport(Lib)]
	internal static extern int wc_jpeg_info(byte* data, uint len, out int width, out int height,
		out int bits, out int components, out int colorSpace, out int lossless);
	[DllImport(Lib)]
	internal static extern int wc_jpeg_decode(byte* data, uint len, void* output, uint outputLength,
		int bits, int isYBR, sbyte* err, int errLen);

	[DllImport(Lib)]
	internal static extern opj_image* wc_j2k_decode(byte* data, uint len, CODEC_FORMAT format, int headerOnly,
		MessageCallback error, MessageCallback warning, MessageCallback info, void* client);
	[DllImport(Lib)] internal static extern void wc_j2k_image_destroy(opj_image* image);
	[DllImport(Lib)]
	internal static extern int wc_j2k_image_info(opj_image* image, out int width, out int height,
		out int components, out int precision, out int sgnd, out int colorSpace);
	[DllImport(Lib)]
	internal static extern int wc_j2k_write(opj_image* image, void* output, int outputLength, int bytesPerSample, int reverse);
	[DllImport(Lib)]
	internal static extern int wc_j2k_encode(byte* pixels, int width, int height, int pitch, int pixelBytes,
		int components, int reverse, COLOR_SPACE colorSpace, CODEC_FORMAT format, int rate, out IntPtr output, out uint outputLength);

	[DllImport(Lib)] internal static extern gsm_state* wc_gsm_create();
	[DllImport(Lib)] internal static extern void wc_gsm_destroy(gsm_state* g);
	[DllImport(Lib)] internal static extern void wc_gsm_encode(gsm_state* g, short* samples, byte* frame);
	[DllImport(Lib)] internal static extern int wc_gsm_decode(gsm_state* g, byte* frame, short* samples);

	/// <summary>Copies a native result into a managed array and frees it.</summary>
	internal static byte[] TakeBuffer(IntPtr p, uint length) {
		try {
			var result = new byte[length];
			Marshal.Copy(p, result, 0, (int)length);
			return result;
		} finally {
			wc_free(p);
		}
	}
}
