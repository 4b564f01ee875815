/*
 * Turns an asynchronous series load into a blocking call. The caller waits on a shared event until
 * the report signals completion, then receives the series, or null if loading failed. The
 * class-wide lock keeps the single event from being used by two loads at once.
 */
#region Using Directives

using System;
using System.Threading;
using Welsario.Imaging;

#endregion

namespace Welsario.MultiVox.Base
{
	public static class SyncSeriesLoader
	{
		private static ManualResetEvent completeEvent = new ManualResetEvent(false);
		public static ImageSeries LoadSeries(Guid guid, IRis ris)
		{
			lock(typeof(SyncSeriesLoader))
			{
				// The event must be reset before the load starts, or a signal left from the
				// previous call would release the wait early.
				completeEvent.Reset();
				var report = new Welsario.MultiVox.BaseControllers.SyncSeriesLoader.SyncLocalCacheReport(ris);
				report.SeriesLoadingComplete += syncSeriesLoader_SeriesLoadingComplete;
								
				ris.PutDbImageSeries(guid, report);
				completeEvent.WaitOne();
				if (report.LoadingFailed)
					return null;
				return report.Series;
			}
		}

		private static void syncSeriesLoader_SeriesLoadingComplete(object sender, EventArgs e)
		{
			completeEvent.Set();
		}
	}
}
