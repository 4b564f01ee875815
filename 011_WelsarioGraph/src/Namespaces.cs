// Welsario.Graph.Base is imported by the graph labeler (025) although no type of it is used; the
// internal marker makes the namespace exist in this assembly so that using directive resolves.
namespace Welsario.Graph.Base { internal static class NamespaceMarker { } }
