/*
 * Checks the images that the host database returns for one patient, using a Ninject kernel bound
 * to the stored connection settings. The patient is the first one whose last name matches the test
 * case argument, and the images come from all of that patient's exams.
 */
using System;
using System.Linq;

using Welsario.MultiVox.Info;

using Welsario.MultiVox.Base.RisDbHost;
using Welsario.MultiVox.Base.RisDbHost.Processing;
using Welsario.MultiVox.Base.DbHost;

using Ninject;
using Ninject.Parameters;
using Ninject.Modules;

using NUnit.Framework;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Base.Mammography;

namespace Welsario.MultiVox.Base.RisDbHost.Tests
{
    using ImageType = Welsario.MultiVox.Base.DbHost.ImageType;

    [TestFixture]
    class TestDb
    {
        [Test]
        [TestCase("Маммо")]
        public void Test(string patientLikeName)
        {
            using (new MVoxTestContextHelper(true, true))
            {
                using (StandardKernel kernel = new StandardKernel(new Module()))
                {
                    var info = DbConnection.ConnectionInfo.Load();
                    kernel.Bind<DbConnection.ConnectionInfo>().ToConstant(info);

                    // First throws if no patient's last name matches the test case argument.
                    var patient = RisInstance.Connection.PatientList(patientLikeName, PatientFindType.LastName).First();

                    var db = kernel.Get<IHostDataBase>();
                    var exams = db.GetExams(patient.Guid.ToString()).OrderBy(w => w.DateTime);

                    var images = exams.SelectMany(q => db.GetImages(q)).ToArray();

                    foreach (var image in images)
                    {
                        Console.WriteLine("{0:E}".F(image.ImageTypes));
                    }

                    // Uses integer division, so 9 images over 2 exams gives 4 and passes, while 12
                    // over 2 gives 6 and fails; zero exams throws instead.
                    var n = images.Count() / exams.Count();
                    Assert.That(n >= 4 && n <= 5);

                    // At least one image must have the tomosynthesis flag set in its ImageTypes.
                    Assert.That(images.Any(q => (q.ImageTypes & ImageType.MammographyTomosynthesis) != 0));

                    // Every image must have a first short DICOM data set whose projection can be
                    // determined.
                    Assert.That(images.All(q => q.ShortDicomDataSets.First().GetProjection().HasValue));
                }
            }
        }
    }
}
