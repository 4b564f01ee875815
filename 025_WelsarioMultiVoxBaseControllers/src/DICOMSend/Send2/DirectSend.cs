/*
 * Sends one image series to a DICOM store target through DicomImageWriter and reports through the
 * progress object given at construction. That same object is exposed via Progress, so SendWithView
 * can pass it to the background progress runner.
 */
using System;
using Welsario.Dicom.Imaging;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.MultiVox.Base.DicomExport;
using Welsario.MultiVox.BaseControllers.Properties;
using Welsario.MultiVox.BaseControllers.DICOMSend.Base;

namespace Welsario.MultiVox.BaseControllers.DICOMSend.Send2
{
    public class DirectSend : IDicomSender
    {
        private readonly IProgress progress;

        public IProgress Progress
        {
            get { return progress; }
        }

        public DirectSend(IProgress progress)
        {
            this.progress = progress;
        }

        public void Send(Dicom.Services.StoreClient.Config config, ImageSeries series)
        {
            progress.StatusText = Resources.String_DICOMSend;

            DicomImageWriter.SendImageSeries(new[] { series }, config, new DicomExportContext(progress));

            // This status is set only after SendImageSeries returns; if that call throws, the
            // sending text remains.
            progress.StatusText = Resources.String_DICOMSendComplete;
        }
    }
}
