// Namespaces that files of this part name in using directives but take no types from.
namespace Welsario.Capture.TWAIN
{
}

namespace Welsario.Capture.VidarScanner
{
}

namespace Welsario.Configuration.Data
{
}

namespace Welsario.Controls.ThumbnailSeries
{
}

namespace Welsario.Dicom.DicomMetadata
{
}

namespace Welsario.Dicom.Imaging.Rendering.Layout
{
}

namespace Welsario.Dicom.Imaging.Series
{
}

namespace Welsario.Dicom.Imaging.WinMetadata
{
}

namespace Welsario.Dicom.Lib.Data
{
}

namespace Welsario.Dicom.Lib.IOD
{
}

namespace Welsario.Dicom.Lib.ValueTypes
{
}

namespace Welsario.Dicom.Queued
{
}

namespace Welsario.Dicom.Windows.Services
{
}

namespace Welsario.Drawing
{
}

namespace Welsario.Framework35.WPF
{
}

namespace Welsario.Imaging.Base.AutomaticProtocol
{
}

namespace Welsario.Imaging.Codecs
{
}

namespace Welsario.Imaging.Cpp.Overlay.Base
{
}

namespace Welsario.Imaging.Dicom
{
}

namespace Welsario.Imaging.Drawing2D
{
}

namespace Welsario.Imaging.Object
{
}

namespace Welsario.Imaging.Overlay.Serialization
{
}

namespace Welsario.MultiVox.Base.Definitions
{
}

namespace Welsario.MultiVox.Base.LAMath.Native
{
}

namespace Welsario.MultiVox.Base.Messanger
{
}

namespace Welsario.MultiVox.Base.Scheduling
{
}

namespace Welsario.MultiVox.Base.States
{
}

namespace Welsario.MultiVox.Base.VideoD
{
}

namespace Welsario.MultiVox.Base.Windows
{
}

namespace Welsario.MultiVox.BaseControllers.Dialogs
{
}

namespace Welsario.MultiVox.BaseControllers.Mammo.Containers
{
}

namespace Welsario.MultiVox.BaseControllers.Measure.VolumetricMeasurements
{
}

namespace Welsario.MultiVox.Configuration.Data
{
}

namespace Welsario.MultiVox.Configuration.DataClasses
{
}

namespace Welsario.MultiVox.Context.PatientStudy
{
}

namespace Welsario.MultiVox.Dialogs.LocalDB
{
}

namespace Welsario.MultiVox.DicomSupport.Base
{
}

namespace Welsario.MultiVox.Dilators
{
}

namespace Welsario.MultiVox.Fitting
{
}

namespace Welsario.Windows.Collections
{
}

namespace Welsario.Windows.Controls.Layout
{
}

namespace Welsario.Windows.Forms.Controls
{
}

namespace Welsario.Math.Geometry
{
}

namespace Welsario.Windows.Utils
{
}

namespace Ris
{
}

namespace Controllers.Measurements
{
}

namespace Welsario.MultiVox.BaseControllers.Dialogs.ContrastSettingsController
{
}

namespace Welsario.MultiVox.Base.Extensions
{
}

namespace Welsario.MultiVox.Context.Interfaces
{
}

namespace Welsario.Context
{
}

namespace Welsario.Imaging.Base.Extensions
{
}
