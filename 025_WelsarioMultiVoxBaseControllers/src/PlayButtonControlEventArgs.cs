using System;

namespace Welsario.MultiVox.BaseControllers
{
    #region Event Argument structure
    /// <summary>
	/// Valores del estado de los controles
	/// </summary>
    public class PlayButtonControlEventArgs : EventArgs
    {
        /// <summary>
        /// Identifies which play button control event was raised.
        /// </summary>
        public PlayButtonControlEvent Event;

        public PlayButtonControlEventArgs(PlayButtonControlEvent Event)
        {
            this.Event = Event;
        }
    }
    #endregion
}
