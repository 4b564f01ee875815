// Namespaces that files of this part name in using directives but take no types from.
namespace Welsario.Dicom.Lib.Data
{
}

namespace Welsario.Dicom.Lib.Modules.Image
{
}

namespace Welsario.Dicom.Lib.Modules.SOP
{
}

namespace Welsario.Imaging.Annotations
{
}

namespace Welsario.Imaging.Cpp
{
}

namespace Welsario.Imaging.Utils
{
}
