/*
 * Declares storage for recorded calls, which can be read back as CallInfo items or dropped.
 */
using System.Collections.Generic;

namespace Welsario.MultiVox.Base.CallTree.Base
{
    public interface ICallStorage
    {
        void DropCalls();
        IEnumerable<CallInfo> GetCalls();
    }
}
