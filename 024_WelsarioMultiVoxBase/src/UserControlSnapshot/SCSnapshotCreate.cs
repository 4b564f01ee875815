/*
 * Takes a screenshot of a window and stores it as a new image series. The bitmap goes to the
 * injected IDicomCaptureImage together with the source series' data set. The resulting series
 * joins the default series list, and a short beep confirms it. An error after capture shows a
 * message box and is logged as critical. The bitmap is disposed in both cases.
 */
using System.Windows.Forms;
using Welsario.Dicom.Lib;
using Welsario.Imaging;
using Welsario.MultiVox.Base.Capture;
using Welsario.MultiVox.Base.Capture.Base;
using Welsario.MultiVox.Base.Traces;
using Welsario.MultiVox.Configuration;
using System;
using Welsario.EntLib.Logging;

namespace Welsario.MultiVox.Base.UserControlSnapshot
{
    public static class SCSnapshotCreate
    {
        public static void CreateSCSnapshot(DicomDataSet sourceSeriesDataSet, IWin32Window window)
        {
            // Capture sits outside the try, so an error while capturing reaches the caller instead
            // of the message box.
            using (var bmp = ScreenCapture.CaptureWindow(window.Handle))
            {
                try
                {
                    ImageSeries screenSeries = DependencyInjection.Get<IDicomCaptureImage>().CreateCaptureSeries(
                        bmp, 
                        sourceSeriesDataSet);

                    ImageSeriesList.Default.Add(screenSeries);

                    Console.Beep(4000, 100);
                }
                catch (Exception e)
                {
                    MessageBox.Show("Snapshot error");
                    Log.WriteCritical(e);
                }
            }
        }
    }
}
