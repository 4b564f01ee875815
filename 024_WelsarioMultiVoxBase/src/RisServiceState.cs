/*
 * Holds a static RIS connection flag and raises an event whenever its value changes.
 */
using Welsario.EntLib.Logging;
using System;

namespace Welsario.MultiVox.Base
{
    public static class RisServiceState
    {
        private static bool risServiceConnected;

        public static bool RisServiceConnected
        {
            get
            {
                return risServiceConnected;
            }
            set
            {
                // Assigning the current value does nothing, so subscribers hear only about real
                // changes.
                if (value == risServiceConnected)
                {
                    return;
                }

                risServiceConnected = value;
                if (RisServiceConnectedChanged!=null)
                {
                    // The sender is null because the state is static and has no instance to pass.
                    RisServiceConnectedChanged(null, EventArgs.Empty);
                }

                Log.WriteVerbose("To RIS service connected");
            }
        }

        /// <summary>
        /// Изменилось состояние подключения к сервису
        /// </summary>
        public static event EventHandler RisServiceConnectedChanged;
    }
}
