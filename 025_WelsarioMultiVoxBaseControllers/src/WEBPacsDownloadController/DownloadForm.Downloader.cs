using System;
using System.ComponentModel;
using System.IO;
using System.Net;

namespace Welsario.MultiVox.BaseControllers.WEBPacsDownloadController
{
    public partial class DownloadForm
    {
        partial class Downloader
        {
            /// <summary>
            /// Copies the source into target + "~", reporting the percentage of the known size,
            /// and reports the end (with the error, or cancelled after Abort) to
            /// wc_DownloadFileCompleted.
            /// </summary>
            private void DownloadThread()
            {
                Exception error = null;
                try
                {
                    using (var response = WebRequest.Create(source).GetResponse())
                    using (var input = response.GetResponseStream())
                    using (var output = File.Create(target + "~"))
                    {
                        var buffer = new byte[65536];
                        int read;
                        Downloaded = 0;
                        // aborted is checked before every read, so Abort takes effect after at
                        // most one more 64 KiB block.
                        while (!aborted && (read = input.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            output.Write(buffer, 0, read);
                            Downloaded += read;
                            // A size of 0 or less means unknown, and no progress is reported. For
                            // example, 32768 of 65536 bytes gives 50. Min caps the value at 100 if
                            // more arrives than size.
                            if (size > 0)
                                wc_DownloadProgressChanged((int)System.Math.Min(100, Downloaded * 100 / size));
                        }
                    }
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                // Always reached: error carries the caught exception, or null, and Cancelled is
                // true after Abort.
                wc_DownloadFileCompleted(new AsyncCompletedEventArgs(error, aborted, null));
            }
        }
    }
}
