/*
 * Lets the user pick an .avi target and returns a stream for writing frames to it. The caller
 * draws each frame into the stream's Buffer and calls WriteFrame to append it. Disposing the
 * stream at the end closes the writer and frees the buffer.
 */
using System;
using System.Drawing;
using Welsario.Imaging;
using Welsario.MultiVox.Base.AVIExport.Base;
using Welsario.WPF;

namespace Welsario.MultiVox.Base.AVIExport.Processing
{
    public class AVIFileExport: IAVIExport
    {
        private readonly ISaveFileSelector saveFileSelector;
        private readonly IMessageBox messageBox;

        public AVIFileExport(ISaveFileSelector saveFileSelector, IMessageBox messageBox)
        {
            this.saveFileSelector = saveFileSelector;
            this.messageBox = messageBox;
        }

        public IAVIStream StartExportAVI(int width, int height)
        {
            // An empty or null path, as when the dialog is cancelled, gives null instead of a
            // stream, so callers must check the result.
            string aviFile = saveFileSelector.SelectSaveFile("", "*.avi|*.avi");
            if(string.IsNullOrEmpty(aviFile))
            {
                return null;
            }

            return new AviStream(aviFile, width, height);
        }

        public class AviStream: IAVIStream
        {
            private readonly AVIWriter aviWriter;

            public AviStream(string targetFile, double frameRate, int width, int height)
            {
                aviWriter= new AVIWriter(targetFile, frameRate, new Size(width, height), true);
                Buffer = new ImageBuffer(width, height, PixelFormat.BGRA);
            }

            /// <summary>
            /// Uses a fixed frame rate of 24.
            /// </summary>
            public AviStream(string targetFile, int width, int height): this(targetFile, 24, width, height)
            {
            }

            public ImageBuffer Buffer
            {
                get;
                private set;
            }

            public void WriteFrame()
            {
                // Writes whatever the buffer holds at this moment, so it must be filled before
                // each call.
                aviWriter.WriteFrame(Buffer);
            }

            public void Dispose()
            {
                aviWriter.Dispose();
                Buffer.Dispose();
            }
        }
    }
}
