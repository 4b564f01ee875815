// Namespaces of Welsario.Framework that other parts import (using directives) while none of the
// first commit's code uses a type from them. Each holds one internal marker so the namespace exists
// in the assembly and those using directives resolve.
namespace Welsario.Framework.Exceptions { internal static class NamespaceMarker { } }
namespace Welsario.Framework.Text { internal static class NamespaceMarker { } }
namespace Welsario.Framework.Net4.Collections.Generic { internal static class NamespaceMarker { } }
namespace Welsario.Framework.Forms { internal static class NamespaceMarker { } }
namespace Welsario.Framework.Collections { internal static class NamespaceMarker { } }
namespace Welsario.Framework.Collections.Generic { internal static class NamespaceMarker { } }
namespace Welsario.Framework.DataAccess { internal static class NamespaceMarker { } }
namespace Welsario.Framework.Expand.Common { internal static class NamespaceMarker { } }
namespace Welsario.Framework.Expand.Unity { internal static class NamespaceMarker { } }
namespace Welsario.Framework.Logs { internal static class NamespaceMarker { } }
namespace Welsario.Framework.Logging { internal static class NamespaceMarker { } }
namespace Welsario.Framework.Localization { internal static class NamespaceMarker { } }
namespace Welsario.Framework.Launcher { internal static class NamespaceMarker { } }
namespace Welsario.Framework.Baseline { internal static class NamespaceMarker { } }
namespace Welsario.Framework.Components { internal static class NamespaceMarker { } }
namespace Welsario.Framework.ViewService { internal static class NamespaceMarker { } }
namespace Welsario.Framework.ModulesEnvironment { internal static class NamespaceMarker { } }
namespace Welsario.Framework.ActionCommands.Commands { internal static class NamespaceMarker { } }
