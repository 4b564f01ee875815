// Namespace that the test files name in using directives but take no types from.
namespace Welsario.MultiVox.Base.Context
{
}
