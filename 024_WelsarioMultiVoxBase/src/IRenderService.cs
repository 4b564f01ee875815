/*
 * WCF contract for server-side rendering. It produces thumbnails, renders a frame of a series at a
 * requested size with transform and LUT settings, and returns image info, an idle level and report
 * text. Every member is marked OperationContract.
 */
using System;
using System.ServiceModel;

namespace Welsario.MultiVox.Base
{
	[ServiceContract]
	public interface IRenderService
	{
		[OperationContract]
		bool Ping();

		[OperationContract]
		byte[] RenderPlukThumbnail(Guid seriesID);

		[OperationContract]
		RenderServiceResult RenderImage(
			Guid seriesID,
			int frameIndex,
			int destWidth,
			int destHeight,
			float[] imageTransform,
			LutParameters lutParameters);

		/// <summary>
		/// Returns the same result type as RenderImage, but all inputs travel in one RenderRequest
		/// object.
		/// </summary>
		[OperationContract]
		RenderServiceResult RenderImageEx(RenderRequest request);

	    [OperationContract]
	    ImageInfo GetImageInfo(Guid seriesID, int frameIndex);

		[OperationContract]
		int GetIdleLevel();

		[OperationContract]
		string GetReportString(Guid studyReport);
	}
}
