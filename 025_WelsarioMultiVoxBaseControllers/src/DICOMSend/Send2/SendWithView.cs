/*
 * Sends one series to a chosen destination through the background progress runner, building the
 * store configuration from the destination and the shared calling AE title. A CancelException ends
 * the send without any message. Any other exception that reaches this method is reported with a
 * generic failure message.
 */
using System;
using Welsario.MultiVox.BaseControllers.Properties;
using System.Windows.Forms;
using Welsario.MultiVox.BaseControllers.DICOMSend.Base;
using Welsario.MultiVox.Info;
using Welsario.Imaging;
using Welsario.MultiVox.Base.Progress;
using Welsario.Framework;
using Welsario.WPF;

namespace Welsario.MultiVox.BaseControllers.DICOMSend.Send2
{
    public class SendWithView
    {
        private readonly IDicomSender dicomSender;
        private readonly CallingAETitle callingAETitle;
        private readonly IBackProgress backProgress;
        private readonly IMessageBox messageBox;

        public SendWithView(IDicomSender dicomSender, CallingAETitle callingAETitle, IBackProgress backProgress, IMessageBox messageBox)
        {
            this.dicomSender = dicomSender;
            this.callingAETitle = callingAETitle;
            this.backProgress = backProgress;
            this.messageBox = messageBox;
        }

        public void Send(DICOMDestination dest, ImageSeries series)
        {
            try
            {
                // The sender's own Progress object is handed to the runner together with the work,
                // so both refer to the progress state the sender updates.
                backProgress.Do(
                    () => dicomSender.Send(dest.ToStoreConfig(callingAETitle.AETitle), series),
                    dicomSender.Progress
                    );
            }
            catch (CancelException)
            {
            }
            catch
            {
                // The exception's details are discarded; every failure other than cancellation
                // produces this same message.
                messageBox.ShowMessageBox(Resources.String_DICOMSendFailed);
            }
        }

    }
}
