/*
 * Passes the OpenCL platform and device choice to the CV native library and returns its boolean
 * result.
 */
namespace Welsario.Imaging.Native
{
	public static class CvUtils
	{
		public static bool SetOpenCLDevice(string platformName, string deviceName, bool useGPU)
		{
			return UnsafeNativeMethods.SetupOpenCLDevice(platformName, deviceName, useGPU);
		}
	}
}
