/*
 * Writes frames to one AVI file, creating the AVIWriter lazily on the first frame because the
 * frame size is only known then. The frame rate is read from the controller settings at that
 * moment, and the optional crop size, when set, is passed on to the writer.
 */
using System;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers.VideoExport.Base;
using System.Windows.Forms;
using System.Drawing;

namespace Welsario.MultiVox.BaseControllers.VideoExport.AVIModule
{
    internal class AVIExportSession:IVideoExportSession,IDisposable
    {
        private readonly string fileName;
        private AVIWriter writer;
        private readonly bool useCompression;
        /// <summary>
        /// Null means no crop; the two-argument constructor always leaves it null.
        /// </summary>
        private Size? forceCropSize;

        public AVIExportSession(string fileName,bool useCompression)
            : this(fileName,useCompression,null)
        {}

        public AVIExportSession(string fileName, bool useCompression,Size? forceCropSize)
        {
            this.fileName = fileName;
            this.useCompression = useCompression;
            this.forceCropSize = forceCropSize;
        }

        public void WriteFrame(ImageBuffer exportBuffer)
        {
            // Later frames go to the same writer, whose size was fixed by the first frame.
            if (writer == null)
            {
                if (forceCropSize.HasValue)
                {
                    writer = new AVIWriter(fileName, SerializableSettings<ControllersSettings>.Instance.AviFrameRate,
                                           exportBuffer.Size, useCompression, forceCropSize.Value);}
                else
                {
                    writer = new AVIWriter(fileName, SerializableSettings<ControllersSettings>.Instance.AviFrameRate,
                                       exportBuffer.Size, useCompression);
                }
                
            }
            writer.WriteFrame(exportBuffer);
        }

        /// <summary>
        /// If no frame was ever written, no writer exists and there is nothing to dispose.
        /// </summary>
        public void Dispose()
        {
            if(writer!=null)
                writer.Dispose();
        }
    }
}
