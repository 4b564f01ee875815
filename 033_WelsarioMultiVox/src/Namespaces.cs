// Namespaces that files of this part name in using directives but take no types from.
namespace Welsario.MultiVox.Mode2D.Mode2DExtensions.MagicGlass
{
}
