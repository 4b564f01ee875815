/*
 * Offers one checkable View-menu item that turns the LoadImagesOnLocalDICOMStore setting on and
 * off. Construction first sends the saved value to RisInstance.Context as the
 * "SETT_ShowDicomImagesOnStore" message, then builds the item with its check state taken from the
 * same setting. Each later toggle stores the setting, saves it and sends the message again. The
 * controller adds nothing per window and shows no panel.
 */
using System;
using System.Collections.Generic;
using Welsario.Framework;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Base.Utils;
using System.Windows.Forms;
using Welsario.MultiVox.BaseControllers.Properties;
using Welsario.Imaging.Base;

namespace Welsario.MultiVox.BaseControllers.LoadOnDICOMStore
{
    public class LoadOnDICOMStoreController : GroupController<IImageSeriesContainer>
    {
        ToolStripItemCollection viewCollection;

        public LoadOnDICOMStoreController()
        {
            // Sends the saved value at startup, so the receiver is told even if the user never
            // touches the menu.
            UpdateOnService();

            viewCollection = new ToolStripItemCollection(
                new ToolStrip(), new ToolStripItem[0]);

            var item = new ToolStripMenuItem(
                Properties.Resources.String_LoadImagesOnLocalDICOMStore)
                {
                    CheckOnClick = true,
                    Checked = SerializableSettings<ControllersSettings>.Instance.LoadImagesOnLocalDICOMStore
                };
            // The handler is attached after Checked is set in the initializer. This way the
            // initial state does not trigger a save and resend.
            item.CheckedChanged += tsmi_CheckedChanged;
            this.viewCollection.Add(item);
        }
        static void UpdateOnService()
        {
            // The value is sent as bool.ToString(), "True" or "False". Any exception is swallowed,
            // so a failed send neither breaks construction nor undoes the toggle, which has
            // already been saved.
            try
            {
                RisInstance.Context.LeaveMessage(
                    "SETT_ShowDicomImagesOnStore",
                    SerializableSettings<ControllersSettings>.Instance.LoadImagesOnLocalDICOMStore.ToString());
            }
            catch
            {
            }
        }
        void tsmi_CheckedChanged(object sender, EventArgs e)
        {
            SerializableSettings<ControllersSettings>.Instance.LoadImagesOnLocalDICOMStore = ((ToolStripMenuItem)sender).Checked;
            SerializableSettings<ControllersSettings>.Instance.Save();
            UpdateOnService();
        }

        public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
        {
            // Each read builds a new dictionary, but it always holds the same viewCollection
            // instance.
            get { return new Dictionary<MenuCategory, ToolStripItemCollection> { { MenuCategory.View, viewCollection } }; }
        }

        protected override void RegisterWindow(IImageSeriesContainer window)
        {
        }

        protected override void UnRegisterWindow(IImageSeriesContainer window)
        {
        }

        public override UserControl UserControl
        {
            get { return null; }
        }
    }
}
