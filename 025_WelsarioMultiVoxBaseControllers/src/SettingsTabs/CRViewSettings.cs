/*
 * Edits the list of display profiles on a private copy and writes it back to AppSettings only when
 * CommitChanges is called. The list box holds the same LayoutProfile objects as the profiles list,
 * and its selection decides which profile the name box, the two spinners and the two grid editors
 * show. ShowProfile copies the selected profile into those controls. The change handlers copy
 * edits back into the selected profile, and the loading flag keeps them from firing while
 * ShowProfile is filling the controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Welsario.Windows.Forms;
using Welsario.MultiVox.Configuration;
using Welsario.MultiVox.BaseControllers.Properties;

namespace Welsario.MultiVox.BaseControllers.SettingsTabs
{
    /// <summary>
    /// Settings page of the display profiles (AppSettings.CRViewProfiles) that CRProfileController
    /// applies: each profile has a name, a rows x columns grid, the orientation expected in each
    /// cell (From, double-click to choose) and the orientation to turn it to (To, double-click to
    /// edit). The profiles are edited on copies; nothing is stored until CommitChanges.
    /// </summary>
    public class CRViewSettings : UserControl, IParamsPageControl
    {
        /// <summary>
        /// Working copies, kept in the same order and with the same members as
        /// listBox_Profiles.Items; CommitChanges stores this list.
        /// </summary>
        private readonly List<LayoutProfile> profiles;
        private readonly ListBox listBox_Profiles = new ListBox { Dock = DockStyle.Left, Width = 180 };
        private readonly TextBox textBox_Name = new TextBox { Dock = DockStyle.Top };
        private readonly NumericUpDown numericUpDown_Rows = new NumericUpDown { Minimum = 1, Maximum = 8, Dock = DockStyle.Top };
        private readonly NumericUpDown numericUpDown_Columns = new NumericUpDown { Minimum = 1, Maximum = 8, Dock = DockStyle.Top };
        private readonly LayoutProfileControl layoutProfile_From = new LayoutProfileControl { Dock = DockStyle.Left, Width = 160 };
        private readonly LayoutProfileControl layoutProfile_To = new LayoutProfileControl { Dock = DockStyle.Fill, EditMode = true };
        /// <summary>
        /// True while ShowProfile writes into the controls. Without it, setting the rows spinner
        /// would run GridChanged while the columns spinner still held the previous profile's value,
        /// and that mix would be saved into the newly selected profile.
        /// </summary>
        private bool loading;

        public CRViewSettings()
        {
            // Clone returns object, hence the cast; edits touch these clones and never the stored
            // profiles.
            profiles = AppSettings.Instance.CRViewProfiles.Select(w => (LayoutProfile)w.Clone()).ToList();

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 30 };
            var add = new Button { Text = "+" };
            var remove = new Button { Text = "-" };
            add.Click += add_Click;
            remove.Click += remove_Click;
            buttons.Controls.Add(add);
            buttons.Controls.Add(remove);

            // Docked controls added later claim their edges first, so the Fill panel is added
            // before the rest and takes what space is left; likewise, To (Fill) goes in before
            // From (Left).
            var grids = new Panel { Dock = DockStyle.Fill };
            grids.Controls.Add(layoutProfile_To);
            grids.Controls.Add(layoutProfile_From);
            Controls.Add(grids);
            Controls.Add(numericUpDown_Columns);
            Controls.Add(numericUpDown_Rows);
            Controls.Add(textBox_Name);
            Controls.Add(buttons);
            Controls.Add(listBox_Profiles);

            listBox_Profiles.DisplayMember = "Name";
            listBox_Profiles.SelectedIndexChanged += delegate { ShowProfile(); };
            textBox_Name.TextChanged += delegate
            {
                if (loading || Current == null)
                    return;
                Current.Name = textBox_Name.Text;
                // Putting the same object back into its slot makes the list box redraw the entry
                // with the new Name (DisplayMember).
                listBox_Profiles.Items[listBox_Profiles.SelectedIndex] = Current;
            };
            numericUpDown_Rows.ValueChanged += delegate { GridChanged(); };
            numericUpDown_Columns.ValueChanged += delegate { GridChanged(); };

            foreach (var profile in profiles)
                listBox_Profiles.Items.Add(profile);
            // Selecting index 0 raises SelectedIndexChanged, which shows the profile; with no
            // profiles, ShowProfile is called directly to disable the editors.
            if (profiles.Count > 0)
                listBox_Profiles.SelectedIndex = 0;
            else
                ShowProfile();
        }

        private LayoutProfile Current
        {
            // Null when nothing is selected, which every handler checks before editing.
            get { return listBox_Profiles.SelectedItem as LayoutProfile; }
        }

        private void ShowProfile()
        {
            var profile = Current;
            loading = true;
            textBox_Name.Enabled = numericUpDown_Rows.Enabled = numericUpDown_Columns.Enabled =
                layoutProfile_From.Enabled = layoutProfile_To.Enabled = profile != null;
            if (profile != null)
            {
                textBox_Name.Text = profile.Name;
                // NumericUpDown throws if Value is set outside its Minimum to Maximum range, so
                // the stored size is clamped to 1..8 here, while the grid controls below take the
                // stored sizes unchanged.
                numericUpDown_Rows.Value = System.Math.Max(1, System.Math.Min(8, profile.Rows));
                numericUpDown_Columns.Value = System.Math.Max(1, System.Math.Min(8, profile.Columns));
                foreach (var control in new[] { layoutProfile_From, layoutProfile_To })
                {
                    control.Rows = profile.Rows;
                    control.Columns = profile.Columns;
                }
                layoutProfile_From.Items = profile.FromItems;
                layoutProfile_To.Items = profile.ToItems;
            }
            loading = false;
            // Both grids are repainted even when no profile is selected, so disabled editors
            // redraw too.
            layoutProfile_From.Invalidate();
            layoutProfile_To.Invalidate();
        }

        /// <summary>
        /// A new grid size resizes both item arrays (kept items stay in flat order, new cells get
        /// A,F) and stores them in the profile.
        /// </summary>
        private void GridChanged()
        {
            var profile = Current;
            // Ignores spinner changes that ShowProfile makes itself and changes made when no
            // profile is selected.
            if (loading || profile == null)
                return;
            profile.Rows = (int)numericUpDown_Rows.Value;
            profile.Columns = (int)numericUpDown_Columns.Value;
            foreach (var control in new[] { layoutProfile_From, layoutProfile_To })
            {
                control.Rows = profile.Rows;
                control.Columns = profile.Columns;
            }
            // Reads the arrays back after the resize, because setting Rows and Columns on the
            // controls is what resizes them.
            profile.FromItems = layoutProfile_From.Items;
            profile.ToItems = layoutProfile_To.Items;
        }

        private void add_Click(object sender, EventArgs e)
        {
            // The number follows the list count: with two profiles, the new one is "Profile 3".
            // After a removal, a name that is already in use can be given again.
            var profile = new LayoutProfile
            {
                Name = "Profile " + (profiles.Count + 1),
                Rows = 1,
                Columns = 1,
                FromItems = new[] { new OrientationItem("A", "F") },
                ToItems = new[] { new OrientationItem("A", "F") }
            };
            profiles.Add(profile);
            // Items.Add returns the new index; selecting it shows the new profile through
            // SelectedIndexChanged.
            listBox_Profiles.SelectedIndex = listBox_Profiles.Items.Add(profile);
        }

        private void remove_Click(object sender, EventArgs e)
        {
            var profile = Current;
            if (profile == null)
                return;
            profiles.Remove(profile);
            listBox_Profiles.Items.Remove(profile);
            // Selects the first remaining profile, or clears and disables the editors when the
            // list is empty.
            if (listBox_Profiles.Items.Count > 0)
                listBox_Profiles.SelectedIndex = 0;
            else
                ShowProfile();
        }

        public void CommitChanges()
        {
            // Replaces the whole stored array, so additions, removals and edits all take effect
            // together before Save.
            AppSettings.Instance.CRViewProfiles = profiles.ToArray();
            AppSettings.Instance.Save();
        }

        public string DisplayName
        {
            get { return Resources.String_DisplayProfile; }
        }
    }
}
