/*
 * Prepares a video series for DICOM export as a multi-frame object. A single data set is built
 * with SOP common and series modules, plus a cine module when the series has a non-zero cine rate.
 * Every frame is given that data set. A MultiFrameContextFactory is then attached to the series so
 * that export uses MultiFrameContext.
 */
using System;
using System.Linq;
using Welsario.Dicom.Lib;
using Welsario.Imaging;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers.XMARO.DicomContexts;

namespace Welsario.MultiVox.BaseControllers.XMARO.DicomArrange
{
	class MultiFrameArrange : IDicomArranger
	{
		[Ninject.Inject]
		public void ArrangeSeries(ImageSeries series)
		{
			var dataSet = new DicomDataSet();
			CreateSOPCommonModule(series.CenterFrame).UpdateDataSet(dataSet);
			CreateSeriesModule(series.CenterFrame).UpdateDataSet(dataSet);
			// The cine module is added only for a non-zero rate, because FrameTime divides by it.
			// For example, a rate of 25 gives a FrameTime of 1000 / 25 = 40 ms.
			if(MultiVoxAttached<ImageSeries, XmaruInfo>.Default[series].CineRate != 0)
			CreateCineModule(series).UpdateDataSet(dataSet);
			// Every frame gets the same dataSet, so the UIDs and numbers requested below are
			// shared by all frames of the series.
			series.ToList().ForEach(w => w.DataSet = dataSet);
			// Export later reads this attached factory to choose how the series is written.
			MultiVoxAttached<ImageSeries, Base.DicomExport.IDicomExportContextFactory>.Default[series] = new MultiFrameContextFactory();
		}

		private CineModule CreateCineModule(ImageSeries  series)
		{
			return new CineModule
			{
				CineRate = MultiVoxAttached<ImageSeries, XmaruInfo>.Default[series].CineRate,
				FrameTime = 1000.0f / MultiVoxAttached<ImageSeries, XmaruInfo>.Default[series].CineRate
			};
		}

		/// <summary>
		/// Modality is fixed to "RF". Each call requests a new series number and generates a new
		/// series UID.
		/// </summary>
		static SeriesModule CreateSeriesModule(Image image)
		{
			return new SeriesModule
			{
				Modality = "RF",
				SeriesDate = DateTime.Now.Date,
				SeriesNumber = MultiVox.Base.Traces.SeriesNumberRequestTrace.RequestSeriesNumber(),
				SeriesTime = DateTime.Now.TimeOfDay,
				SeriesInstanceUID = DicomLib.NewUID("1.2.643.18619941.3")
			};
		}

		static SOPCommonModule CreateSOPCommonModule(Image image)
		{
			var module = new SOPCommonModule
			{
				InstanceCreationTime = DateTime.Now.TimeOfDay,
				InstanceCreationDate = DateTime.Now.Date,
				InstanceCreatorUID = "DICOM_MULTIVOX",
			};
			// Only the Y and Y2 pixel formats are accepted. Any other format throws, and the
			// exception leaves ArrangeSeries before any frame is given a data set.
			if (image.Format == PixelFormat.Y)
				module.SOPClassUID = "1.2.840.10008.5.1.4.1.1.7.2"; //Multiframe secondary capture
			else if (image.Format == PixelFormat.Y2)
				module.SOPClassUID = "1.2.840.10008.5.1.4.1.1.7.3"; //Multiframe b/w secondary capture
			else
				throw new ArgumentException("Format Y and Y2 supported only");
			module.ImageNumber = MultiVox.Base.Traces.ImageNumberRequestTrace.RequestImageNumber();
			module.SOPInstanceUID = DicomLib.NewUID("1.2.643.18619941.3");
			return module;
		}
	}
}
