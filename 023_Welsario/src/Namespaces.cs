// Namespaces that files of this part name in using directives but take no types from.
namespace Welsario.Dicom.Net
{
}

namespace Welsario.Imaging.Drawing
{
}

namespace Welsario.Imaging.Interfaces
{
}

namespace Welsario.Imaging.Segmentation
{
}

namespace Welsario.Imaging.Cpp
{
}
