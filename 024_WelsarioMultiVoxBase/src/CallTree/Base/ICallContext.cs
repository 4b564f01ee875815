/*
 * Declares a sink that records one call, described only by a text message.
 */
namespace Welsario.MultiVox.Base.CallTree.Base
{
    public interface ICallContext
    {
        void RegisterCall(string message);
    }
}
