/*
 * Opens at most one film-maker form at a time and passes it a film state held by this controller,
 * so a reopened form gets the same state. Showing the form also subscribes to series removal,
 * which resets that state when any of its items' images is among the removed series. Closing the
 * form disposes it and clears the reference, so the next call builds a new one. It hooks no
 * windows and offers no menu items or user control.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Welsario.Imaging;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Mode2D.FlowFilm.Controllers.Base;
using Welsario.MultiVox.Mode2D.FlowFilm.Controllers.FlowFilmEditor;

namespace Welsario.MultiVox.Mode2D.FlowFilm.Controllers
{
    public class FlowFilmController : GroupController<ImageWnd>
    {
        private readonly FilmState filmState = new FilmState();

        private FlowFilmMakerForm form;

        public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
        {
            get { return null; }
        }

        protected override void RegisterWindow(ImageWnd window)
        {
        }

        protected override void UnRegisterWindow(ImageWnd window)
        {
        }

        public void ShowFilmMaker()
        {
            // A form that is already open is only raised, not recreated.
            if (form != null)
            {
                form.BringToFront();
                return;
            }
            
            ImageSeriesList.Default.SeriesRemoved += Default_SeriesRemoved;
            Cursor.Current = Cursors.WaitCursor;
            form = new FlowFilmMakerForm(filmState);
            form.Show(MultiVoxInstance.ActiveMainWindow);
            form.FormClosed += form_FormClosed;
        }

        private void Default_SeriesRemoved(object sender, SeriesEventArgs e)
        {
            // Reset is called for the whole state when even one item's Image belongs to a removed
            // series.
            if (filmState.Items.Select(w => w.Image).Intersect(e.Series).Any())
                filmState.Reset();
        }

        private void form_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The handler is detached before disposing, and the field is then cleared so
            // ShowFilmMaker creates a fresh form next time.
            form.FormClosed -= form_FormClosed;
            form.Dispose();
            form = null;
        }

        #region IController implementation

        public override UserControl UserControl
        {
            get { return null; }
        }

        #endregion
    }
}
