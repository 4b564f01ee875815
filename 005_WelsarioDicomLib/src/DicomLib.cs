/*
 * Holds fixed constants shared through the partial DicomLib class.
 */
namespace Welsario.Dicom.Lib
{
	public static partial class DicomLib
	{
		/// <summary>
		/// Equals 0xFFFFFFFF when read as an unsigned 32-bit value.
		/// </summary>
		public const int UndefinedLen = -1;
		public const string MuliVoxPrivateCreatorID = "DICOM_MULTIVOX";
		public const string ImplementationVersionName = "ALDADICOM 03.01";
	}
}
