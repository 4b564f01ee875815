/*
 * A tool gives its file type description and extension and opens a session for a file name. Frames
 * go to the session through WriteFrame until it is disposed.
 */
using System;
using Welsario.Imaging;

namespace Welsario.MultiVox.BaseControllers.VideoExport.Base
{
    public interface IVideoExportSession : IDisposable
    {
        void WriteFrame(ImageBuffer exportBuffer);
    }

    public interface IVideoExportTool
    {
        string FileTypeDescription { get; }
        string FileExtension { get; }

        IVideoExportSession StartSession(string fileName);
    }
}
