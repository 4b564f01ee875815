using System;
using System.Drawing;

namespace Welsario.Framework
{
	/// <summary>
	/// Something with a size that tells when it changes.
	/// </summary>
	public interface ISizeContainer
	{
		int Width { get; set; }
		int Height { get; set; }
		Size Size { get; set; }
		event EventHandler SizeChanged;
	}
}
