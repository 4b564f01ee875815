/*
 * Integration test against the RIS connection. It finds the latest exam of a patient by last name
 * and loads that exam's first image into a series. It then uses the kernel's host database and
 * image loader to check that each listed image of that patient loads with differing minimum and
 * maximum values.
 */
using System;
using System.Linq;
using Welsario.DbConnection;
using Welsario.Imaging;
using Welsario.MultiVox.Base.DbHost;
using Welsario.MultiVox.Base.Logs;
using Welsario.MultiVox.Info;
using NUnit.Framework;
using Ninject;

namespace Welsario.MultiVox.Base.RisDbHost.Tests
{
    [TestFixture]
    internal class QueryLastImagesTest
    {
        /// <summary>
        /// Runs on a single-threaded apartment thread, as RequiresSTA requests.
        /// </summary>
        [TestCase("Маммо"), Test, RequiresSTA]
        public void TestLastImages(string patientName)
        {
            using(new MVoxTestContextHelper(true, true))
            {
                using(IKernel kernel = new StandardKernel(new Module(), new DbHost.Module(), new LogsModule()))
                {
                    var patient = RisInstance.Connection.PatientList(patientName, PatientFindType.LastName).First();
                    // Ordering by Time and taking Last picks the most recent exam; First and Last
                    // throw when nothing is found, which fails the test.
                    var exam = RisInstance.Connection.GetExamsForPatient(patient).OrderBy(q => q.Time).Last();

                    var image = RisInstance.Connection.GetImagesForExam(exam).First();

                    ConnectionInfo conInfo = ConnectionInfo.Load();
                    // Bound before the first kernel.Get, so services resolved afterwards can
                    // receive this connection info.
                    kernel.Bind<ConnectionInfo>().ToConstant(conInfo);

                    ImageSeries imageSeries = new SeriesLoaderCore(new MultiVoxReadOnlyStreamFactory(conInfo), RisInstance.Ris).Load(RisInstance.Ris.LoadImageHeader(image.Guid));
                    imageSeries.InfoEx = RisInstance.Ris.GetInformation(image.Guid);

                    foreach (var series in imageSeries)
                    {
                        // Each series gets overlay info that wraps the InfoEx of the whole set.
                        series.InfoEx = new ImageOverlayInfo(series, imageSeries.InfoEx);
                    }

                    IHostDataBase risDb = kernel.Get<IHostDataBase>();
                    IImageLoader risLoader = kernel.Get<IImageLoader>();
                    
                    var exams = risDb.GetExams(patient.Guid.ToString());
                    // The loader and the host database must report the same HostID, and so must
                    // every exam.
                    Assert.AreEqual(risLoader.HostID, risDb.HostInfo.HostID);
                    foreach (DbHost.Exam findExam in exams)
                    {
                        Assert.AreEqual(findExam.HostID, risDb.HostInfo.HostID);
                        Console.WriteLine(new {Time = findExam.DateTime, findExam.HaveImages, findExam.Modality});
                        foreach (DbHost.Image findImage in risDb.GetImages(findExam))
                        {
                            Console.WriteLine(new {findImage.ImageTypes});
                            using (var loadedImage = risLoader.LoadImage(findImage, new EmptyIProgress()).First())
                            {
                                // A loaded image whose Min equals Max fails the test.
                                Assert.That(loadedImage.Min != loadedImage.Max);
                            }
                        }
                    }
                }
            }
        }
    }
}
