/*
 * Keeps a RadScrollBar and an ITimeStepsContainer in step both ways. The bar's range follows the
 * number of time steps. Container changes set the bar's value at once, while bar changes start a
 * 100 ms timer whose tick copies the bar's value into the container. Each side detaches its own
 * handler while writing the other, so neither change echoes back.
 */
using System;
using Welsario.MultiVox.Base.Models;
using Telerik.WinControls.UI;

namespace Welsario.MultiVox.Base.Controllers
{
	public class TrackBarToTimeStepsContainerBinder : IDisposable
	{
		private readonly RadScrollBar trackBar;
		private readonly ITimeStepsContainer stepsContainer;

		private readonly System.Windows.Forms.Timer updateTimer = new System.Windows.Forms.Timer { Interval = 100 };

		public TrackBarToTimeStepsContainerBinder(RadScrollBar trackBar, ITimeStepsContainer stepsContainer)
		{
			this.trackBar = trackBar;
			this.stepsContainer = stepsContainer;

			ItemsToScrollbar();

			trackBar.Scroll += trackBar_Scroll;

			stepsContainer.TimeStepChanged += state_TimeStepChanged;

			stepsContainer.TimeStepsChanged += stepsContainer_TimeStepsChanged;

			updateTimer.Tick += updateTimer_Tick;
		}

		void updateTimer_Tick(object sender, EventArgs e)
		{
			// Stopping first gives one write per Start, which reads the bar's value at tick time.
			updateTimer.Stop();
			StepToState();
		}

		void stepsContainer_TimeStepsChanged(object sender, EventArgs e)
		{
			ItemsToScrollbar();
		}

		private void ItemsToScrollbar()
		{
			trackBar.ValueChanged -= trackBar_ValueChanged;

			// With n steps the bar runs from 0 to n-1 and Maximum is set before Value. With none,
			// Value is zeroed before Maximum so it never exceeds it, and the bar is disabled.
			if (stepsContainer.TimeSteps.Length != 0)
			{
				trackBar.Maximum = stepsContainer.TimeSteps.Length - 1;
				trackBar.Value = stepsContainer.TimeStep;
			}
			else
			{
				trackBar.Value = 0;
				trackBar.Maximum = 0;
			}

			trackBar.Enabled = (stepsContainer.TimeSteps.Length != 0);

			trackBar.ValueChanged += trackBar_ValueChanged;
		}

		private void trackBar_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			updateTimer.Start();
		}

		private void trackBar_ValueChanged(object sender, EventArgs e)
		{
			updateTimer.Start();
		}

		private void StepToState()
		{
			stepsContainer.TimeStepChanged -= state_TimeStepChanged;
			stepsContainer.TimeStep = trackBar.Value;
			stepsContainer.TimeStepChanged += state_TimeStepChanged;
		}

		private void state_TimeStepChanged(object sender, EventArgs e)
		{
			trackBar.ValueChanged -= trackBar_ValueChanged;
			trackBar.Value = stepsContainer.TimeStep;
			trackBar.ValueChanged += trackBar_ValueChanged;
		}

		public void Dispose()
		{
			// Disposing the timer stops any pending tick, so no StepToState runs after unbinding.
			updateTimer.Dispose();

			trackBar.Scroll -= trackBar_Scroll;
			trackBar.ValueChanged -= trackBar_ValueChanged;
			stepsContainer.TimeStepChanged -= state_TimeStepChanged;
			stepsContainer.TimeStepsChanged -= stepsContainer_TimeStepsChanged;
		}
	}
}
