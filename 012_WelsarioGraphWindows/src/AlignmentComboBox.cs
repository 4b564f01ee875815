using System.Windows.Forms;

namespace Welsario.Graph.Windows
{
    /// <summary>
    /// A drop-down list of Alignment values with texts that depend on the axis orientation.
    /// </summary>
    internal class AlignmentComboBox : ComboBox
    {
        private class Item
        {
            public Alignment Value;
            public string Text;
            public override string ToString() { return Text; }
        }

        public AlignmentComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// Fills the list with pairs of value and text, keeping the selected value.
        /// </summary>
        public void SetChoices(params object[] valuesAndTexts)
        {
            Alignment selected = Value;
            Items.Clear();
            for (int i = 0; i + 1 < valuesAndTexts.Length; i += 2)
                Items.Add(new Item { Value = (Alignment)valuesAndTexts[i], Text = (string)valuesAndTexts[i + 1] });
            Value = selected;
        }

        public Alignment Value
        {
            get { return SelectedItem is Item ? ((Item)SelectedItem).Value : Alignment.None; }
            set
            {
                SelectedIndex = -1;
                for (int i = 0; i < Items.Count; i++)
                    if (((Item)Items[i]).Value == value)
                        SelectedIndex = i;
            }
        }
    }
}
