/*
 * Checks that a US series can be written back as DICOM with multiframe private data. The test
 * loads a series of at least five US frames and wraps each frame in a new image whose pixels come
 * from the original through VirtualProxy. Every copy gets one freshly built dataset, the copies
 * are passed to DicomPress.PressImages, and the center frame's file is read back into a
 * MultiVoxMultiFrameImageModule.
 */
using System.IO;
using System.Linq;
using Welsario.Dicom.Imaging;
using Welsario.Dicom.Lib;
using Welsario.Imaging;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Base.DicomDataSetBuilder;
using Welsario.MultiVox.Base.Testing;
using NUnit.Framework;
using Ninject;

namespace Welsario.MultiVox.BaseControllers.Tests.USDicomWrite
{
    [TestFixture]
    public class USDicomWriteTest
    {
        [Test, RequiresSTA]
        public void LoadImageAndWrite()
        {
            using (var kernel = new StandardKernel(new TestsModule()))
            {
                var series = kernel.Get<ISeriesLoader>().LoadSeries(5, "US", TestConsts.US_Filter);
                var copySeries = new ImageSeries(series.Select(w => GetModifiedImage(w)).ToArray());
                var new_data_set = CreateDataSet(copySeries, series.CenterFrame.DataSet);
                // Every frame gets the same DicomDataSet instance, so a change made to it through
                // one frame shows in all of them.
                copySeries.ToList().ForEach(w => w.DataSet = new_data_set);
                DicomPress.PressImages(copySeries.ToArray());
                var w2 = new MultiVoxMultiFrameImageModule(GetDataSetFromFile(copySeries.CenterFrame.Data));
            }
        }

        private DicomDataSet GetDataSetFromFile(IImageBuffer iImageBuffer)
        {
            // The casts expect a DirectImageBufferProxy over a DCMImageBufferStore; with any other
            // type, `as` yields null and the FileName access throws NullReferenceException.
            using (
                var file =
                    new FileStream(((iImageBuffer as DirectImageBufferProxy).BufferStore as DCMImageBufferStore).FileName, FileMode.Open, FileAccess.Read,
                        FileShare.Read))
            using (var reader = new DicomFileReader(file))
                return reader.ReadDataSet();
        }

        private Image GetModifiedImage(Image w)
        {
            // The proxy holds a reference to the source buffer, so the new image's pixels are
            // copied from it only when the store restores them.
            var virtualProxy = new VirtualProxy(w.Data);
            return new Image(new DirectImageBufferProxy(w.Width, w.Height, w.Format, virtualProxy));
        }

        private static DicomDataSet CreateDataSet(ImageSeries series, DicomDataSet sourceDataSet)
        {
            // Data for the five listed module types is taken from sourceDataSet and written into
            // an empty dataset. SOP common data then gets a freshly generated instance UID, so the
            // result differs from the source there.
            var compositeBuilder = new CompositeBuilder();
            var modulesDataSetBuilder = new ModulesDataSetBuilder(sourceDataSet);
            modulesDataSetBuilder.AddModuleType(typeof (StudyModule));
            modulesDataSetBuilder.AddModuleType(typeof (PatientModule));
            modulesDataSetBuilder.AddModuleType(typeof (ImageModule));
            modulesDataSetBuilder.AddModuleType(typeof (SeriesModule));
            modulesDataSetBuilder.AddModuleType(typeof (CineModule));
            compositeBuilder.AddBuilder(modulesDataSetBuilder);

            var dataSet = new DicomDataSet();
            compositeBuilder.UpdateDataSet(dataSet);

            new SOPCommonModule(sourceDataSet) { SOPInstanceUID = DicomLib.NewUID("1.2.643.18619941") }.UpdateDataSet(dataSet);

            var multiVoxMultiFrameImageModule = Base.DicomExport.MultiVoxPrivatePostProcessing.GetMultiVoxMultiFrameImageModule(series);

            var width = 100;
            var height = 200;
            multiVoxMultiFrameImageModule.USFieldRoi = new[] {10, 20, width, height};
            multiVoxMultiFrameImageModule.USFieldType = "ONE";
            // The size is width × height × 4 bytes per frame; for 5 frames that is 100 × 200 × 4 ×
            // 5 = 400000 bytes. Each byte is index % 255, so values run 0–254 and start over at
            // index 255.
            multiVoxMultiFrameImageModule.USField = new byte[width * height * 4 * series.Count].Select(
                (w, index) => (byte) (index%255)).ToArray();
            multiVoxMultiFrameImageModule.UpdateDataSet(dataSet);


            return dataSet;
        }
    }

    public class VirtualProxy : IImageBufferStore
    {
        readonly IImageBuffer sourceBuffer;

        public VirtualProxy(IImageBuffer sourceBuffer)
        {
            this.sourceBuffer = sourceBuffer;
        }

        /// <summary>
        /// Copies the whole source buffer into the target while holding the source's buffer scope,
        /// which is released when the using block ends.
        /// </summary>
        public void Restore(ImageBuffer buffer)
        {
            using (var bufferLock = sourceBuffer.GetBufferScope())
            {
                ImageBuffer.Copy(bufferLock.Buffer, buffer);
            }
        }
    }
}
