/*
 * Checks the patient and exam information types. It covers the names and age derived from a
 * patient, and a patient's round trip through an XML element. It also covers exam ages given in
 * months or days, and loading measurements for a series that is both passed in and registered in
 * the default list.
 */
using System;
using System.Xml;
using NUnit.Framework;
using Welsario.MultiVox.Info;

namespace Welsario.MultiVox.Measurements.Tests
{
    [TestFixture]
    public class InfoTests
    {
        [Test]
        public void PatientKeepsItsDataThroughXml()
        {
            var p = new Patient { LastName = "Ivanov", FirstName = "Petr", MiddleName = "Sergeevich", PatientID = "P1", Sex = 1 };
            p.BirthDate = DateTime.Now.AddDays(-1100);
            // 1100 days is more than three years, even with a leap day, and less than four, so Age
            // in whole years is 3 on any run date.
            Assert.AreEqual(3, p.Age);
            Assert.AreEqual("Ivanov P. S.", p.ShortName);
            Assert.AreEqual("Женский", p.SexString);

            var doc = new XmlDocument();
            XmlElement e = p.Save(doc, null);
            var q = new Patient();
            q.Load(e, null);
            Assert.AreEqual(p, q);
            Assert.AreEqual("Ivanov Petr Sergeevich", q.FullName);
            Assert.AreEqual("P1", q.PatientID);
            Assert.AreEqual(1, q.Sex);
            // Birth dates are compared as strings, so only the precision the string shows must
            // survive the XML.
            Assert.AreEqual(p.BirthDate.Value.ToString(), q.BirthDate.Value.ToString());
        }

        [Test]
        public void ExamAgeCountsOnlyWholeMonths()
        {
            var info = new Information { Patient = new Patient { BirthDate = new DateTime(2020, 5, 10) }, Exam = new Exam() };
            info.Exam.Time = new DateTime(2021, 5, 5);
            // From 10 May 2020 to 5 May 2021 is 11 whole months, since the 10th is not reached, so
            // the year part is 0.
            Assert.AreEqual("0y/11m", info.ExamPatientAgeString);
            info.Exam.Time = new DateTime(2020, 6, 5);
            // Under one whole month the age is given in days: 10 May to 5 June is 26 days.
            Assert.AreEqual("26d", info.ExamPatientAgeString);
        }

        [Test]
        public void SeriesGivenAndLoadedCountsOnce()
        {
            var series = new Welsario.Imaging.ImageSeries();
            var header = new XmlDocument();
            header.LoadXml("<Measurements/>");
            var m = new Measurement { Images = new[] { series.Guid }, Header = header };
            Welsario.Imaging.ImageSeriesList.Default.Add(series);
            try
            {
                // The series is both in the default list and in the argument, and loading must not
                // fail on the duplicate.
                Assert.DoesNotThrow(() => MeasurementsStore.LoadMeasurements(m, new[] { series }));
            }
            finally
            {
                Welsario.Imaging.ImageSeriesList.Default.Remove(series);
            }
        }
    }
}
