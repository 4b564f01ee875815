/*
 * Export context for video series built by MultiFrameArrange. It returns the data set already
 * stored on each image and fills no module itself. It asks for multi-frame secondary capture, and
 * sets no encoder parameters, no preferred transfer syntax and no fallback to secondary capture on
 * error. Progress reporting forwards to the Progress injected through XMARUContextBase.
 */
using Ninject;
using System;
using Welsario.Codecs.Imaging;
using Welsario.Dicom.Imaging;
using Welsario.Dicom.Lib;
using Welsario.Imaging;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Info;
using Welsario.Framework;
using Welsario.Framework.TypeExtensions;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.BaseControllers.XMARO.DicomContexts
{
	public class MultiFrameContext : XMARUContextBase, IDicomExportContext
	{
		public ImageEncoderParameters EncoderParameters { get { return null; } }
		/// <summary>
		/// The modules are already in the data set, so each one is left to default handling.
		/// </summary>
		public bool FillDicomModule(GenericImageIOD imageIOD, DicomModule dicomModule, ImageSeries imageSeries, Image image)
		{
			return false;
		}
		public bool ForceToSecondaryCapture { get { return false; } }
		public bool ForceTransferSyntaxConversion { get { return false; } }
		/// <summary>
		/// This is the data set that MultiFrameArrange assigned to every frame.
		/// </summary>
		public DicomDataSet GetDicomDataSet(Image image)
		{
			return image.DataSet;
		}
		public Framework.IProgress IProgress { get { return Progress; } }
		public string PreferedTransferSyntax { get { return null; } }
		public bool TrySecondaryCaptureOnError { get { return false; } }
		public bool UseMultiFrameSecondaryCapture { get { return true; } }
	}
}
