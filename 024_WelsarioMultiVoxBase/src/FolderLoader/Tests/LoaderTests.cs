/*
 * Checks that the folder loader finds the expected number of series in sample CT and CR folders.
 */
using Welsario.Dicom.Imaging;
using Welsario.Imaging;
using Nailhang;
using NUnit.Framework;
using System;
using System.Linq;
using Welsario.Framework.MoreLinq;
using Welsario.MultiVox.Base.FolderLoader.Base;
using Ninject;

namespace Welsario.MultiVox.Base.FolderLoader.Tests
{
    [TestFixture(Category = "AUTO")]
    class LoaderTests
    {
        [Test]
        [RequiresSTA]
        [TestCase(@"..\TestsData\Dicom\CT\01\", 1)]
        [TestCase(@"..\TestsData\Dicom\CT\02\", 1)]
        [TestCase(@"..\TestsData\Dicom\CR\01\", 2)]
        public void LoadSeries(string folder, int seriesCount)
        {
            // The kernel holds only the folder loader module, so IFolderLoader resolves to that
            // module itself.
            using (var kernel = new StandardKernel(new Module()))
            {
                var s = kernel.Get<IFolderLoader>().LoadFromFolder(folder);

                // Count enumerates the lazy result and scans the folder. The paths are relative to
                // the test's working directory.
                Assert.AreEqual(s.Count(), seriesCount, "Count must be the same");

                // ForEach enumerates again, so it disposes a freshly loaded set of series.
                s.ForEach(w=>w.Dispose());
             }
        }
    }
}
