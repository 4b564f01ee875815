/*
 * Opens a DICOM data set dialog for an image in two ways. One is a context-menu item that a static
 * handler adds to image context menus; the other is an instance command bound to the currently
 * selected frame. Both paths end in DisplayDataSet, which shows a topmost non-modal dialog
 * preloaded with stored filter parameters and saves the parameters back only when the dialog
 * closes with OK. The menu item carries its image in a private tag type, and that tag also marks
 * the item so it is added only once to a collection.
 */
#region assemblies

using System;
using System.Linq;
using System.Windows.Forms;
using Welsario.Dicom.Lib;
using Welsario.Dicom.Windows;
using Welsario.Framework.ActionCommands;
using Welsario.Framework.States;
using Welsario.Imaging;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers.Properties;

#endregion

namespace Welsario.MultiVox.BaseControllers.DicomDisplay
{
    public class DicomDisplayStateController : IDisposable
    {
        #region Classes

        /// <summary>
        /// This type serves both as the carrier of the menu item's image and as the marker used to
        /// detect an already-added item.
        /// </summary>
        private class OCMTAG
        {
            #region Fields

            public Image Image;

            #endregion
        }

        #endregion

        #region Constructors

        static DicomDisplayStateController()
        {
            // A static constructor runs once, before the first instance is created or a static
            // member is used, so the handler is registered from that point on.
            MultiVoxInstance.ImageContextBuilder.AddHandler(SAC_AttachBuild);
        }

        private static void SAC_AttachBuild(ToolStripItemCollection collection, Image image)
        {
            // If any menu item already has this tag, nothing is added, so building the same
            // collection again does not duplicate the entry.
            if (collection.OfType<ToolStripMenuItem>().Where(w => w.Tag is OCMTAG).Count() <= 0)
            {
                var item = new ToolStripMenuItem(Resources.String_OverlayController_ShowDicomDataSet);
                item.Tag = new OCMTAG() { Image = image };
                item.Click += tsmi_Click;
                // Each item is paired with its position so that separator indices in the whole
                // collection can be found.
                var selSep = collection.OfType<ToolStripItem>()
                    .Select((w, ind) => new { Item = w, Index = ind })
                    .Where(w => w.Item is ToolStripSeparator).ToArray();
                // For example, with separators at indices 2 and 5, the item is inserted at index
                // 4, between the two items of the second group. The second separator's index is at
                // least 1, so the insert index is never negative.
                if (selSep.Length >= 2)
                {
                    collection.Insert(selSep[1].Index - 1, item);
                }
                else
                {
                    // With fewer than two separators, the item is appended at the end.
                    collection.Add(item);
                }
            }
        }

        private static void tsmi_Click(object sender, EventArgs e)
        {
            // The image comes from the menu-building time, not from the current selection.
            var image = ((OCMTAG)((ToolStripMenuItem)sender).Tag).Image;
            // The data set is checked at click time, and if it is missing a message box is shown
            // instead of the dialog.
            if (image.DataSet != null)
            {
                DisplayDataSet(image);
            }
            else
            {
                MessageBox.Show(MultiVoxInstance.MainForm, Resources.String_ImageDoesNotContainsDataSet);
            }
        }

        private static void DisplayDataSet(Image image)
        {
            // Filter parameters are loaded again from storage each time a dialog opens.
            var filterDialog = new DicomDataSetDialog { TopMost = true, DataSet = image.DataSet, FilterParameters = DependencyInjection.Get<IDicomFilterParametersStorage>().Load() };
            filterDialog.Show(MultiVoxInstance.MainForm);
            // Each dialog gets its own close handler, which persists that dialog's parameters.
            filterDialog.FormClosed += dataSetDialog_FormClosed;
        }

        private static void dataSetDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            var filterDialog = (DicomDataSetDialog)sender;
            // Any result other than OK discards the filter changes made in the dialog.
            if (filterDialog.DialogResult == DialogResult.OK)
            {
                DependencyInjection.Get<IDicomFilterParametersStorage>().Save(filterDialog.FilterParameters);
            }
        }

        #endregion

        #region Fields

        private readonly ActionCommand showDicomCommand;
        private readonly CurrentItemState<Image> selectedFrame;

        #endregion

        #region Properties

        public ActionCommand ShowDicomCommand
        {
            get { return showDicomCommand; }
        }

        #endregion

        #region Constructors

        public DicomDisplayStateController(CurrentItemState<Image> selectedFrame)
        {
            this.selectedFrame = selectedFrame;

            showDicomCommand = new ActionCommand(ShowDicomData) { Name = Resources.String_OverlayController_ShowDicomDataSet };
            // This sets the initial enabled state, and selectedFrame_ItemChanged keeps it current
            // with the same rule afterward.
            showDicomCommand.CanExecute = selectedFrame.Item != null && selectedFrame.Item.DataSet != null;

            this.selectedFrame.ItemChanged += selectedFrame_ItemChanged;
        }

        #endregion

        #region Methods

        void selectedFrame_ItemChanged(object sender, EventArgs e)
        {
            showDicomCommand.CanExecute = selectedFrame.Item != null && selectedFrame.Item.DataSet != null;
        }

        private void ShowDicomData()
        {
            // The same condition as CanExecute is checked again, so running the command with no
            // frame or no data set does nothing.
            if (selectedFrame.Item != null && selectedFrame.Item.DataSet != null)
            {
                DisplayDataSet(selectedFrame.Item);
            }
        }

        public void Dispose()
        {
            // This detaches only this instance's handler, and the static context-menu handler
            // stays registered.
            selectedFrame.ItemChanged -= selectedFrame_ItemChanged;
        }

        #endregion
    }
}
