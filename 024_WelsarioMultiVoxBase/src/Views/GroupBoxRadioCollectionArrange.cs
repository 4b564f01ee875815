/*
 * Keeps the radio buttons in a table layout inside a group box in step with a collection's current
 * item, in both directions. When the current item changes, each radio button in the panel is
 * checked only if its Tag equals that item. When a button becomes checked, its Tag is written back
 * as the current item. Each handler detaches the opposite event while it writes, so the two
 * updates do not trigger each other. A change to the item set calls Arrange again, and Dispose
 * removes the buttons, the panel and both collection subscriptions.
 */
namespace Welsario.MultiVox.Base.Views {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Welsario.Framework.States;

    public partial class GroupBoxRadioCollectionArrange<T> : IDisposable {
        private readonly GroupBox groupBox;
        private readonly ICollectionWithCurrentItem<T> collectionWidthCurrentItem;
        private readonly TableLayoutPanel tableLayoutPanel = new TableLayoutPanel() { Dock = DockStyle.Fill };
        private readonly IStateInfoProvider<T> stateProvider;
        private readonly int columnsCount;

        public GroupBoxRadioCollectionArrange(GroupBox groupBox, ICollectionWithCurrentItem<T> collectionWidthCurrentItem, IStateInfoProvider<T> stateProvider, int columnsCount) {
            this.columnsCount = columnsCount;
            this.stateProvider = stateProvider;
            this.collectionWidthCurrentItem = collectionWidthCurrentItem;
            this.groupBox = groupBox;
            this.groupBox.Controls.Add(tableLayoutPanel);

            collectionWidthCurrentItem.ItemChanged += new EventHandler(collectionWidthCurrentItem_ItemChanged);
            collectionWidthCurrentItem.ItemsChanged += new EventHandler(collectionWidthCurrentItem_ItemsChanged);

            Arrange();
        }

        void collectionWidthCurrentItem_ItemChanged(object sender, EventArgs e) {
            // CheckedChanged is detached while Checked is set so this sync does not write back to
            // the collection; a null current item checks only buttons whose Tag is null.
            foreach (RadioButton radioButton in tableLayoutPanel.Controls.OfType<RadioButton>()) {
                radioButton.CheckedChanged -= radioButton_CheckedChanged;

                if (collectionWidthCurrentItem.Item != null) {
                    radioButton.Checked = collectionWidthCurrentItem.Item.Equals(radioButton.Tag);
                } else {
                    radioButton.Checked = radioButton.Tag == null;
                }

                radioButton.CheckedChanged += radioButton_CheckedChanged;
            }
        }

        /// <summary>
        /// Only the button that becomes checked acts, so the button being unchecked in the same
        /// click does not write an item.
        /// </summary>
        void radioButton_CheckedChanged(object sender, EventArgs e) {
            RadioButton radioButton = (RadioButton)sender;

            if (radioButton.Checked) {
                collectionWidthCurrentItem.ItemChanged -= collectionWidthCurrentItem_ItemChanged;
                // Tag must hold a T, or the cast throws.
                collectionWidthCurrentItem.Item = (T)radioButton.Tag;
                collectionWidthCurrentItem.ItemChanged += collectionWidthCurrentItem_ItemChanged;
            }
        }

        void collectionWidthCurrentItem_ItemsChanged(object sender, EventArgs e) {
            Arrange();
        }

        /// <summary>
        /// The buttons are copied to a list first, because removing them while enumerating Controls
        /// would change the collection during the loop.
        /// </summary>
        private void ClearPanel() {
            tableLayoutPanel.Controls.OfType<RadioButton>().ToList().ForEach(w => {
                tableLayoutPanel.Controls.Remove(w);
                w.Dispose();
            });
        }

        #region IDisposable Members

        public void Dispose() {
            ClearPanel();
            groupBox.Controls.Remove(tableLayoutPanel);

            collectionWidthCurrentItem.ItemChanged -= collectionWidthCurrentItem_ItemChanged;
            collectionWidthCurrentItem.ItemsChanged -= collectionWidthCurrentItem_ItemsChanged;
        }

        #endregion

    }
}
