/*
 * Handles one KeyboardEvent from the MultiVoxEvents namespace per Process call.
 */
using Welsario.MultiVox.Base.MultiVoxEvents;

namespace Welsario.MultiVox.Base
{
    public interface IKeyboardEventProcessor
    {
        void Process(KeyboardEvent keyboardEvent);
    }
}
