/*
 * Prepares a single still image for DICOM export. It builds a data set from SOP common and series
 * modules, with Modality "CR", a fixed SOP class, and the smallest and largest pixel values taken
 * from the center frame. That data set is assigned to every image in the series. A
 * SingleContextFactory is attached so that export uses SingleContext.
 */
using System;
using System.Linq;
using Welsario.Dicom.Lib;
using Welsario.Imaging;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers.XMARO.DicomContexts;

namespace Welsario.MultiVox.BaseControllers.XMARO.DicomArrange
{
	class SingleFileArrange : IDicomArranger
	{
		public void ArrangeSeries(ImageSeries series)
		{
			var dataSet = new DicomDataSet();
			// Unlike the multi-frame arranger, the SOP class here does not depend on pixel format,
			// and there is no cine module.
			CreateSOPCommonModule().UpdateDataSet(dataSet);
			CreateSeriesModule(series.CenterFrame).UpdateDataSet(dataSet);
			series.ToList().ForEach(w => w.DataSet = dataSet);
			MultiVoxAttached<ImageSeries, Base.DicomExport.IDicomExportContextFactory>.Default[series] = new SingleContextFactory();
		}

		static SeriesModule CreateSeriesModule(Image image)
		{
			return new SeriesModule
			{
				Modality = "CR",
				SeriesDate = DateTime.Now.Date,
				SeriesNumber = MultiVox.Base.Traces.SeriesNumberRequestTrace.RequestSeriesNumber(),
				SeriesTime = DateTime.Now.TimeOfDay,
				SmallestPixelValue = image.Min,
				LargestPixelValue = image.Max,
				SeriesInstanceUID = DicomLib.NewUID("1.2.643.18619941.3")
			};
		}

		private static SOPCommonModule CreateSOPCommonModule()
		{
			return new SOPCommonModule
			{
				InstanceCreationTime = DateTime.Now.TimeOfDay,
				InstanceCreationDate = DateTime.Now.Date,
				InstanceCreatorUID = "DICOM_MULTIVOX",
				SOPClassUID = "1.2.840.10008.5.1.4.1.1.1",
				ImageNumber = MultiVox.Base.Traces.ImageNumberRequestTrace.RequestImageNumber(),
				SOPInstanceUID = DicomLib.NewUID("1.2.643.18619941.3")
			};
		}
	}
}
