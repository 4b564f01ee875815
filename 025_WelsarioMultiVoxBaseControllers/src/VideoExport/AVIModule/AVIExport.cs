/*
 * Describes AVI output to the export framework: a fixed .avi extension, a localized file-type
 * description, and session creation that reads the compression flag from the shared controller
 * settings at the moment each session starts.
 */
using Welsario.Framework;
using Welsario.MultiVox.BaseControllers.Properties;
using Welsario.MultiVox.BaseControllers.VideoExport.Base;

namespace Welsario.MultiVox.BaseControllers.VideoExport.AVIModule
{
    internal class AVIExport : IVideoExportTool
    {
        public string FileExtension
        {
            get { return ".avi"; }
        }

        public string FileTypeDescription
        {
            get { return Resources.String_AVIFiles; }
        }

        public IVideoExportSession StartSession(string fileName)
        {
            return new AVIExportSession(fileName,
                                        SerializableSettings<ControllersSettings>.Instance.AVIUseCompression);
        }
    }
}
