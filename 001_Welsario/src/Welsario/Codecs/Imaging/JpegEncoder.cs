using System;
using System.Runtime.InteropServices;

namespace Welsario.Codecs.Imaging 
{
	/// <summary>
	///Base class for encoding Jpeg files in their various formats  .
	/// </summary>
	public abstract class JpegEncoder : ImageEncoder, IDisposable 
	{
		/// <summary>
		/// Filename extension for FMJpeg files.
		/// </summary>
		public virtual string Extension {
			// Returned without a leading dot.
			get {return "jpg";}
		} 

		/// <summary>
		/// Class name.
		/// </summary>
		public virtual string Name {
			get {return "JPEG";}
		}

		#region IDisposable Members
		/// <summary>
		/// Frees nothing at this level; Dispose() passes true, which is where an override would
		/// release its own resources.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) 
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
