/*
 * Returns a context for a session id; Context passes the caller's Windows session.
 */
namespace Welsario.MultiVox.Context
{
    public interface ISessionContextFactory
    {
          IContext GetContext(int sessionId);
    }
}
