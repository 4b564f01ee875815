/*
 * Shows the auto-display groups as child controls in a flow panel and lets the user pick a
 * grouping mode from toolbar toggles or from a drop-down of sheet-count splits. Every choice is
 * read from and written straight back to the shared SerializableSettings<AutoDisplaySettings>
 * instance and saved at once, so this control keeps no mode state of its own. The controller
 * supplies groups and sheets: GroupsChanged rebuilds the child list, and UpdateToggleButtons,
 * given the sheet count, enables the modes and fills the split menu. Toggle handlers are detached
 * whenever toggles are checked in code, so only user clicks change the stored mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Welsario.Framework;
using System.Reactive.Linq;

namespace Welsario.MultiVox.BaseControllers
{
    public partial class AutoDisplayControl : UserControl
    {
        private AutoDisplayController controller;
        public AutoDisplayControl(AutoDisplayController controller)
        {
            this.controller = controller;
            InitializeComponent();

            // Visibility follows the UseAutoController setting both now and on each later change
            // through the handler below.
            Visible = Welsario.Framework.SerializableSettings<Welsario.MultiVox.BaseControllers.AutoDisplaySettings>.Instance.UseAutoController;
            SerializableSettings<AutoDisplaySettings>.Instance.UseAutoControllerChanged += (a, b) =>
            {
                showAutoDisplay.Checked = Visible = SerializableSettings<AutoDisplaySettings>.Instance.UseAutoController;
            };
            // The designer already wired CheckedChanged, so this assignment can run
            // showAutoDisplay_CheckedChanged, which writes the same value back and saves it.
            showAutoDisplay.Checked = SerializableSettings<AutoDisplaySettings>.Instance.UseAutoController;

            afterLoadingItem.Checked = SerializableSettings<AutoDisplaySettings>.Instance.PutOnSheetAfterLoading;
            Welsario.Framework.SerializableSettings<AutoDisplaySettings>.Instance.PutOnSheetAfterLoadingChanged += (a, b) =>
            {
                afterLoadingItem.Checked = SerializableSettings<AutoDisplaySettings>.Instance.PutOnSheetAfterLoading;
            };
            controller.GroupsChanged += new EventHandler(controller_GroupsChanged);

            // Checked is set before the handler is attached on the next line, so this startup
            // value is not saved again.
            examTabRefreshItems.Checked = SerializableSettings<AutoDisplaySettings>.Instance.RefreshItemsAfterExamTabChanged;
            examTabRefreshItems.CheckedChanged += ((a, b) =>
            {
                SerializableSettings<AutoDisplaySettings>.Instance.RefreshItemsAfterExamTabChanged = examTabRefreshItems.Checked;
                SerializableSettings<AutoDisplaySettings>.Instance.Save();
            });

            SerializableSettings<AutoDisplaySettings>.Instance.AutoEraseGroupsChanged += (a, b) =>
            {
                UpdateAutoEraseEnabled();
            };

            UpdateActiveState();

            this.groupsFlow.SizeChanged += new EventHandler(groupsFlow_SizeChanged);

            // Handlers come off while the stored mode is shown on a button; otherwise checking it
            // would run scrollTypeUpdate and rewrite and save the settings. Custom mode checks no
            // button here; its menu item is checked when FillByOther builds the menu.
            UnHandleToggles();
            if (GroupMode == GroupMode.Simple)
                ScrollByAll.Checked = true;
            if (GroupMode == GroupMode.ExamTab)
                this.ScrollByTabPage.Checked = true;
            if (GroupMode == GroupMode.Row)
                ScrollByRows.Checked = true;
            if (GroupMode == GroupMode.Sheet)
                ScrollBySheets.Checked = true;
            HandleToggles();

            UpdateAutoEraseEnabled();
        }

        private void UpdateAutoEraseEnabled()
        {
        }

        void groupsFlow_SizeChanged(object sender, EventArgs e)
        {
            // Grows or shrinks the whole control so it ends just below the flow panel and its
            // bottom margin.
            this.Height = groupsFlow.Bottom + groupsFlow.Margin.Bottom;
        }

        void controller_GroupsChanged(object sender, EventArgs e)
        {
            UpdateByGroups();
        }

        /// <summary>
        /// Reuses the existing group control instances and adds controls for new groups. Controls
        /// whose group is no longer in controller.Groups are left out. The panel is then refilled
        /// in ascending Group.GroupIndex order.
        /// </summary>
        void UpdateByGroups()
        {
            List<AutoDisplayGroupControl> controls = new List<AutoDisplayGroupControl>();
            foreach (Control c in this.groupsFlow.Controls)
            {
                if (Array.FindIndex(controller.Groups, (gr) => gr.Control == c) >= 0)
                    controls.Add((AutoDisplayGroupControl)c);
            }
            // Clearing first lets the sorted list be added back in a single pass, so kept controls
            // end up in their new order.
            this.groupsFlow.Controls.Clear();
            foreach (var gr in controller.Groups)
            {
                if (!controls.Contains(gr.Control))
                    controls.Add(gr.Control);
            }
            controls.Sort(new Comparison<AutoDisplayGroupControl>((c1, c2) => c1.Group.GroupIndex.CompareTo(c2.Group.GroupIndex)));
            
            foreach (var ctrl in controls)
            {
                this.groupsFlow.Controls.Add(ctrl);
            }
        }

        void UpdateActiveState()
        {
            // Group controls are shown only when a mode other than None is stored.
            bool active = GroupMode != GroupMode.None;
            foreach (var c in groupsFlow.Controls)
            {
                (c as Control).Visible = active;
            }
            // With AutoDisplayActive set, each group reloads its items whenever the active state
            // is updated, including at construction and after every mode change.
            if (SerializableSettings<AutoDisplaySettings>.Instance.AutoDisplayActive)
            {
                foreach (var gr in controller.Groups)
                {
                    gr.PerformRefreshItems();
                }
            }
        }

        private void showAutoDisplay_CheckedChanged(object sender, EventArgs e)
        {
            SerializableSettings<AutoDisplaySettings>.Instance.UseAutoController = showAutoDisplay.Checked;
            SerializableSettings<AutoDisplaySettings>.Instance.Save();
        }

        private void scrollTypeUpdate(object sender, EventArgs e)
        {
            // Unchecking the active toggle turns grouping off. No other toggle is touched, so all
            // toggles end up cleared.
            if (sender is ToolStripButton && !(sender as ToolStripButton).Checked)
            {
                GroupMode = GroupMode.None;
                return;
            }
            if (sender is ToolStripMenuItem && !(sender as ToolStripMenuItem).Checked)
            {
                GroupMode = GroupMode.None;
                return;
            }
            
            // Detached so that clearing the other toggles below cannot re-enter this method
            // through its unchecked branch and store None.
            UnHandleToggles();
            
            ScrollByAll.Checked =
            ScrollBySheets.Checked =
            ScrollByRows.Checked =
            this.ScrollByTabPage.Checked = false;
            foreach (ToolStripMenuItem tsm in byOtherScroll.DropDown.Items)
                tsm.Checked = false;
            if (sender == this.ScrollByAll)
                GroupMode = GroupMode.Simple;
            if (sender == this.ScrollByRows)
                GroupMode = GroupMode.Row;
            if (sender == ScrollByTabPage)
                GroupMode = GroupMode.ExamTab;
            if (sender == this.ScrollBySheets)
                GroupMode = GroupMode.Sheet;
            if (sender is ToolStripMenuItem)
            {
                // The menu item's Tag holds its split, put there by FillByOther. It is stored
                // before GroupMode, because the GroupMode setter writes CustomCombination back
                // again.
                CustomCombination = (sender as ToolStripMenuItem).Tag as int[];
                GroupMode = GroupMode.Custom;
                controller.UpdateGroups();
            }
            // The sender was cleared with the rest above, so it is checked again here while the
            // handlers are still detached.
            if (sender is ToolStripButton)
                (sender as ToolStripButton).Checked = true;
            if (sender is ToolStripMenuItem)
                (sender as ToolStripMenuItem).Checked = true;

            HandleToggles();

            UpdateAutoEraseEnabled();
        }

        public event EnabledChanged AutoEraseEnabledChanged;

        void UnHandleToggles()
        {
            this.ScrollByAll.CheckedChanged -= new EventHandler(scrollTypeUpdate);
            this.ScrollByRows.CheckedChanged -= new EventHandler(scrollTypeUpdate);
            this.ScrollBySheets.CheckedChanged -= new EventHandler(scrollTypeUpdate);
            this.ScrollByTabPage.CheckedChanged -= new EventHandler(scrollTypeUpdate);

            foreach (var item in this.byOtherScroll.DropDown.Items)
                (item as ToolStripMenuItem).CheckedChanged -= new EventHandler(scrollTypeUpdate);
        }

        void HandleToggles()
        {
            this.ScrollByAll.CheckedChanged += new EventHandler(scrollTypeUpdate);
            this.ScrollByRows.CheckedChanged += new EventHandler(scrollTypeUpdate);
            this.ScrollBySheets.CheckedChanged += new EventHandler(scrollTypeUpdate);
            this.ScrollByTabPage.CheckedChanged += new EventHandler(scrollTypeUpdate);

            foreach (var item in this.byOtherScroll.DropDown.Items)
                (item as ToolStripMenuItem).CheckedChanged += new EventHandler(scrollTypeUpdate);
        }

        /// <summary>
        /// Starts empty, so readers get an empty array before the split menu is first filled.
        /// </summary>
        private int[][] byOtherCombinations = new int[0][];
        public int[][] ByOtherCombinations
        {
            get
            {
                return byOtherCombinations;
            }
            private set
            {
                byOtherCombinations = value;
                // Raised on every assignment, even when the new array has the same contents.
                if (ByOtherCombinationsChanged != null)
                    ByOtherCombinationsChanged(this, EventArgs.Empty);
            }
        }
        public event EventHandler ByOtherCombinationsChanged;

        public bool AutoEraseEnabled
        {
            get { return this.GroupMode == GroupMode.Simple || this.GroupMode == GroupMode.Sheet || this.GroupMode == GroupMode.Custom; }
        }

        public event EnabledChanged ByOtherGroupEnabledChanged;
        public bool ByOtherGroupEnabled
        {
            get { return byOtherScroll.Enabled; }
        }

        public event EnabledChanged BySheetsGroupEnabledChanged;
        public bool BySheetsGroupEnabled
        {
            get { return ScrollBySheets.Enabled; }
        }

        public void UpdateToggleButtons()
        {
            var sheets = controller.Sheets;
            // One sheet enables neither mode. Two sheets enable only the Sheet toggle, and three
            // or more also enable the split menu. Each event fires only when the enabled state
            // actually flips.
            var sheetmode = sheets.Length > 1;
            if (ScrollBySheets.Enabled != sheetmode)
            {
                ScrollBySheets.Enabled = sheetmode;
                if (BySheetsGroupEnabledChanged != null)
                    BySheetsGroupEnabledChanged(sheetmode);
            }
            var byothermode = sheets.Length > 2;
            if (byOtherScroll.Enabled != byothermode)
            {
                byOtherScroll.Enabled = byothermode;
                if (ByOtherGroupEnabledChanged != null)
                    ByOtherGroupEnabledChanged(byothermode);
            }
            if (byothermode)
                FillByOther(sheets.Length);
        }

        private void FillByOther(int p)
        {
            int[][] combinations = GetCombinations(p);
            // Items are rebuilt only when the new list differs in length from the menu. Otherwise the
            // existing items stay, while ByOtherCombinations is still replaced.
            if (combinations.Length != byOtherScroll.DropDown.Items.Count)
            {
                byOtherScroll.DropDown.Items.Clear();
                foreach (var combination in combinations)
                {
                    ToolStripMenuItem item = new ToolStripMenuItem();
                    item.Text = PrintCollection(combination);
                    item.Tag = combination;
                    item.CheckOnClick = true;
                    // The stored custom split is checked before the handler is attached, so
                    // restoring it does not trigger scrollTypeUpdate.
                    if (SerializableSettings<AutoDisplaySettings>.Instance.GroupMode == GroupMode.Custom && 
                        CollectionHelper.ValueEquals(combination, SerializableSettings<AutoDisplaySettings>.Instance.CustomCombination))
                    {
                        item.Checked = true;
                    }
                    item.CheckedChanged += new EventHandler(scrollTypeUpdate);
                    byOtherScroll.DropDown.Items.Add(item);
                }
            }
            this.ByOtherCombinations = combinations;
        }

        /// <summary>
        /// Joins the parts with " + ", so {2, 1} gives "2 + 1". An empty array gives an empty
        /// string. The text is used both as the menu label and as the key for removing duplicates
        /// and sorting.
        /// </summary>
        public static string PrintCollection(int[] combination)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < combination.Length; i++)
            {
                sb.Append(combination[i]);
                if (i != combination.Length - 1)
                    sb.Append(" + ");
            }
            return sb.ToString();
        }


        /// <summary>
        /// Takes one partition of a number, with its parts in non-increasing order and padded with
        /// trailing ones, and turns it into the next one in place, returning a trimmed copy. The
        /// indexes are one-based, hence each "- 1". For 4 the sequence is 1111, 211, 22, 31, 4. The
        /// input array is changed, so callers pass a clone.
        /// </summary>
        int[] __Next(int[] X)
        {
            int I, M, K;
            int N = X.Length;

            I = N - 1;
            K = X[N - 1];
            // Walks back over the non-decreasing tail and adds its sum into K, the amount to
            // spread as ones after position I.
            while ((I > 1) && (X[I - 1 - 1] <= X[I - 1]))
            {
                K = K + X[I - 1];
                I--;
            };
            X[I - 1]++;
            N = I + K - 1;
            for (M = I + 1; M <= N; M++)
            {
                X[M - 1] = 1;
            };
            int[] res = new int[N];
            Array.Copy(X, res, N);
            return res;
        }

        /// <summary>
        /// Called from FillByOther with more than two sheets. For p = 3 the partitions are 111, 21
        /// and 3. Rotations add 12, and reversals add 12 and 21. Dropping the all-ones split and
        /// the single-part split leaves 21 and 12, which are returned as "1 + 2", "2 + 1".
        /// </summary>
        int[][] GetCombinations(int p)
        {
            List<int[]> result = new List<int[]>();
            int[] X = new int[p];
            for (int i = 0; i < p; i++)
                X[i] = 1;
            result.Add(X);
            int[] resrv = X;
            // Stops at the one-part partition {p}, which is always the last in the sequence.
            do
            {
                resrv = __Next((int[])resrv.Clone());
                result.Add(resrv);
            }
            while (resrv.Length != 1);
            // The backward loop reads only the entries that existed before the loop began, because
            // AddRange appends after them. The reversal loop below works the same way, so it also
            // reverses every rotation.
            for (int i = result.Count - 1; i >= 0; i--)
            {
                result.AddRange(GetShiftedCombinations(result[i]));
            }
            for (int i = result.Count - 1; i >= 0; i--)
            {
                result.Add(ReversedCombination(result[i]));
            }
            // The all-ones split (length p) and the single-part split (length 1) are excluded from
            // the menu.
            result.RemoveAll((c) => c.Length == p || c.Length == 1);
            return RemoveDublicatesAndSort(result.ToArray());
        }

        private int[][] RemoveDublicatesAndSort(int[][] p)
        {
            List<int[]> result = new List<int[]>();
            foreach(int[] comb in p)
            {
                // Compares the printed text, so equal arrays count as duplicates. The first one
                // found is kept. This is quadratic in the number of splits.
                if (result.FindIndex((c) => PrintCollection(c).Equals(PrintCollection(comb))) < 0)
                    result.Add(comb);
            }
            // The order is that of the printed strings, not a numeric order of the parts.
            result.Sort((p1, p2) => PrintCollection(p1).CompareTo(PrintCollection(p2)));
            return result.ToArray();
        }

        private int[][] GetShiftedCombinations(int[] p)
        {
            List<int[]> result = new List<int[]>();
            for (int i = 1; i < p.Length; i++)
            {
                result.Add(GetShiftedCombination(p, i));
            }
            return result.ToArray();
        }

        /// <summary>
        /// Rotates left by n: {3, 1, 1} with n = 1 gives {1, 1, 3}.
        /// </summary>
        private int[] GetShiftedCombination(int[] p, int n)
        {
            int[] res = new int[p.Length];
            for(int i = 0; i < p.Length; i ++)
            {
                res[i] = p[(i + n) % p.Length];
            }
            return res;
        }

        private int[] ReversedCombination(int[] p)
        {
            int[] res = new int[p.Length];
            for (int i = 0; i < res.Length; i++)
                res[i] = p[p.Length - i - 1];
            return res;
        }

        private void afterLoadingItem_CheckedChanged(object sender, EventArgs e)
        {
            SerializableSettings<AutoDisplaySettings>.Instance.PutOnSheetAfterLoading = afterLoadingItem.Checked;
            SerializableSettings<AutoDisplaySettings>.Instance.Save();
        }

        public GroupMode GroupMode
        {
            get { return SerializableSettings<AutoDisplaySettings>.Instance.GroupMode; }
            private set
            {
                // Stores a fresh copy of the current custom split, taken from the clone that the
                // getter returns, together with the mode. UpdateActiveState then shows or hides
                // the groups and, if AutoDisplayActive is set, refreshes their items.
                SerializableSettings<AutoDisplaySettings>.Instance.CustomCombination = CustomCombination;
                SerializableSettings<AutoDisplaySettings>.Instance.GroupMode = value;
                SerializableSettings<AutoDisplaySettings>.Instance.Save();
                UpdateActiveState();
            }
        }

        /// <summary>
        /// Subscribers are attached directly to the settings event, so they are notified of mode
        /// changes from any source, not only from this control.
        /// </summary>
        public event EventHandler GroupModeChanged
        {
            add { SerializableSettings<AutoDisplaySettings>.Instance.GroupModeChanged += value; }
            remove { SerializableSettings<AutoDisplaySettings>.Instance.GroupModeChanged -= value; }
        }

        public int[] CustomCombination
        {
            // A clone is returned, so callers cannot change the stored array.
            get { return (int[])SerializableSettings<AutoDisplaySettings>.Instance.CustomCombination.Clone(); }
            private set
            {
                SerializableSettings<AutoDisplaySettings>.Instance.CustomCombination = value;
                SerializableSettings<AutoDisplaySettings>.Instance.Save();
            }
        }
    }
}
