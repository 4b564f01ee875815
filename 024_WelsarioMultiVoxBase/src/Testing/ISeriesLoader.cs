/*
 * Loads either one image series or all matching series, selected by a frame count, a modality and
 * a patient name.
 */
using System;
using System.Collections.Generic;
using Welsario.Imaging;
using Welsario.Imaging.Store;

namespace Welsario.MultiVox.Base.Testing
{
    public interface ISeriesLoader
    {
        ImageSeries LoadSeries(Int32 minFrames, String modality, string patientName);
        IEnumerable<ImageSeries> LoadAllSeries(Int32 minFrames, String modality, string patientName);
    }
}
