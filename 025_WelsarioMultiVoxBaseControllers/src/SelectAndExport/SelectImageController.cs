/*
 * Group controller whose only work is an image picker. SelectImage shows SelectForm, owned by the
 * main form, and blocks the caller while still pumping UI messages until the form reports it has
 * closed. It returns the chosen image only on OK. It registers no windows and supplies no menus or
 * user control.
 */
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Welsario.Imaging;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;

namespace Welsario.MultiVox.BaseControllers.SelectAndExport
{
    public class SelectImageController : GroupController<IImageSeriesContainer>
    {
        public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
        {
            get
            {
                return null;
            }
        }

        public Image SelectImage()
        {
            using (SelectForm selectForm = new SelectForm())
            {
                selectForm.Show(MultiVoxInstance.MainForm);

                // Sleeping and calling DoEvents keeps the UI responsive while the caller waits;
                // the loop exits only once the form sets IsClosed.
                while (selectForm.IsClosed == false)
                {
                    Thread.Sleep(10);
                    Application.DoEvents();
                }

                // SelectedImage is read inside the using block, before the form is disposed.
                if (selectForm.DialogResult == DialogResult.OK)
                {
                    return selectForm.SelectedImage;
                }
            }

            return null;
        }

        protected override void RegisterWindow(IImageSeriesContainer window)
        {

        }

        protected override void UnRegisterWindow(IImageSeriesContainer window)
        {

        }

        public override UserControl UserControl
        {
            get
            {
                return null;
            }
        }
    }
}
