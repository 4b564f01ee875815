/*
 * Static holder for a single event, CanPrecache, to which other code attaches handlers of the
 * CanPrecacheImages delegate type.
 */
using Welsario.Dicom.DicomMetadata;
using Welsario.Dicom.Lib;
using Welsario.Dicom.Windows.Services;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Context.PatientStudy;
using Welsario.MultiVox.Dialogs;
using Welsario.MultiVox.Info;
using Welsario.Windows.Controls;
using Welsario.MultiVox.Base;
using System.Windows.Forms;
using Welsario.Imaging.Codecs;
using Welsario.Configuration.Data;
using Welsario.Dicom.Queued;

namespace Welsario.MultiVox.BaseControllers
{
    /// <summary>
    /// Используется для предварительной загрузки изображений из БД
    /// </summary>
    public static class ImagePrecache
    {
        /// <summary>
        /// Being static, attached handlers stay reachable for the life of the process until removed
        /// with -=.
        /// </summary>
        public static event CanPrecacheImages CanPrecache;
    }
}
