/*
 * Contract for driving the MultiVox viewer. It reports installation state and an IPC string and
 * exposes the 2D and 3D viewer interfaces. It loads images by Guid with series rights or a
 * measurement by Guid, saves an exam's images, and brings the window forward.
 */
using System;
using Welsario.Math;
using System.Runtime.InteropServices;
using Welsario.MultiVox.Base.Metadata;

namespace Welsario.MultiVox.Base.MultiVoxActivation.Base
{
    public interface IMultiVoxActivation
    {
        Boolean IsInstalled { get; }
        String IpcString { get; }

        IMultiVox MultiVox { get; } 
        IMultiVox3D MultiVox3D { get; } 

        void LoadImages(Guid[] images, SeriesUserRights seriesUserRights);
        void Load3DImages(Guid[] images, SeriesUserRights seriesUserRights);
        void ShowSaveDialog(Guid examId);
        void SaveAllImages(Guid examId);
        void LoadMeasurement(Guid measurementId);

        void BringToFront();
    }
}
