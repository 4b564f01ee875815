/*
 * Checks how SeriesBrowserControl groups series from the shared ImageSeriesList.Default into
 * patient tabs. Each series gets its information from a small DICOM data set through
 * InformationBuilder.MakeInformation, and the browser is created before the series are added. Tabs
 * without a Patient are left out of every check. Each test clears the shared list before and after
 * it runs, and the tab-style test restores the shared UI setting in finally.
 */
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using Welsario.Dicom.Lib;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.MultiVox.Configuration;
using Welsario.MultiVox.Info;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.SeriesBrowserControl.Tests
{
    [TestFixture, RequiresSTA]
    public class StudyTabsTests
    {
        /// <summary>
        /// A one-frame series with the information the file loader builds from its data set.
        /// </summary>
        static ImageSeries Series(string modality, string studyUID)
        {
            var ds = new DicomDataSet();
            ds.Add(new DicomElement(0x00080060, DicomLib.VR.CS, modality));
            ds.Add(new DicomElement(0x00100010, DicomLib.VR.PN, "Doe^John"));
            ds.Add(new DicomElement(0x00100020, DicomLib.VR.LO, "P001"));
            ds.Add(new DicomElement(0x0020000D, DicomLib.VR.UI, studyUID));
            var series = new ImageSeries(new Image(2, 2, PixelFormat.Y));
            // InfoEx holds what MakeInformation derives from the modality, patient and study
            // attributes set above.
            series.InfoEx = InformationBuilder.MakeInformation(ds);
            return series;
        }

        [Test]
        public void SeriesOfOneStudyShareATab()
        {
            // A context is set only when the thread has none, so one set by an earlier test is
            // kept.
            if (SynchronizationContext.Current == null)
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // The list is shared across tests, so it is emptied before the browser is created.
            ImageSeriesList.Default.Clear();
            var ct = Series("CT", "1.2.643.18619941.21.1");
            var mr = Series("MR", "1.2.643.18619941.21.1");
            var later = Series("CT", "1.2.643.18619941.21.2");
            try
            {
                // The browser exists before the additions, so its tabs are built from them.
                using (var browser = new SeriesBrowserControl())
                {
                    ImageSeriesList.Default.Add(ct);
                    ImageSeriesList.Default.Add(mr);
                    ImageSeriesList.Default.Add(later);

                    var tabs = browser.PatientTabs.Where(t => t.Patient != null).ToArray();
                    // ct and mr share a study UID while later has a different one, so two tabs are
                    // expected.
                    Assert.AreEqual(2, tabs.Length, "one tab per patient and study");
                    // This relies on the first study's tab coming first.
                    CollectionAssert.AreEquivalent(new[] { ct, mr }, tabs[0].Series);
                    // CurrentCard is expected to show the patient ID P001 from the data set.
                    Assert.AreEqual("P001", tabs[0].Exam.CurrentCard, "patient ID of the info panel");
                }
            }
            finally
            {
                ImageSeriesList.Default.Clear();
            }
        }

        [Test]
        public void TileOutlivesRemovalOfItsShownFrame()
        {
            if (SynchronizationContext.Current == null)
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            ImageSeriesList.Default.Clear();
            var ct = Series("CT", "1.2.643.18619941.21.3");
            try
            {
                using (var browser = new SeriesBrowserControl())
                {
                    ImageSeriesList.Default.Add(ct);
                    var tab = browser.PatientTabs.Single(t => t.Patient != null);
                    // Removing the only frame leaves an empty series, which is expected to stay
                    // listed in its tab.
                    ct.Remove(ct[0]);
                    Assert.AreEqual(new[] { ct }, tab.Series);

                    // Removing the series from the shared list is what closes its tab.
                    ImageSeriesList.Default.Remove(ct);
                    Assert.IsEmpty(browser.PatientTabs.Where(t => t.Patient != null), "the emptied tab closes");
                }
            }
            finally
            {
                ImageSeriesList.Default.Clear();
            }
        }

        [Test]
        public void BlacklistedSeriesStayHiddenWhenTheTabStyleChanges()
        {
            if (SynchronizationContext.Current == null)
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            ImageSeriesList.Default.Clear();
            var ct = Series("CT", "1.2.643.18619941.21.4");
            var settings = SerializableSettings<UISettings>.Instance;
            var style = settings.PatientExamTabStyle;
            try
            {
                using (var browser = new SeriesBrowserControl())
                {
                    // The series is blacklisted by its Guid before it is added.
                    browser.AddToBlackSeriesList(ct.Guid);
                    ImageSeriesList.Default.Add(ct);
                    // Switching to the other tab style regroups the tabs, and the blacklist has to
                    // hold across that change.
                    settings.PatientExamTabStyle = style == UISettings.PatientExamTabStyleEnum.ModalityTab
                        ? UISettings.PatientExamTabStyleEnum.PatientTab : UISettings.PatientExamTabStyleEnum.ModalityTab;
                    Assert.IsFalse(browser.PatientTabs.Any(t => t.Series.Contains(ct)));
                }
            }
            finally
            {
                // The settings instance is shared, so its earlier tab style is put back.
                settings.PatientExamTabStyle = style;
                ImageSeriesList.Default.Clear();
            }
        }
    }
}
