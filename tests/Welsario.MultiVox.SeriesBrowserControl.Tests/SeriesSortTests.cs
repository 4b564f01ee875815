/*
 * Checks the patient tab's sort by series number. Series are built with or without a data set and
 * added to a PatientTab, its SeriesSortViewModel runs SortBySeriesNumberCommand, and the tab's
 * resulting order is compared.
 */
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using Welsario.Dicom.Lib;
using Welsario.Imaging;
using Welsario.MultiVox.SeriesBrowserControl.SeriesSort.ViewModel;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.SeriesBrowserControl.Tests
{
    [TestFixture, RequiresSTA]
    public class SeriesSortTests
    {
        /// <summary>
        /// A one-frame series; with numbers its frame carries Series Number (0020,0011) and
        /// Instance Number (0020,0013).
        /// </summary>
        static ImageSeries Series(int? seriesNumber, int imageNumber)
        {
            var frame = new Image(2, 2, PixelFormat.Y);
            // A series built without a number gets no data set on its frame at all.
            if (seriesNumber.HasValue)
            {
                var ds = new DicomDataSet();
                ds.Add(new DicomElement(0x00200011, DicomLib.VR.IS, seriesNumber.Value));
                ds.Add(new DicomElement(0x00200013, DicomLib.VR.IS, imageNumber));
                frame.DataSet = ds;
            }
            return new ImageSeries(frame);
        }

        /// <summary>
        /// The tab's sort command, as its menu item runs it, re-lists the tab's series.
        /// </summary>
        static ImageSeries[] SortedInTab(params ImageSeries[] series)
        {
            // The tab is built with null for all four constructor arguments, and it is disposed
            // only after its Series have been read.
            using (var tab = new PatientTab(null, null, null, null))
            {
                foreach (var s in series)
                    tab.AddSeries(s);
                new SeriesSortViewModel(tab).SortBySeriesNumberCommand.Execute();
                return tab.Series;
            }
        }

        [Test]
        public void TwoLoadedSeriesAreListedBySeriesNumber()
        {
            var second = Series(2, 1);
            var first = Series(1, 5);

            // The series number decides the order even though the first series has the larger
            // instance number, 5 against 1.
            CollectionAssert.AreEqual(new[] { first, second }, SortedInTab(second, first));
        }

        [Test]
        public void SeriesWithoutNumbersGoAfterNumberedOnes()
        {
            var unnumbered = Series(null, 0);
            var numbered = Series(7, 1);

            // A series whose frame has no data set is expected after the one numbered 7, even
            // though it was added first.
            CollectionAssert.AreEqual(new[] { numbered, unnumbered }, SortedInTab(unnumbered, numbered));
        }
    }
}
