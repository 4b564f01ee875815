using System.Threading;

namespace Welsario.MultiVox.DicomViewer
{
    /// <summary>
    /// Named system events shared by all copies of the program.
    /// </summary>
    internal static class NamedEvents
    {
        /// <summary>
        /// Opens the event of that name when another process made it, else creates it with the
        /// given state and reset mode.
        /// </summary>
        public static EventWaitHandle OpenOrCreate(string name, bool initialState, EventResetMode mode)
        {
            EventWaitHandle handle;
            if (EventWaitHandle.TryOpenExisting(name, out handle))
                return handle;
            return new EventWaitHandle(initialState, mode, name);
        }
    }
}
