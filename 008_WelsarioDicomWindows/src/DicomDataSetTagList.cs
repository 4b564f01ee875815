/*
 * Shows DICOM element descriptions in a checkable list view, backed by a cache that pairs each
 * description with its list item. Setting DicomDataSet fills the cache and redraws. UpdateFromCash
 * redraws through the filter built in the constructor, which reads the flag and prefix properties
 * each time it runs. Check marks live on the cached items, so they survive filtering and drive
 * both PreferredTags and the preferred-only mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Welsario.Dicom.Lib;
using System.ComponentModel;
using Welsario.Framework.Linq;
using Welsario.Windows.Controls;

namespace Welsario.Dicom.Windows
{
    [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
    public partial class DicomDataSetTagList : UserControl
    {
        private IEnumerable<DicomElement> dicomDataSet = null;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDicomElementDescriptionBuilder DescriptionBuilder { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDoubleCash<DicomElementDescription, ListViewItem> LviCash { get; set; }

        public IEnumerable<DicomElement> DicomDataSet
        {
            get { return dicomDataSet; }
            set 
            { 
                dicomDataSet = value;
                // The cache is filled first so the redraw that follows can show the new rows; a
                // null data set leaves the cache as it is.
                UpdateCash();
                UpdateFromCash();
            }
        }

        public bool ShowPrivateTags { get; set; }
        public bool ExpandSequenceTags { get; set; }
        public bool ShowPreferredOnly { get; set; }
        public string DescriptionStartsWith { get; set; }
        public string TagStartsWith { get; set; }

        public TagID[] PreferredTags
        {
            get
            {
                // Declared before it is assigned so the lambda can call itself. Paths match when
                // they have the same length and equal elements in order: {1,2} against {1,2}
                // recurses down to {} and {}, which is true; {1} against {1,2} ends at {} against
                // {2}, which is false.
                Func<uint[], uint[], bool> pathcomparer = null;
                pathcomparer = (uint[] p1, uint[] p2) =>
                {
                    return ((p1.Length == 0 && p2.Length == 0) ||
                           (p1.Length > 0 && p2.Length > 0 && p1[0] == p2[0] && 
                            pathcomparer(p1.Skip(1).ToArray(), p2.Skip(1).ToArray())));
                };

                // Takes checked cached items whose TagID and path are set, passes the path
                // comparer to Distinct, and returns their tag IDs.
                return LviCash.GetFilteredDescrs ((d, lvi) => lvi.Checked)
                       .Where (d=>d != null && d.TagID != null && d.TagID.Path != null)
                       .Distinct(new LambdaComparer<DicomElementDescription> ((d1, d2)=>pathcomparer (d1.TagID.Path, d2.TagID.Path)))
                       .Select(d => d.TagID)
                       .ToArray();
            }
            set
            {
                if (value == null)
                    return;

                // Turns a path into a string by writing each element followed by "##": {1,12}
                // becomes "1##12##", while {11,2} becomes "11##2##", so the separator keeps the
                // two apart.
                Func<uint[], string> pathToString = (path) =>
                {
                    return path.Aggregate(
                        new StringBuilder(),
                        (sb, val) => sb.Append(string.Format("{0}##", val))).ToString();
                };

                string[] tagIDStringArray =
                    value
                    .Select(ti => pathToString(ti.Path))
                    .ToArray();

                // Matches are collected before any check state changes. The loop then checks each
                // cached item exactly when its path is in the given tags, whether or not it is
                // shown.
                var checkedItems = LviCash.GetFilteredItems (
                    (d, lvi) => (d.TagID != null && tagIDStringArray.Contains (pathToString (d.TagID.Path))));

                LviCash.GetFilteredDescrs ((d, lvi) => true);

                foreach (var item in LviCash.GetFilteredItems((d, lvi)=>true))
                    item.Checked = checkedItems.Contains(item);
            }
        }

        public DicomDataSetTagList()
        {
            InitializeComponent();
            DescriptionBuilder = new DicomElementDescriptionBuilder();
            LviCash = new StupidDoubleCash<DicomElementDescription, ListViewItem>();

            // Five conditions must all pass. Private and in-sequence elements appear only when
            // enabled, preferred-only mode keeps checked items, and the tag and name must start
            // with the given prefixes.
            LviCash.Filter = (ded_, lvi_) => new Func<DicomElementDescription, ListViewItem, bool>[]
            {
                (ded, lvi)=>ShowPrivateTags || ! ded.IsPrivate,
                (ded, lvi)=>ExpandSequenceTags || !ded.IsWithinSequence,
                (ded, lvi)=>!ShowPreferredOnly || lvi.Checked,
                (ded, lvi)=>
                {
                    if (TagStartsWith == null) 
                        return true;
                    // Spaces, '(' and '>' are trimmed from both ends of the typed prefix and of
                    // the tag. Input made only of those characters matches every tag.
                    string filter = TagStartsWith.Trim (new char[] { ' ', '(', '>' });
                    return string.IsNullOrEmpty (filter) || ded.Tag.Trim (new char[] { ' ', '(', '>' }).StartsWith (filter);
                },
                (ded, lvi) => string.IsNullOrEmpty (DescriptionStartsWith) || ded.Name.StartsWith (DescriptionStartsWith) 
            }.All ((func) => func (ded_, lvi_));
            
            LviCash.FindSubItemsInGivenList = DicomElementDescription.GetSubElements;
        }

        private void UpdateCash()
        {
            if (dicomDataSet == null)
                return;

            // One element can yield several descriptions; each is cached with a new row holding
            // tag, name and value.
            foreach (DicomElementDescription ded in dicomDataSet.SelectMany((dicomEl) => DescriptionBuilder.GetDescription(dicomEl)))
                LviCash.Add(ded, new SortedListViewItem (new string[] { ded.Tag, ded.Name, ded.Value }));
        }


        public void UpdateFromCash()
        {
            // Cleared before the null check, so without a cache the view ends up empty.
            listView.Items.Clear();
            if (LviCash == null)
                return;
            listView.Items.AddRange(LviCash.GetFilteredItems (LviCash.Filter));
        }

        private void listView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // An index below zero means the item is not in the view. Only children that are shown
            // take the parent's state, and each change raises this handler again for the next
            // level down.
            if (e.Item.Index < 0) return;

            foreach (ListViewItem lvi in LviCash.GetChildren(e.Item))
                if (lvi.Index >= 0)
                    lvi.Checked = e.Item.Checked;
        }
    }
}
