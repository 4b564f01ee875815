namespace Welsario.MultiVox.Base.Capture
{
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Runtime.InteropServices;

	public static class ScreenCapture
	{
		//https://code.msdn.microsoft.com/windowsdesktop/CSScreenCapturePInvoke-0c739716/sourcecode?fileId=16535&pathId=48781909

		public static Bitmap CaptureScreen()
		{
			// The whole screen is captured as the desktop window.
			return CaptureWindow(User32.GetDesktopWindow());
		}

		// Captures a screen shot of a specific window

		public static Bitmap CaptureWindow(IntPtr handle)
		{
			// get the hDC of the screen

			IntPtr hdcSrc = User32.GetWindowDC(IntPtr.Zero);

			// get the size

			User32.RECT windowRect = new User32.RECT();

			// The pixels come from the screen DC, so only the size depends on the window; the
			// client rectangle excludes borders and title bar.
			User32.GetClientRect(handle, ref windowRect);

			User32.POINT windowPoint = new User32.POINT(0, 0);

			// The copy starts at the window's client origin in screen coordinates, not at the
			// outer rectangle's corner.
			User32.ClientToScreen(handle, ref windowPoint);

			int width = windowRect.right - windowRect.left;

			int height = windowRect.bottom - windowRect.top;

			// create a device context we can copy to

			IntPtr hdcDest = GDI32.CreateCompatibleDC(hdcSrc);

			// create a bitmap we can copy it to

			IntPtr hBitmap = GDI32.CreateCompatibleBitmap(hdcSrc, width, height);

			// select the bitmap object

			IntPtr hOld = GDI32.SelectObject(hdcDest, hBitmap);

			// bitblt over

			GDI32.BitBlt(hdcDest, 0, 0, width, height, hdcSrc, windowPoint.X, windowPoint.Y, GDI32.SRCCOPY);

			// restore selection

			GDI32.SelectObject(hdcDest, hOld);

			// clean up 
			GDI32.DeleteDC(hdcDest);
			// Released with IntPtr.Zero to match the GetWindowDC(IntPtr.Zero) call that produced
			// it.
			User32.ReleaseDC(IntPtr.Zero, hdcSrc);

			// get a .NET image object for it

			Bitmap img;
			// The hBitmap has already been swapped out of hdcDest, so it can be read here and
			// deleted afterwards.
			using (var bitmap = Image.FromHbitmap(hBitmap))
			{
				// Redrawn into a new Bitmap, so the result is a 32bpp ARGB image that doesn't
				// depend on hBitmap, which is deleted before returning.
				img = new Bitmap(bitmap.Width, bitmap.Height);
				using (Graphics g = Graphics.FromImage(img))
					g.DrawImageUnscaled(bitmap, Point.Empty);
			}
			// free up the Bitmap object

			GDI32.DeleteObject(hBitmap);

			return img;
		}

		// Helper class containing Gdi32 API functions

		private class GDI32
		{
			public const int SRCCOPY = 0x00CC0020; // BitBlt dwRop parameter

			[DllImport("gdi32.dll", EntryPoint = "BitBlt")]
			public static extern bool BitBlt(IntPtr hObject, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hObjectSource, int nXSrc, int nYSrc, int dwRop);

			[DllImport("gdi32.dll", EntryPoint = "CreateCompatibleBitmap")]
			public static extern IntPtr CreateCompatibleBitmap(IntPtr hDC, int nWidth, int nHeight);

			[DllImport("gdi32.dll", EntryPoint = "CreateCompatibleDC")]
			public static extern IntPtr CreateCompatibleDC(IntPtr hDC);

			[DllImport("gdi32.dll", EntryPoint = "DeleteDC")]
			public static extern bool DeleteDC(IntPtr hDC);

			[DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
			public static extern bool DeleteObject(IntPtr hObject);

			[DllImport("gdi32.dll", EntryPoint = "SelectObject")]
			public static extern IntPtr SelectObject(IntPtr hDC, IntPtr hObject);
		}

		private class User32
		{
			[StructLayout(LayoutKind.Sequential)]
			public struct POINT
			{
				public int X;
				public int Y;
				public POINT(int x, int y) { X = x; Y = y; }
				public POINT(System.Drawing.Point pt) : this(pt.X, pt.Y) { }
				public static implicit operator Point(POINT p) { return new Point(p.X, p.Y); }
				public static implicit operator POINT(Point p) { return new POINT(p.X, p.Y); }
			}

			[DllImport("user32.dll", EntryPoint = "GetDesktopWindow")]
			public static extern IntPtr GetDesktopWindow();

			[DllImport("user32.dll", EntryPoint = "GetWindowDC")]
			public static extern IntPtr GetWindowDC(IntPtr hWnd);

			[DllImport("user32.dll", EntryPoint = "ReleaseDC")]
			public static extern IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDC);

			[DllImport("user32.dll", EntryPoint = "GetWindowRect")]
			public static extern IntPtr GetWindowRect(IntPtr hWnd, ref RECT rect);

			[DllImport("user32.dll", EntryPoint = "GetClientRect")]
			public static extern bool GetClientRect(IntPtr hWnd, ref RECT rect);

			[DllImport("user32.dll", EntryPoint = "ClientToScreen")]
			internal static extern bool ClientToScreen(IntPtr hwnd, ref POINT lpPoint);

			[StructLayout(LayoutKind.Sequential)]
			public struct RECT
			{
				public int left;
				public int top;
				public int right;
				public int bottom;
			}
		}
	}
}
