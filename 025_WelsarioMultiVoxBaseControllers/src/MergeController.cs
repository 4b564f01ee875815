/*
 * Adds a Data-menu item that opens a merge form owned by the main window. The form and the menu
 * item are created once in the constructor and then reused. The progress object passed in is
 * exposed through Progress. The controller keeps no per-window state and provides no user control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Welsario.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Base;
using Welsario.Imaging.Cpp;
using Welsario.Imaging.Store;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers.Properties;
using Welsario.MultiVox.SeriesBrowserControl;

namespace Welsario.MultiVox.BaseControllers 
{
    public class MergeController : GroupController<IImageSeriesContainer> 
    {
        public IProgress Progress 
        {
            get 
            {
                return progress;
            }
        }


        public MergeController(IProgress progress)
        {
            this.progress = progress;

            // One form instance lasts for the controller's lifetime, and it receives this
            // controller.
            mergeForm = new MergeForm(this);

            showMergeForm = new ToolStripMenuItem(Properties.Resources.String_MergeImages, null, new EventHandler(OnMergeImagesClick));
        }

        private IProgress progress;

        private MergeForm mergeForm;

        private ToolStripMenuItem showMergeForm;

        /// <summary>
        /// Shows the form only when it is hidden, so clicking again while it is open does not call
        /// Show again.
        /// </summary>
        private void OnMergeImagesClick(object sender, EventArgs args) 
        {
            if (!mergeForm.Visible)
            {
                mergeForm.Show(MultiVoxInstance.MainForm);
            }
        }

        /// <summary>
        /// Each get builds a new dictionary and a new ToolStripItemCollection on a fresh ToolStrip,
        /// all wrapping the same menu item.
        /// </summary>
        public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
        {
            get
            {
                return new Dictionary<MenuCategory, ToolStripItemCollection>()
                {
                {
                    MenuCategory.Data,
                    new ToolStripItemCollection(new ToolStrip(), new ToolStripItem[] { showMergeForm })
                }};
            }
        }

        /// <summary>
        /// Windows are not tracked, so registering and unregistering do nothing.
        /// </summary>
        protected override void RegisterWindow(IImageSeriesContainer window)
        {

        }

        protected override void UnRegisterWindow(IImageSeriesContainer window)
        {

        }

        /// <summary>
        /// Returns null, so this controller adds no panel.
        /// </summary>
        public override UserControl UserControl
        {
            get { return null; }
        }


    }
}
