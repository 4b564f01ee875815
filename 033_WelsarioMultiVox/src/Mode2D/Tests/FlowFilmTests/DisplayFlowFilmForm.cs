/*
 * Interactive test that loads a fixed patient's stored studies and opens a FlowImageSeriesForm on
 * the first CT series. It then runs a message loop on a FlowFilmMakerForm built from a new
 * FilmState, so the test blocks until that form is closed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Welsario.Imaging;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Base.LocalDB;
using Welsario.MultiVox.BaseControllers;
using Welsario.MultiVox.BaseControllers.Tests.Utils;
using Welsario.MultiVox.Mode2D.FlowFilm.Controllers.Base;
using Welsario.MultiVox.Mode2D.FlowFilm.Controllers.FlowFilmEditor;
using NUnit.Framework;

namespace Welsario.MultiVox.Mode2D.Tests.FlowFilmTests
{
    /// <summary>
    /// Тестирование  Динамического Раскадровщика.
    /// </summary>
    [TestFixture]
    public class DisplayFlowFilmForm
    {
        [Test, RequiresSTA]
        public void Test()
        {
            using (new MVoxTestContextHelper())
            {
                // Clearing the list first makes the count assertion reflect only the series loaded
                // here.
                ImageSeriesList.Default.Clear();

                var items = Storage.ItemsForPatient("Doe", "");
                Storage.UpdateAddedDateStateForItems(items);
                LocalCacheHelper.AsyncDicomLoading(LocalCacheHelper.GetLoadingItems(items.Select(w => w.FilePath).ToArray()), false);

                Assert.AreNotEqual(0, ImageSeriesList.Default.Count, string.Format("Series patient name {0}^ not found", "Doe"));

                // First throws if there is no CT series. This form has no loop of its own and is
                // serviced by the loop started below.
                var formT1 = new FlowImageSeriesForm(ImageSeriesList.Default.Where(w => w.InfoEx.Modality == "CT").First());
                formT1.Show();

                using (FlowFilmMakerForm form = new FlowFilmMakerForm(new FilmState()))
                {
                    form.ShowInTaskbar = true;
                    form.Show();
                    // Application.Run blocks until the form closes, and the using block then
                    // disposes it.
                    Application.Run(form);
                }


            }
        }


    }
}
