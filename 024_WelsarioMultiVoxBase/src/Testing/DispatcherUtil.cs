/*
 * Lets pending work on the current thread's WPF dispatcher run before returning. It pumps a nested
 * frame that a Background-priority item, queued behind that work, closes again.
 */
using System;
using System.Windows.Threading;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Windows;

namespace Welsario.MultiVox.Base.Testing
{
    public static class DispatcherUtil
    {
        [SecurityPermissionAttribute(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        public static void DoEvents()
        {
            DispatcherFrame frame = new DispatcherFrame();
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background,
                                                     new DispatcherOperationCallback(ExitFrame), frame);
            // Pumps messages here until ExitFrame runs. As a Background item it runs only after
            // higher-priority items already queued, then clears Continue so PushFrame returns.
            Dispatcher.PushFrame(frame);
        }

        private static object ExitFrame(object frame)
        {
            ((DispatcherFrame)frame).Continue = false;

            return null;
        }
    }
}
