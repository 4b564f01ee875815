using System.ServiceModel;

namespace Welsario.MultiVox.Base
{
}
