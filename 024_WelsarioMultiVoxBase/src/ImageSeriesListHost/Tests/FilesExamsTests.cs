/*
 * NUnit fixture that loads DICOM test folders through the folder loader into one ImageSeriesList.
 * It checks that the host database built over that list reports the expected exams, images and
 * mammography types, and that images can be loaded and thumbnailed. Every test repeats the same
 * setup: build a Ninject kernel from three modules, bind the list as a constant, load the folder,
 * take the patient GUID from the first series and query IHostDataBase. Test data paths are
 * relative to the working directory.
 */
using System;
using System.Linq;
using Welsario.Dicom.Lib;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.MultiVox.Base.DbHost;
using Welsario.MultiVox.Base.FolderLoader;
using Welsario.MultiVox.Base.FolderLoader.Base;
using Welsario.MultiVox.Info;
using Ninject;
using NUnit.Framework;
using Image = Welsario.MultiVox.Base.DbHost.Image;

namespace Welsario.MultiVox.Base.ImageSeriesListHost.Tests
{
    using ImageType = Welsario.MultiVox.Base.DbHost.ImageType;

    [TestFixture, Category("AUTO")]
    class FilesExamsTests
    {
        [Test]
        [TestCase(@"..\TestsData\Dicom\MG\01\")]
        [TestCase(@"..\TestsData\Dicom\MG\02\")]
        public void TestImageLoader(string folder)
        {
            // disp is the outer using, so the kernel is disposed first and the loaded series
            // registered in disp are disposed last.
            using (var disp = new DisposableList())
            using (var kernel = new Ninject.StandardKernel(new FolderLoader.Module(), new Module(), new DbHost.Module()))
            {
                ImageSeriesList imageSeriesList = new ImageSeriesList();
                // The binding must come before the kernel.Get calls so that resolved services
                // taking an ImageSeriesList receive this same instance, which is filled only
                // afterwards.
                kernel.Bind<ImageSeriesList>().ToConstant(imageSeriesList);
                IFolderLoader folderLoader = kernel.Get<IFolderLoader>();


                foreach (var limageSeries in folderLoader.LoadFromFolder(folder))
                {
                    imageSeriesList.Add(limageSeries);
                    // Registers the series in disp so it is disposed at the end of the test.
                    limageSeries.To(disp);
                }

                // First throws if the folder produced no series; only the first series' patient is
                // queried, so series of other patients in the folder are not checked.
                var patientUID = imageSeriesList.First().InfoEx.As<Information>().Patient.Guid.ToString();

                var hostDataBase = kernel.Get<IHostDataBase>();

                // Flattens the images of every exam for that patient into one array.
                var images = hostDataBase.GetExams(patientUID).SelectMany(q => hostDataBase.GetImages(q)).ToArray();

                var imageLoader = kernel.Get<IImageLoader>();

                foreach (var image in images)
                {
                    var loadedImage = imageLoader.LoadImage(image, new EmptyIProgress()).First();
                    // Only the first frame yielded for each image is checked; equal Max and Min
                    // would mean a flat image.
                    Assert.IsTrue(loadedImage.Max != loadedImage.Min, "Loaded image || Min == 0 || Max == 0");
                }
            }
        }

        [Test]
        [TestCase(@"..\TestsData\Dicom\MG\01\", 128, 128)]
        [TestCase(@"..\TestsData\Dicom\MG\02\", 128, 128)]
        public void CreateThumbnails(string folder, int preferredSizeX, int preferredSizeY)
        {
            using (var disp = new DisposableList())
            using (var kernel = new Ninject.StandardKernel(new FolderLoader.Module(), new Module(), new DbHost.Module()))
            {
                ImageSeriesList imageSeriesList = new ImageSeriesList();
                kernel.Bind<ImageSeriesList>().ToConstant(imageSeriesList);
                IFolderLoader folderLoader = kernel.Get<IFolderLoader>();


                foreach (var limageSeries in folderLoader.LoadFromFolder(folder))
                {
                    imageSeriesList.Add(limageSeries);
                    limageSeries.To(disp);
                }

                var patientUID = imageSeriesList.First().InfoEx.As<Information>().Patient.Guid.ToString();

                var hostDataBase = kernel.Get<IHostDataBase>();

                var images = hostDataBase.GetExams(patientUID).SelectMany(q => hostDataBase.GetImages(q)).ToArray();

                // A null UID would make the loader's UID parsing throw, so this is checked before
                // any thumbnail is made.
                Assert.That(images.All(q => q.UID != null), "Images UIDs empty");

                var thumbnailProvider = kernel.Get<IImageThumbnailProvider>();

                foreach (var image in images)
                {
                    // The caller owns the returned buffer, so each thumbnail is disposed here.
                    using (ImageBuffer thumbnailImage = thumbnailProvider.CreateBufferWithThumbnail(image, new System.Drawing.Size(preferredSizeX, preferredSizeY)))
                    {
                        Assert.AreEqual(PixelFormat.BGR, thumbnailImage.Format);
                        Assert.IsNotNull(thumbnailImage);
                        // Wrapping the buffer in an Image gives access to Max and Min, which show
                        // whether the thumbnail is uniform.
                        using (var loadedImage = new Welsario.Imaging.Image(thumbnailImage))
                        {
                            Assert.IsTrue(loadedImage.Max != loadedImage.Min, "Loaded image || Min == 0 || Max == 0");
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Folder 01 expects four plain projections and no tomosynthesis sequence; folder 02
        /// expects four projections plus one tomosynthesis sequence.
        /// </summary>
        [Test]
        [TestCase(@"..\TestsData\Dicom\MG\01\", 4, 0)]
        [TestCase(@"..\TestsData\Dicom\MG\02\", 4, 1)]
        public void CheckMammoProjections(string folder, int expectedProjections, int expectedTomo)
        {
            using (var disp = new DisposableList())
            using (var kernel = new Ninject.StandardKernel(new FolderLoader.Module(), new Module(), new DbHost.Module()))
            {
                ImageSeriesList imageSeriesList = new ImageSeriesList();
                kernel.Bind<ImageSeriesList>().ToConstant(imageSeriesList);
                IFolderLoader folderLoader = kernel.Get<IFolderLoader>();


                foreach (var limageSeries in folderLoader.LoadFromFolder(folder))
                {
                    imageSeriesList.Add(limageSeries);
                    limageSeries.To(disp);
                }

                var patientUID = imageSeriesList.First().InfoEx.As<Information>().Patient.Guid.ToString();

                var hostDataBase = kernel.Get<IHostDataBase>();

                var images = hostDataBase.GetExams(patientUID).SelectMany(q => hostDataBase.GetImages(q)).ToArray();

                // A projection carries the Mammography flag without the MammographyTomosynthesis
                // flag, so an image with both flags is counted only in the tomo count below.
                Assert.AreEqual(expectedProjections, images.Where(q=> (q.ImageTypes & ImageType.Mammography) != 0 && (q.ImageTypes & ImageType.MammographyTomosynthesis) == 0).Count(), "Projections count");
                Assert.AreEqual(expectedTomo, images.Where(q => q.ImageTypes.HasFlag(ImageType.MammographyTomosynthesis)).Count(), "Tomo sequences count");
            }
        }

        /// <summary>
        /// A CT folder and a mammography folder are each expected to produce a single exam for
        /// their patient.
        /// </summary>
        [Test]
        [TestCase(@"..\TestsData\Dicom\CT\01\", 1)]
        [TestCase(@"..\TestsData\Dicom\MG\02\", 1)]
        public void CheckExams(string folder, int examsExpected)
        {
            using (var disp = new DisposableList())
            using (var kernel = new Ninject.StandardKernel(new FolderLoader.Module(), new Module(), new DbHost.Module()))
            {
                ImageSeriesList imageSeriesList = new ImageSeriesList();
                kernel.Bind<ImageSeriesList>().ToConstant(imageSeriesList);
                IFolderLoader folderLoader = kernel.Get<IFolderLoader>();


                foreach (var limageSeries in folderLoader.LoadFromFolder(folder))
                {
                    imageSeriesList.Add(limageSeries);
                    limageSeries.To(disp);
                }

                var patientUID = imageSeriesList.First().InfoEx.As<Information>().Patient.Guid.ToString();

                var hostDataBase = kernel.Get<IHostDataBase>();

                var exams = hostDataBase.GetExams(patientUID);

                Assert.AreEqual(examsExpected, exams.Count());
            }
        }
    }
}
