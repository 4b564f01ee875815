/*
 * Walks the RIS patients matched by a fixed name filter, each of their exams and each exam's
 * images. Every image header is loaded as XML, and its root element goes to
 * SeriesLoader.LoadSeriesAsync. A Ninject kernel built with TestsModule is held for the whole
 * walk.
 */
using System.Xml;
using Welsario.Framework;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Info;
using Ninject;
using NUnit.Framework;

namespace Welsario.MultiVox.BaseControllers.Tests.LoadSeriesFromDB
{
    [TestFixture]
    public class LoadSeriesFromDB
    {
        [Test]
        public void Load()
        {
            using (new StandardKernel(new TestsModule()))
            {
                // Logs in only when no connection exists yet, so an existing session is reused.
                if (RisInstance.Connection == null)
                    RisInstance.Login("", "");
                foreach (var patient in RisInstance.Connection.PatientList("Презентация", PatientFindType.Any))
                {
                    foreach (var exam in patient.Exams)
                    {
                        foreach (var image in RisInstance.Connection.GetImagesForExam(exam))
                        {
                            var xml = RisInstance.Ris.LoadImageHeader(image.Guid);
                            var doc = new XmlDocument();
                            doc.LoadXml(xml);
                            // The loader's return value is not kept; the call gets a null second
                            // argument and an empty progress sink.
                            SeriesLoader.LoadSeriesAsync(doc.DocumentElement, null, new EmptyIProgress());
                        }
                    }
                }
            }
        }
    }
}
