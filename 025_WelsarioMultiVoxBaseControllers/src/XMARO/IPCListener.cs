/*
 * Receives notices of finished images from another process over .NET Remoting and turns them into
 * image series. Video files are built as multi-frame series and other files as single-image
 * series. Building and DICOM arranging run as a background task. Adding the result to
 * ImageSeriesList, or logging a failure, runs on the scheduler captured by InitListener.
 */
using System;
using System.Threading.Tasks;
using Welsario.Imaging;
using Welsario.MultiVox.BaseControllers.XMARO.DicomArrange;
using Welsario.MultiVox.BaseControllers.XMARO.ImageBuilders;
using Welsario.MultiVox.Base.XMARU;
using Welsario.Framework;

using Welsario.EntLib.Logging;


namespace Welsario.MultiVox.BaseControllers.XMARO
{
	
	public class IPCListener : MarshalByRefObject, IXMARUListener
	{
		/// <summary>
		/// The field is static because SingleCall remoting creates a new instance for each call,
		/// and every instance must share the UI scheduler.
		/// </summary>
		private static TaskScheduler uiScheduler;

		public void ImageComplete(string filePath, XMARUImageParameters imParameters)
		{
			ISeriesBuilder seriesBuilder;
			IDicomArranger dicomArranger;
			if (imParameters.IsVideo)
			{
				seriesBuilder = new MultiframeBuilder(filePath);
				dicomArranger = new MultiFrameArrange();
			}
			else
			{
				seriesBuilder = new SingleImageBuilder(filePath);
				dicomArranger = new SingleFileArrange();
			}
			// ImageComplete returns without waiting for the series to be built.
			Task.Factory.StartNew(() =>
				{
					var series = seriesBuilder.BuildSeries();
					dicomArranger.ArrangeSeries(series);
					return series;
				}).ContinueWith(tr =>
					{
						// A failed build or arrange is logged: the series is not added
						// and the exception is not rethrown.
						if(tr.Exception == null)
							ImageSeriesList.Default.Add(tr.Result);
						else
							Log.Write(tr.Exception);
					}, uiScheduler);
		}

		/// <summary>
		/// Must be called on a thread with a synchronization context, normally the UI thread,
		/// before any call arrives. FromCurrentSynchronizationContext throws when there is none.
		/// </summary>
		public static void InitListener()
		{
			uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();
            System.Runtime.Remoting.RemotingConfiguration.RegisterWellKnownServiceType( typeof( IPCListener ), "XMARUListener", System.Runtime.Remoting.WellKnownObjectMode.SingleCall );
		}
	}
}
