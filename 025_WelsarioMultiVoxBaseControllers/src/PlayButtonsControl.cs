/*
 * Provides a playback toolbar whose four buttons each raise PlayEvent with their own Begin, Stop,
 * Play or End value, and do nothing when no handler is subscribed. A drop-down of fixed playback
 * rates is tied to the shared controller settings: the constructor shows the saved speed, and
 * every selection change writes the chosen rate back and saves at once. For layout scaling, the
 * control scales in both directions, while its button panel scales only vertically.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;

using Welsario.Framework;
using Welsario.MultiVox.Base;


namespace Welsario.MultiVox.BaseControllers
{
	#region Interface IPlayButtonsControl
	
	/// <summary>
	/// Interface for <see cref="PlayButtonsControl"/>.
	/// </summary>
	public partial interface IPlayButtonsControl
	{
	}
	#endregion
	
    [DefaultEvent("PlayEvent")]
    internal partial class PlayButtonsControl : UserControl, IPlayButtonsControl, ICustomScalingContainer
    {
        public event PlayButtonControlEventHandler PlayEvent;

        public PlayButtonsControl()
        {
            InitializeComponent();

            // Fill the play rate combo box.
            object[] playRates = new object[] { 80, 50, 30, 25, 12, 6, 3, 2, 1};
            // The items are boxed ints, so the selection handler can cast SelectedItem straight
            // back to int. That handler is already attached, so selecting the saved speed next may
            // fire it and re-save the same value.
            comboBox_PlaybackRate.Items.AddRange(playRates);

            // Initialize its value
            comboBox_PlaybackRate.SelectedItem = SerializableSettings<ControllersSettings>.Instance.PlaybackSpeed;

            new ControlAutoResizer(this, toolStrip1);
        }

        private void BeginBTN_Click(Object sender, EventArgs e)
        {
            if (PlayEvent != null)
                PlayEvent(new PlayButtonControlEventArgs(PlayButtonControlEvent.Begin));
        }

        private void StopBtn_Click(Object sender, EventArgs e)
        {
            if (PlayEvent != null)
                PlayEvent(new PlayButtonControlEventArgs(PlayButtonControlEvent.Stop));
        }

        private void PlayBtn_Click(Object sender, EventArgs e)
        {
            if (PlayEvent != null)
                PlayEvent(new PlayButtonControlEventArgs(PlayButtonControlEvent.Play));
        }

        private void EndBtn_Click(Object sender, EventArgs e)
        {
            if (PlayEvent != null)
                PlayEvent(new PlayButtonControlEventArgs(PlayButtonControlEvent.End));
        }

        private void comboBox_PlaybackRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            SerializableSettings<ControllersSettings>.Instance.PlaybackSpeed = (int) comboBox_PlaybackRate.SelectedItem;
            SerializableSettings<ControllersSettings>.Instance.Save();
        }
        
        #region Implementation of ICustomScalingContainer

		public Direction MainScalingDirection
		{
			get
			{
				return Direction.Both;
			}
		}
		
		public IDictionary<Control, Direction> ScalingItems
		{
			get
			{
			    // A new dictionary is built on each read, so changes a caller makes to it do not
			    // affect the control.
			    return new Dictionary<Control, Direction>
			    {
			        {panel1, Direction.Vertical}
			    };
			}
		}
        
        #endregion
    }
}
