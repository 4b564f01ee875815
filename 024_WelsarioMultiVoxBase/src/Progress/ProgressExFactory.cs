/*
 * Hands out a new RawProgress on each call, with no shared state.
 */
namespace Welsario.MultiVox.Base.Progress
{
    public class ProgressExFactory : IProgressExFactory
    {
        public IProgressEx CreateProgress()
        {
            return new RawProgress();
        }
    }
}
