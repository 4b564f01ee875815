/*
 * Names three overlay drawing modes, each with a fixed integer value.
 */
using System;
using Welsario;
using Welsario.EntLib;
using Welsario.Imaging;
using Welsario.Imaging.Drawing;
using Welsario.Configuration;
using Welsario.Dicom.Net;
using System.Drawing.Text;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Welsario.Imaging.Interfaces;

namespace Welsario.Math.Segmentation.Drawing
{
	/// <summary>
	/// The explicit values keep integer casts stable if members are reordered.
	/// </summary>
	public enum OverlayDrawMode
	{
		SOLID = 0, 
		CONTOUR = 1, 
		TRANSPARENT = 2
	}
}
