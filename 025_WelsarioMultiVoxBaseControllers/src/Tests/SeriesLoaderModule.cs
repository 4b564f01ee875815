/*
 * Binds ISeriesLoader to a loader that reads stored items for a patient into the shared
 * ImageSeriesList and filters the result. LoadSeries takes the first match from LoadAllSeries and
 * fails the running test when nothing matches.
 */
using System.Collections.Generic;
using System.Linq;
using Welsario.Imaging;
using Welsario.MultiVox.Base.LocalDB;
using Welsario.MultiVox.Base.Testing;
using Ninject.Modules;
using NUnit.Framework;
using Ninject;

namespace Welsario.MultiVox.BaseControllers.Tests
{
    public class SeriesLoaderModule : NinjectModule
    {
        public override void Load()
        {
            Kernel.Bind<ISeriesLoader>().To<TestSeriesLoader>();
        }

        class TestSeriesLoader : ISeriesLoader
        {
            public ImageSeries LoadSeries(int minFrames, string modality, string patientName)
            {
                var results = LoadAllSeries(minFrames, modality, patientName).FirstOrDefault();
                // With no match the assertion throws, and the message names the patient, modality
                // and frame minimum used.
                Assert.AreNotEqual(null, results,
                    string.Format("Series patient name {0}^ not found. Modality: {1}. MinFrames count: {2}", 
                        patientName, modality, minFrames));

                return results;
            }

            public IEnumerable<ImageSeries> LoadAllSeries(int minFrames, string modality, string patientName)
            {
                // Each call empties the shared list, so series loaded by earlier calls are gone.
                ImageSeriesList.Default.Clear();

                var items = Storage.ItemsForPatient(patientName, "");
                Storage.UpdateAddedDateStateForItems(items);
                // The list is read right after this call, so the method relies on loading having
                // filled ImageSeriesList.Default by the time the call returns.
                LocalCacheHelper.AsyncDicomLoading(LocalCacheHelper.GetLoadingItems(items.Select(w => w.FilePath).ToArray()), false);

                // Loading happens when the method is called, but this filter is deferred and runs
                // on enumeration against whatever the list holds then. A null modality matches any
                // series; minFrames 5 with "US" keeps only US series of 5 or more frames.
                return ImageSeriesList.Default.Where(w =>
                    (modality == null || w.InfoEx.Modality == modality) && w.Count >= minFrames);
            }
        }
    }
}
