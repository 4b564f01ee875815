/*
 * Tracks the windows in operation mode and defers refreshes of other windows until none remain.
 * Subscribe records the kind of refresh each window needs. The FinishOperationMode call that
 * empties the operation list performs every recorded refresh and then forgets them.
 */
using System.Collections.Generic;

namespace Welsario.Imaging.Windows
{
    public static class OperationWnd
    {
        /// <summary>
        /// An UpdateAll request is never downgraded by a later, narrower request; any other
        /// recorded mode is overwritten.
        /// </summary>
        public static void Subscribe(IUpdateOverlaysContainer layoutWnd, UpdateMode updateMode)
        {
            if (subscribedWindows.ContainsKey(layoutWnd))
            {
                if (subscribedWindows[layoutWnd] == UpdateMode.UpdateAll)
                    return;
            }
            subscribedWindows[layoutWnd] = updateMode;
        }

        private static List<IUpdateOverlaysContainer> operationWindows = new List<IUpdateOverlaysContainer>();
        private static Dictionary<IUpdateOverlaysContainer, UpdateMode> subscribedWindows = new Dictionary<IUpdateOverlaysContainer, UpdateMode>();

        public static bool InOperationMode
        {
            get
            {
                return operationWindows.Count > 0;
            }
        }

        public static void StartOperationMode(IUpdateOverlaysContainer wnd)
        {
            // Duplicates are ignored, so a single FinishOperationMode call takes the window out.
            if (operationWindows.Contains(wnd))
                return;
            operationWindows.Add(wnd);
        }

        public static void FinishOperationMode(IUpdateOverlaysContainer wnd)
        {
            operationWindows.Remove(wnd);
            // The flush also runs when the removed window was not registered, as long as the list
            // is then empty.
            if(!InOperationMode)
            {
                foreach (var w in subscribedWindows.Keys)
                {
                    if (subscribedWindows[w] == UpdateMode.UpdateAll)
                        w.UpdateImage(true);
                    else
                        w.UpdateOverlays(true);
                }
                subscribedWindows.Clear();
            }
        }

        public static bool IsOperationForWindow(IUpdateOverlaysContainer layoutWnd)
        {
            if (operationWindows.Contains(layoutWnd))
                return true;
            else
                return false;
        }
    }
}
