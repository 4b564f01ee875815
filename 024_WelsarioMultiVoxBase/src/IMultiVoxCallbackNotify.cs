/*
 * Callback told, with both Guids, when a series of an exam has finished saving.
 */
using System;
using System.ServiceModel;

namespace Welsario.MultiVox.Base
{
    public interface IMultiVoxCallbackNotify
    {
        void ImageSaveComplete(Guid examGuid, Guid seriesGuid);
    }
}
