/*
 * Export context for single images built by SingleFileArrange. It uses the data set stored on the
 * image. Module filling is passed to XMARUCommonModulesFill, which supplies the VOI LUT, study and
 * patient data. Multi-frame output, forced conversions and secondary-capture fallback are all
 * turned off.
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
	public class SingleContext : XMARUContextBase, IDicomExportContext
	{
		public ImageEncoderParameters EncoderParameters { get { return null; } }

		/// <summary>
		/// Returns true only for the VOI LUT, study and patient modules that the base class filled,
		/// and false for any other module.
		/// </summary>
		public bool FillDicomModule(GenericImageIOD imageIOD, DicomModule dicomModule, ImageSeries imageSeries, Image image)
		{
			return XMARUCommonModulesFill(dicomModule, image);
		}

		public bool ForceToSecondaryCapture { get { return false; } }
		public bool ForceTransferSyntaxConversion { get { return false; } }
		public DicomDataSet GetDicomDataSet(Image image)
		{
			return image.DataSet;
		}
		public Framework.IProgress IProgress { get { return Progress; } }
		public string PreferedTransferSyntax { get { return null; } }
		public bool TrySecondaryCaptureOnError { get { return false; } }
		public bool UseMultiFrameSecondaryCapture { get { return false; } }
	}
}
