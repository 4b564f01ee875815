using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Welsario.Windows.Controls
{
	/// <summary>
	/// RichTextBox built on the RichEdit 5.0 window class (msftedit.dll) where Windows has it, so
	/// tables and newer RTF print as written; elsewhere the plain RichTextBox.
	/// </summary>
	public class RichTextBox5 : RichTextBox
	{
		[DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		static extern IntPtr LoadLibrary(string lpFileName);

		private static bool? s_MsftEditLoaded;

		private static bool MsftEditLoaded
		{
			get
			{
				if (s_MsftEditLoaded == null)
				{
					s_MsftEditLoaded = false;
					if (Environment.OSVersion.Platform == PlatformID.Win32NT && Type.GetType("Mono.Runtime") == null)
					{
						try
						{
							s_MsftEditLoaded = LoadLibrary("msftedit.dll") != IntPtr.Zero;
						}
						catch (Exception)
						{
						}
					}
				}
				return s_MsftEditLoaded.Value;
			}
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				if (MsftEditLoaded)
					cp.ClassName = "RICHEDIT50W";
				return cp;
			}
		}
	}
}
