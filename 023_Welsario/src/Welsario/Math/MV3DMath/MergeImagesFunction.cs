/*
 * Declares a delegate type for functions that take an x shift, a y shift and an alpha, and return
 * a double.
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
using Welsario.Imaging.Segmentation;
using Welsario.Imaging.Native;
using Welsario.Imaging.Interfaces;

namespace Welsario.Math.MV3DMath
{
    /// <summary>
    /// Any method with three double parameters and a double result can be bound here.
    /// </summary>
    public delegate double MergeImagesFunctionDelegate(double x_shift, double y_shift, double alpha);
}
