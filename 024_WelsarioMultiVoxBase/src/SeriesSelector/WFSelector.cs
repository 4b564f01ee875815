/*
 * Shows the series selector dialog resolved from the Ninject kernel and waits for it to close. It
 * returns the chosen series on OK and an empty array otherwise.
 */
using Welsario.Imaging;
using Welsario.MultiVox.Base.SeriesSelector.Base;
using Welsario.MultiVox.Base.SeriesSelector.Views;
using Ninject;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Welsario.MultiVox.Base;

namespace Welsario.MultiVox.Base.SeriesSelector
{
    public class WFSelector : ISeriesSelector
    {
        readonly global::Ninject.IKernel kernel;

        public WFSelector(global::Ninject.IKernel kernel)
        {
            this.kernel = kernel;
        }

        #region ISeriesSelector Members

        public ImageSeries[] SelectSeries()
        {
            using (var f = kernel.Get<SeriesSelectorDialog>())
            {
                bool isOpened = true;
                f.Show(kernel.Get<System.Windows.Forms.IWin32Window>());
                f.FormClosed += (a, b) => { isOpened = false; };
                // The dialog is shown modeless, so this loop pumps window messages every 35 ms
                // until FormClosed clears the flag, blocking the caller while the UI stays
                // responsive.
                while (isOpened)
                {
                    System.Windows.Forms.Application.DoEvents();
                    Thread.Sleep(35);
                }
                if (f.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    return f.Series.ToArray();
                }
                else
                {
                    return new ImageSeries[] { };
                }
            }
        }

        #endregion
    }
}
