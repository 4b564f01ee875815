/*
 * A ToolStrip that, while ClickThrough is true (the default), rewrites the window's answer to
 * WM_MOUSEACTIVATE from activate-and-eat to plain activate. A click on an inactive window then
 * both activates it and reaches the strip item, instead of being swallowed by activation.
 */
using System.Windows.Forms;

namespace Welsario.MultiVox.Base.Controls
{
    public class ToolStripEx : ToolStrip
    {
        public bool ClickThrough
        {
            get
            {
                return clickThrough;
            }

            set
            {
                clickThrough = value;
            }
        }

        protected override void WndProc(ref Message m)
        {
            // The base handler must run first so that its chosen m.Result can be inspected and
            // replaced.
            base.WndProc(ref m);

            // detect a WM_MOUSEACTIVATE message and force an MA_ACTIVATE response
            if (clickThrough && m.Msg == NativeConstants.WM_MOUSEACTIVATE && (uint)m.Result == NativeConstants.MA_ACTIVATEANDEAT)
                m.Result = (System.IntPtr)NativeConstants.MA_ACTIVATE;

        }

        private bool clickThrough = true;
    }

    internal sealed class NativeConstants
    {
        private NativeConstants()
        {
        }

        internal const uint WM_MOUSEACTIVATE = 0x0021;

        internal const uint MA_ACTIVATE = 1;
        internal const uint MA_ACTIVATEANDEAT = 2;
        internal const uint MA_NOACTIVATE = 3;
        internal const uint MA_NOACTIVATEANDEAT = 4;
    }
}
