/*
 * Provides a compact toolbar for changing the sheet layout with three Telerik buttons: a drop-down
 * of grid presets and saved layouts, a button that opens the custom layout dialog, and a split
 * button with unite and split entries. The control keeps no layout state of its own and forwards
 * every click to the LayoutController given to its constructor. The constructor must create the
 * child controls before filling the drop-down and wiring the menu items, because both steps use
 * fields that exist only afterwards.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Welsario.MultiVox.BaseControllers;

using Telerik.WinControls.UI;
using Telerik.WinControls.Enumerations;
using Welsario.MultiVox.Configuration;
using Welsario.Framework;

namespace Welsario.MultiVox.Mode2D.FlowFilm.Controllers.FlowFilmEditor
{
    public class LayoutControlMini : UserControl
    {
        private readonly LayoutController layoutController;

        private System.ComponentModel.IContainer components;
        private RadDropDownButton radDropDownButton_Layouts;
        private RadButton radButton_Custom;
        private RadSplitButton radSplitButton_UniteSplit;
        private RadMenuItem radMenuItem_Unite;
        private RadMenuItem radMenuItem_Split;

        public LayoutControlMini(LayoutController layoutController)
        {
            this.layoutController = layoutController;

            InitializeComponent();

            // Runs after InitializeComponent, because radDropDownButton_Layouts is null until
            // then.
            GenerateLayoutItems();

            // initialize RadMenuItems
            radMenuItem_Split.Click += new EventHandler(radMenuItem_Split_Click);
            radMenuItem_Unite.Click += new EventHandler(radMenuItem_Unite_Click);
        }

        private void radMenuItem_Unite_Click(object sender, EventArgs e)
        {
            layoutController.UniteWindows();
        }

        private void radMenuItem_Split_Click(object sender, EventArgs e)
        {
            layoutController.SplitWindow();
        }

        /// <summary>
        /// Each menu item carries its LI in Tag, so one shared handler serves every entry. Saved
        /// layouts from the user settings follow the presets behind a separator, and that separator
        /// is added only when at least one layout is saved.
        /// </summary>
        private void GenerateLayoutItems()
        {
            var presets= new[]{
                new LI{SheetLayout=new SheetLayout(1,1), Name="1x1"},
                new LI{SheetLayout=new SheetLayout(2,1), Name="2x1"},
                new LI{SheetLayout=new SheetLayout(1,2), Name="1x2"},
                new LI{SheetLayout=new SheetLayout(2,2), Name="2x2"},
                new LI{SheetLayout=new SheetLayout(3,2), Name="3x2"},
                new LI{SheetLayout=new SheetLayout(2,3), Name="2x3"},
                new LI{SheetLayout=new SheetLayout(3,3), Name="3x3"},
                new LI{SheetLayout=new SheetLayout(4,4), Name="4x4"},
                new LI{SheetLayout=new SheetLayout(5,5), Name="5x5"},
            };

            foreach (var li in presets)
            {
                var rmi = new RadMenuItem(li.Name) {Tag=li};
                rmi.Click += new EventHandler(rmi_Click);
                radDropDownButton_Layouts.Items.Add(rmi);
            }

            if (SerializableSettings<UserSettings>.Instance.Layouts.Length > 0)
            {
                radDropDownButton_Layouts.Items.Add(new RadMenuSeparatorItem());
                foreach (var sli in SerializableSettings<UserSettings>.Instance.Layouts)
                {
                    var li = new LI { Name = sli.Name, SheetLayout = sli.SheetLayout };
                    var rmi = new RadMenuItem(li.Name) { Tag = li };
                    rmi.Click += new EventHandler(rmi_Click);
                    radDropDownButton_Layouts.Items.Add(rmi);
                }
            }
        }

        private void rmi_Click(object sender, EventArgs e)
        {
            // Reads the layout back from Tag rather than from the item text, so two items with the
            // same name still map to their own layouts.
            var li = ((RadMenuItem)sender).Tag as LI;
            layoutController.SetLayout(li.SheetLayout);
        }

        class LI
        {
            public SheetLayout SheetLayout { get; set; }
            public string Name { get; set; }
        }

        private void radButton_Custom_Click(object sender, EventArgs e)
        {
            layoutController.ShowCustomLayoutDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Child control properties are loaded from the control's resource file. BeginInit/EndInit
        /// and SuspendLayout/ResumeLayout hold off layout until every property is set.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LayoutControlMini));
            this.radDropDownButton_Layouts = new RadDropDownButton();
            this.radButton_Custom = new RadButton();
            this.radSplitButton_UniteSplit = new RadSplitButton();
            this.radMenuItem_Unite = new RadMenuItem();
            this.radMenuItem_Split = new RadMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownButton_Layouts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton_Custom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitButton_UniteSplit)).BeginInit();
            this.SuspendLayout();
            // 
            // radDropDownButton_Layouts
            // 
            this.radDropDownButton_Layouts.AccessibleDescription = null;
            this.radDropDownButton_Layouts.AccessibleName = null;
            resources.ApplyResources(this.radDropDownButton_Layouts, "radDropDownButton_Layouts");
            this.radDropDownButton_Layouts.BackgroundImage = null;
            this.radDropDownButton_Layouts.Font = null;
            this.radDropDownButton_Layouts.Name = "radDropDownButton_Layouts";
            this.radDropDownButton_Layouts.RootElement.AccessibleDescription = null;
            this.radDropDownButton_Layouts.RootElement.AccessibleName = null;
            this.radDropDownButton_Layouts.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radDropDownButton_Layouts.RootElement.Alignment")));
            this.radDropDownButton_Layouts.RootElement.AngleTransform = ((float)(resources.GetObject("radDropDownButton_Layouts.RootElement.AngleTransform")));
            this.radDropDownButton_Layouts.RootElement.FlipText = ((bool)(resources.GetObject("radDropDownButton_Layouts.RootElement.FlipText")));
            this.radDropDownButton_Layouts.RootElement.KeyTip = resources.GetString("radDropDownButton_Layouts.RootElement.KeyTip");
            this.radDropDownButton_Layouts.RootElement.Margin = ((Padding)(resources.GetObject("radDropDownButton_Layouts.RootElement.Margin")));
            this.radDropDownButton_Layouts.RootElement.Padding = ((Padding)(resources.GetObject("radDropDownButton_Layouts.RootElement.Padding")));
            this.radDropDownButton_Layouts.RootElement.Text = null;
            this.radDropDownButton_Layouts.RootElement.TextOrientation = ((Orientation)(resources.GetObject("radDropDownButton_Layouts.RootElement.TextOrientation")));
            this.radDropDownButton_Layouts.RootElement.ToolTipText = resources.GetString("radDropDownButton_Layouts.RootElement.ToolTipText");
            // 
            // radButton_Custom
            // 
            this.radButton_Custom.AccessibleDescription = null;
            this.radButton_Custom.AccessibleName = null;
            resources.ApplyResources(this.radButton_Custom, "radButton_Custom");
            this.radButton_Custom.BackgroundImage = null;
            this.radButton_Custom.Font = null;
            this.radButton_Custom.Name = "radButton_Custom";
            this.radButton_Custom.RootElement.AccessibleDescription = null;
            this.radButton_Custom.RootElement.AccessibleName = null;
            this.radButton_Custom.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radButton_Custom.RootElement.Alignment")));
            this.radButton_Custom.RootElement.AngleTransform = ((float)(resources.GetObject("radButton_Custom.RootElement.AngleTransform")));
            this.radButton_Custom.RootElement.FlipText = ((bool)(resources.GetObject("radButton_Custom.RootElement.FlipText")));
            this.radButton_Custom.RootElement.KeyTip = resources.GetString("radButton_Custom.RootElement.KeyTip");
            this.radButton_Custom.RootElement.Margin = ((Padding)(resources.GetObject("radButton_Custom.RootElement.Margin")));
            this.radButton_Custom.RootElement.Padding = ((Padding)(resources.GetObject("radButton_Custom.RootElement.Padding")));
            this.radButton_Custom.RootElement.Text = null;
            this.radButton_Custom.RootElement.TextOrientation = ((Orientation)(resources.GetObject("radButton_Custom.RootElement.TextOrientation")));
            this.radButton_Custom.RootElement.ToolTipText = resources.GetString("radButton_Custom.RootElement.ToolTipText");
            this.radButton_Custom.Click += new EventHandler(this.radButton_Custom_Click);
            // 
            // radSplitButton_UniteSplit
            // 
            this.radSplitButton_UniteSplit.AccessibleDescription = null;
            this.radSplitButton_UniteSplit.AccessibleName = null;
            resources.ApplyResources(this.radSplitButton_UniteSplit, "radSplitButton_UniteSplit");
            this.radSplitButton_UniteSplit.BackgroundImage = null;
            this.radSplitButton_UniteSplit.DefaultItem = null;
            this.radSplitButton_UniteSplit.Font = null;
            this.radSplitButton_UniteSplit.Items.AddRange(new Telerik.WinControls.RadItem[] {
                this.radMenuItem_Unite,
                this.radMenuItem_Split});
            this.radSplitButton_UniteSplit.Name = "radSplitButton_UniteSplit";
            this.radSplitButton_UniteSplit.RootElement.AccessibleDescription = resources.GetString("radSplitButton_UniteSplit.RootElement.AccessibleDescription");
            this.radSplitButton_UniteSplit.RootElement.AccessibleName = resources.GetString("radSplitButton_UniteSplit.RootElement.AccessibleName");
            this.radSplitButton_UniteSplit.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radSplitButton_UniteSplit.RootElement.Alignment")));
            this.radSplitButton_UniteSplit.RootElement.AngleTransform = ((float)(resources.GetObject("radSplitButton_UniteSplit.RootElement.AngleTransform")));
            this.radSplitButton_UniteSplit.RootElement.FlipText = ((bool)(resources.GetObject("radSplitButton_UniteSplit.RootElement.FlipText")));
            this.radSplitButton_UniteSplit.RootElement.KeyTip = resources.GetString("radSplitButton_UniteSplit.RootElement.KeyTip");
            this.radSplitButton_UniteSplit.RootElement.Margin = ((Padding)(resources.GetObject("radSplitButton_UniteSplit.RootElement.Margin")));
            this.radSplitButton_UniteSplit.RootElement.Padding = ((Padding)(resources.GetObject("radSplitButton_UniteSplit.RootElement.Padding")));
            this.radSplitButton_UniteSplit.RootElement.Text = null;
            this.radSplitButton_UniteSplit.RootElement.TextOrientation = ((Orientation)(resources.GetObject("radSplitButton_UniteSplit.RootElement.TextOrientation")));
            this.radSplitButton_UniteSplit.RootElement.ToolTipText = resources.GetString("radSplitButton_UniteSplit.RootElement.ToolTipText");
            // 
            // radMenuItem_Unite
            // 
            resources.ApplyResources(this.radMenuItem_Unite, "radMenuItem_Unite");
            this.radMenuItem_Unite.Image = null;
            this.radMenuItem_Unite.Name = "radMenuItem_Unite";
            this.radMenuItem_Unite.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radMenuItem_Split
            // 
            resources.ApplyResources(this.radMenuItem_Split, "radMenuItem_Split");
            this.radMenuItem_Split.Image = null;
            this.radMenuItem_Split.Name = "radMenuItem_Split";
            this.radMenuItem_Split.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // LayoutControlMini
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.radSplitButton_UniteSplit);
            this.Controls.Add(this.radButton_Custom);
            this.Controls.Add(this.radDropDownButton_Layouts);
            this.Font = null;
            this.Name = "LayoutControlMini";
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownButton_Layouts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton_Custom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitButton_UniteSplit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
