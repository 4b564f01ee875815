/*
 * Contract for sending an image series with a StoreClient Config while exposing its progress.
 */
using static Welsario.Dicom.Services.StoreClient;
using Welsario.Framework;
using Welsario.Imaging;

namespace Welsario.MultiVox.BaseControllers.DICOMSend.Base {
	public interface IDicomSender {
		IProgress Progress { get; }
		void Send(Config config, ImageSeries series);
	}
}
