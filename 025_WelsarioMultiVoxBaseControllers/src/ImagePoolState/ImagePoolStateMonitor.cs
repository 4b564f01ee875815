/*
 * Polls the image buffer pool every two seconds on a timer thread and acts only when the free
 * fraction has moved more than 0.05 from the last reported value. It then logs the sizes and
 * forces a collection below half free. Below a fifth it also posts a second collection and a
 * warning form to the main context, because the callback does not run on the UI thread.
 */
using Welsario.EntLib.Logging;
using Welsario.Imaging;
using Welsario.MultiVox.BaseControllers.ExclamationController;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers.Properties;
using System;
using System.Threading;

namespace Welsario.MultiVox.BaseControllers.ImagePoolState
{
	public class ImagePoolStateMonitor : IDisposable
	{
		private Timer availableTimer;

		private long freeMB;

		private float lastReported;

		public ImagePoolStateMonitor()
		{
			availableTimer = new Timer(TimerTick, null, TimeSpan.FromSeconds(2), TimeSpan.FromSeconds(2));
		}

		public void Dispose()
		{
			if (availableTimer != null)
			{
				availableTimer.Dispose();
				availableTimer = null;
			}
		}

		private void TimerTick(object state)
		{
			if (ImageBuffer.ImageBufferPool != null)
			{
				freeMB = ImageBuffer.ImageBufferPool.FreeSize;
				var newFrac = ((float)freeMB / (float)ImageBuffer.ImageBufferPool.PoolSize);
				// lastReported starts at 0, so a first reading of 0.8 reports. After that, 0.77 is
				// ignored and 0.74 reports.
				if (System.Math.Abs(lastReported - newFrac) > 0.05f)
				{
					lastReported = newFrac;
					Log.WriteVerbose(string.Format("Pool free memory {0}/{1} Mb ({2:n2}%):",
						freeMB / (1024 * 1024),
						ImageBuffer.ImageBufferPool.PoolSize / (1024 * 1024),
						lastReported * 100));
					
					if (lastReported < 0.5)
					{
						GC.Collect();
					}

					if (lastReported < 0.2)
					{
						MultiVoxInstance.MainContext.Post(a =>
							{
								GC.Collect();
								new ExclamationForm(Resources.String_LowImagePoolFreeSpace).Show(MultiVoxInstance.MainForm);
							}, null);
					}
				}
			}
		}
	}
}
