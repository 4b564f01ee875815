/*
 * Exposes a sequence of switcher descriptions.
 */
using System.Collections.Generic;

namespace Welsario.MultiVox.Base
{
    public interface ISwitcherProvider
    {
        IEnumerable<SwitcherDescription> Switchers{ get; }
    }
}
