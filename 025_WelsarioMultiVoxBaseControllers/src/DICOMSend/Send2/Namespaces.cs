// Namespace that Send2's files name in using directives but take no types from.
namespace Welsario.MultiVox.Base.Controller
{
}
