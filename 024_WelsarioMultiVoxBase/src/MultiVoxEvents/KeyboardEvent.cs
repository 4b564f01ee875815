/*
 * Event payload carrying a Windows message, its key data, the split layout involved and a Handled
 * flag.
 */
using System.Windows.Forms;

namespace Welsario.MultiVox.Base.MultiVoxEvents
{
    public class KeyboardEvent
    {
        public Message Message { get; set; }
        public Keys KeyData { get; set; }
        public IMainSplitLayout SplitLayout { get; set; }
        public bool Handled { get; set; }
    }
}
