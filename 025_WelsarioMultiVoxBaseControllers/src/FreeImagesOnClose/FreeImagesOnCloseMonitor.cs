/*
 * Frees the cached image buffers of a series a configured number of seconds after it leaves the
 * default series list. The constructor subscribes to SeriesRemoved, delays each event, and runs
 * FreeSeries on the creating thread; Dispose ends the subscription.
 */
using System;
using System.Reactive.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;

namespace Welsario.MultiVox.BaseControllers.FreeImagesOnClose {
	public class FreeImagesOnCloseMonitor : IDisposable {		
		IDisposable watcher;

		public FreeImagesOnCloseMonitor() {
			watcher = Observable
				.FromEventPattern<Welsario.Imaging.SeriesEventArgs>(h => { Welsario.Imaging.ImageSeriesList.Default.SeriesRemoved += h; }, h => { Welsario.Imaging.ImageSeriesList.Default.SeriesRemoved -= h; })
				.Delay(TimeSpan.FromSeconds(Welsario.Framework.SerializableSettings<Welsario.MultiVox.Configuration.LocalSettings>.Instance.RemoveSeriesFromCacheOnClose_TimeOffsetSec))
				// Back on the thread that built the monitor (the UI thread of the WinForms viewer).
				.ObserveOn(System.Threading.SynchronizationContext.Current ?? new System.Threading.SynchronizationContext())
				.Subscribe(w => { FreeSeries(w.EventArgs.Series); });
		}

		private void FreeSeries(Welsario.Imaging.ImageSeries imageSeries) {
            // A series added back to the list during the delay is skipped, so a reopened series
            // keeps its buffers.
            if (imageSeries != null && Welsario.Imaging.ImageSeriesList.Default.Contains(imageSeries) == false)
            {
				foreach (Welsario.Imaging.Image image in imageSeries) {
                    Welsario.Imaging.DirectImageBufferProxy.RemoveFromCache(image.Data);
				}
			}
		}

		public void Dispose() {
			watcher.Dispose();
		}
	}
}
