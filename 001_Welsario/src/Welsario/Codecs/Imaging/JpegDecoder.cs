using System;
using System.Runtime.InteropServices;

namespace Welsario.Codecs.Imaging 
{
	/// <summary>
	/// Base class for decoding Jpeg files in their various formats..
	/// </summary>
	public abstract class JpegDecoder : ImageDecoder, IDisposable 
	{
	
		/// <summary>
		/// Empty unless a derived class overrides it.
		/// </summary>
		public virtual string Extension {
			get { return "";}
		} 

		public virtual string Name {	
			get {return "";}
		}

		#region IDisposable Members
		/// <summary>
		/// Frees nothing at this level; Dispose() calls it with true, reaching any override.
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
