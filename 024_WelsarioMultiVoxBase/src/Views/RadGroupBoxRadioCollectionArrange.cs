/*
 * Shows a collection's items as radio buttons in a table layout placed inside a group box, and
 * keeps the checked button and the current item in step. The constructor adds the layout panel,
 * subscribes to the collection and calls Arrange, which ItemsChanged calls again. ItemChanged sets
 * each button's toggle state from whether its Tag equals the current item. A button turned on
 * writes its Tag back as the current item. Dispose removes and disposes the buttons, removes the
 * panel and unsubscribes.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using Welsario.Framework.States;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using ToggleState = Telerik.WinControls.Enumerations.ToggleState;

namespace Welsario.MultiVox.Base.Views
{
    public partial class RadGroupBoxRadioCollectionArrange<T> : IDisposable
    {
        private readonly RadGroupBox groupBox;
        private readonly ICollectionWithCurrentItem<T> collectionWidthCurrentItem;
        /// <summary>
        /// Docked to fill the group box. It holds the radio buttons and is removed from the group
        /// box again in Dispose.
        /// </summary>
        private readonly TableLayoutPanel tableLayoutPanel = new TableLayoutPanel() { Dock = DockStyle.Fill };
        private readonly IStateInfoProvider<T> stateProvider;
        private readonly int columnsCount;
        public RadGroupBoxRadioCollectionArrange(RadGroupBox groupBox, ICollectionWithCurrentItem<T> collectionWidthCurrentItem, 
            IStateInfoProvider<T> stateProvider, int columnsCount)
        {
            this.columnsCount = columnsCount;
            this.stateProvider = stateProvider;
            this.collectionWidthCurrentItem = collectionWidthCurrentItem;
            this.groupBox = groupBox;
            groupBox.Controls.Add(tableLayoutPanel);
            collectionWidthCurrentItem.ItemChanged += collectionWidthCurrentItem_ItemChanged;
            collectionWidthCurrentItem.ItemsChanged += collectionWidthCurrentItem_ItemsChanged;
            Arrange();
        }

        /// <summary>
        /// The toggle handler is detached on each button while its state is set, so turning a
        /// button on here does not write the same item back to the collection. Example: with
        /// current item B and buttons tagged A, B and C, only B ends On.
        /// </summary>
        private void collectionWidthCurrentItem_ItemChanged(object sender, EventArgs e)
        {
            foreach (var radioButton in tableLayoutPanel.Controls.OfType<RadRadioButton>())
            {
                radioButton.ToggleStateChanged -= radButton_ToggleStateChanged;
                if (collectionWidthCurrentItem.Item != null)
                {
                    radioButton.ToggleState = collectionWidthCurrentItem.Item.Equals(radioButton.Tag) ? 
                        ToggleState.On : ToggleState.Off;
                }
                else
                {
                    // When no item is current, every button is turned off here.
                    radioButton.ToggleState = ToggleState.Off;
                }
                radioButton.ToggleStateChanged += radButton_ToggleStateChanged;
            }
        }

        private void collectionWidthCurrentItem_ItemsChanged(object sender, EventArgs e)
        {
            Arrange();
        }

        /// <summary>
        /// Off transitions are ignored, so only a button being turned on changes the current item.
        /// ItemChanged is detached during the write so the collection's event does not loop back
        /// and reset the buttons.
        /// </summary>
        private void radButton_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            var radioButton = (RadRadioButton)sender;
            if (radioButton.ToggleState == ToggleState.On)
            {
                collectionWidthCurrentItem.ItemChanged -= collectionWidthCurrentItem_ItemChanged;
                collectionWidthCurrentItem.Item = (T)radioButton.Tag;
                collectionWidthCurrentItem.ItemChanged += collectionWidthCurrentItem_ItemChanged;
            }
        }

        /// <summary>
        /// Removal goes through a ToList copy, because removing controls while enumerating the
        /// Controls collection directly would change it mid-loop. Each removed button is also
        /// disposed.
        /// </summary>
        private void ClearPanel()
        {
            tableLayoutPanel.Controls.OfType<RadRadioButton>().ToList().ForEach(w =>
            {
                tableLayoutPanel.Controls.Remove(w);
                w.Dispose();
            });
            ;
        }

        public void Dispose()
        {
            ClearPanel();
            groupBox.Controls.Remove(tableLayoutPanel);
            collectionWidthCurrentItem.ItemChanged -= collectionWidthCurrentItem_ItemChanged;
            collectionWidthCurrentItem.ItemsChanged -= collectionWidthCurrentItem_ItemsChanged;
        }
    }
}
