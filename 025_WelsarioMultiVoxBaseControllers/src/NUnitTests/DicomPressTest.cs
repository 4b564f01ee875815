/*
 * Runs DicomPress.ProcessImageSeries ten times, each time on a new series holding one blank
 * 512×512 Y2 image with a made-up patient and a "US" exam. It has no asserts, so the test passes
 * whenever all ten runs finish without throwing.
 */
using Welsario.Imaging;
using Welsario.MultiVox.Info;
using NUnit.Framework;
using System;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.BaseControllers.NUnitTests
{
    [TestFixture]
    public class DicomPressTest
    {
        [Test]
        public void Dicom10TimesPress()
        {
            for (int c = 0; c < 10; c++)
            {
                var series = new ImageSeries(new Image(512, 512, Welsario.Imaging.PixelFormat.Y2));
                var patient = new Patient()
                {
                    BirthDate = DateTime.Now,
                    FirstName = "Имя",
                    LastName = "Фамилия",
                    PatientID = "020202",
                    Sex = 1,
                };
                var exam = new Exam() { Modality = "US" };
                DicomPress.ProcessImageSeries(series, patient, exam);
            }
        }

    }
}
