using System.Reflection;
using System.Windows.Forms;
namespace Welsario.Imaging.Base
{
    /// <summary>
    /// Mono ends every modal loop (ShowDialog, MessageBox) by marking its thread as having no
    /// message loop, although the outer loop still runs, so Application.MessageLoop stays false
    /// afterwards and the group controllers stop following the active windows. This filter sees
    /// every message a loop takes and sets the thread's flag again; where the flag holds, as on
    /// .NET, it does nothing.
    /// </summary>
    class MessageLoopFilter : IMessageFilter
    {
        static bool added;

        /// <summary>
        /// Adds the filter once
        /// </summary>
        public static void Add()
        {
            if (added) return;
            added = true;
            Application.AddMessageFilter(new MessageLoopFilter());
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (!Application.MessageLoop)
            {
                var thread = typeof(Application).GetNestedType("MWFThread", BindingFlags.NonPublic);
                if (thread != null)
                    thread.GetProperty("MessageLoop").SetValue(thread.GetProperty("Current").GetValue(null, null), true, null);
            }
            return false;
        }
    }
}
