/*
 * A WinForms user control that shows a strip of scroll buttons for one AutoDisplayGroup and turns
 * their clicks into scrolling, jumping or clearing of that group. The constructor subscribes to
 * the group's frame, window, series and scroll-start events, and each of these recomputes which
 * buttons are enabled. The enabled state comes from ScrollStart, the window count and the frame
 * count. Clicks become a signed delta that is passed negated to ProcessScrolling, except Start,
 * End and Clear, which act on the group directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Welsario.Imaging.Windows;
using Welsario.MultiVox.Info;
using Welsario.MultiVox.Base;
using Welsario.Imaging.Base;

namespace Welsario.MultiVox.BaseControllers
{
    public class AutoDisplayGroupControl : UserControl
    {
        private AutoDisplayGroup group;
        private IContainer components;
        private ScrollByButtonsControl scrollByButtons;
        public AutoDisplayGroup Group { get { return group; } }
        public AutoDisplayGroupControl(AutoDisplayGroup group)
        {
            this.group = group;
            group.FramesChanged += new EventHandler(group_FramesChanged);
            group.WindowsChanged += new EventHandler(group_WindowsChanged);
            group.SeriesChanged += new EventHandler(group_SeriesChanged);
            group.ScrollStartChanged += new EventHandler(group_ScrollStartChanged);
            // InitializeComponent must run before UpdateSeriesCountControls, because that call
            // reads scrollByButtons, which is null until the child control is created.
            InitializeComponent();
            UpdateSeriesCountControls();
        }

        void group_FramesChanged(object sender, EventArgs e)
        {
            UpdateScrollButtons();
        }
        void group_WindowsChanged(object sender, EventArgs e)
        {
            UpdateScrollButtons();
        }
        void group_ScrollStartChanged(object sender, EventArgs e)
        {
            UpdateScrollButtons();
        }
        /// <summary>
        /// Backward buttons are enabled when ScrollStart is above zero. Forward buttons are enabled
        /// while the visible range ends before the last frame. For example, ScrollStart 4 with 4
        /// windows and 10 frames gives 8 &lt; 10, so Next stays enabled, while at ScrollStart 6 the
        /// test 10 &lt; 10 fails. Clear needs at least one series.
        /// </summary>
        private void UpdateScrollButtons()
        {
            int framesCount = group.Frames.Length;
            int windowsCount = group.Windows.Length;
            scrollByButtons.clearButton.Enabled = group.Series.Length > 0;
            scrollByButtons.ToStartButton.Enabled = group.ScrollStart > 0;
            scrollByButtons.ToLastBtn.Enabled = group.ScrollStart + group.Windows.Length < group.Frames.Length;
            scrollByButtons.previousGroupBtn.Enabled = group.ScrollStart > 0;
            scrollByButtons.NextBtn.Enabled = group.ScrollStart + group.Windows.Length < group.Frames.Length;
            scrollByButtons.nextGroupBtn.Enabled = group.ScrollStart + group.Windows.Length < group.Frames.Length;
            scrollByButtons.PreviousBtn.Enabled = group.ScrollStart > 0;
        }

        void group_SeriesChanged(object sender, EventArgs e)
        {
            // The label is refreshed first, then the button states, so emptying the series list
            // also disables Clear.
            scrollByButtons.seriesCountsLabel.Text = group.Series.Length.ToString();
            UpdateSeriesCountControls();
        }
        void UpdateSeriesCountControls()
        {
            UpdateScrollButtons();
        }

        /// <summary>
        /// Gives the page size for Next and Previous outside row mode. If a controller window is
        /// active and sits on a sheet view, it counts this group's non-thumbnail windows on that
        /// sheet. Otherwise it counts every group window, thumbnails included, on the sheet with
        /// the lowest SheetIndex. It returns 0 when no group window is on a sheet.
        /// </summary>
        internal int SelectedItemPerSheetCount
        {
            get
            {
                ISheetView activeSheetView = null;
                // The scan covers all of the controller's windows, not only this group's, so the
                // active sheet may hold none of this group's windows and the count becomes 0.
                foreach (IImageSeriesContainer wnd in group.Controller.Windows)
                {
                    if (wnd is IActiveBorderContainer && ((IActiveBorderContainer)wnd).Active && ((Control)wnd).Parent is ISheetView)
                    {
                        activeSheetView = ((Control)wnd).Parent as ISheetView;
                        break;
                    }
                }
                if (activeSheetView!=null)
                {
                    int itemCount = 0;
                    foreach (IImageSeriesContainer wnd in group.Windows)
                    { 
                        if(wnd.SheetMode != SheetWindowMode.Thumbnails && (wnd as Control).Parent == activeSheetView)
                            itemCount++;
                    }
                    return itemCount;
                }
                else
                {
                    List<ISheetView> sheetViews = new List<ISheetView>();
                    foreach (IImageSeriesContainer wnd in group.Windows)
                    {
                        if (wnd.Parent is ISheetView)
                        {
                            ISheetView sheetView = wnd.Parent as ISheetView;
                            if(!sheetViews.Contains(sheetView))
                                sheetViews.Add(sheetView);
                        }
                    }
                    // After sorting, sheetViews[0] is the lowest-indexed sheet; for example,
                    // windows on sheets with indexes 2, 0 and 0 yield 2.
                    sheetViews.Sort((view1, view2) => view1.SheetIndex.CompareTo(view2.SheetIndex));
                    if (sheetViews.Count == 0)
                        return 0;
                    Dictionary<ISheetView, int> itemCounts = new Dictionary<ISheetView,int>();
                    foreach (ISheetView sheetView in sheetViews)
                        itemCounts[sheetView] = 0;
                    foreach (var wnd in group.Windows)
                    {
                        if (wnd.Parent is ISheetView)
                            itemCounts[wnd.Parent as ISheetView]++;
                    }
                    return itemCounts[sheetViews[0]];
                }
            }
        }
        
        /// <summary>
        /// Next and Previous step by one in row mode and by a sheet's worth of windows otherwise,
        /// while the group buttons step by the InSheetWindows length. End pages to the last frame
        /// and does nothing when there are no frames.
        /// </summary>
        internal void scrollByButtons_ButtonsClick(object sender, ScrollByButtonsControl.ButtonsScrollArgs e)
        {
            int animationScrollDelta = 0;
            switch (e.button)
            {
                case ScrollByButtonsControl.ButtonEnum.Start:
                    group.ScrollStart = 0;
                    break;
                case ScrollByButtonsControl.ButtonEnum.End:
                    if (group.Frames.Length > 0)
                        group.ScrollToFramePage(group.Frames[group.Frames.Length - 1], null);
                    break;
                case ScrollByButtonsControl.ButtonEnum.Next:
                    if (group.Controller.AutoDisplayControl.GroupMode == GroupMode.Row)
                        animationScrollDelta = 1;
                    else
                        animationScrollDelta = SelectedItemPerSheetCount;
                    break;
                case ScrollByButtonsControl.ButtonEnum.Previous:
                    if (group.Controller.AutoDisplayControl.GroupMode == GroupMode.Row)
                        animationScrollDelta = -1;
                    else
                        animationScrollDelta = -SelectedItemPerSheetCount;
                    break;
                case ScrollByButtonsControl.ButtonEnum.NextGroup:
                        animationScrollDelta = group.InSheetWindows.Length;
                    break;
                case ScrollByButtonsControl.ButtonEnum.PreviousGroup:
                        animationScrollDelta = -group.InSheetWindows.Length;
                    break;
                case ScrollByButtonsControl.ButtonEnum.Clear:
                    group.ClearSeriesList();
                    break;
            }
                // A zero delta skips scrolling entirely, which happens for Start, End and Clear or
                // when the sheet count is 0.
                if(animationScrollDelta!=0)
                    group.ProcessScrolling(-animationScrollDelta);
                
        }

        /// <summary>
        /// Disposes the component container when disposing explicitly, then lets the base class
        /// release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the single button strip docked to fill and wires its ButtonsClick event to the
        /// click handler; both the strip and this control grow and shrink to fit their content.
        /// </summary>
        private void InitializeComponent()
        {
            this.scrollByButtons = new ScrollByButtonsControl();
            this.SuspendLayout();
            // 
            // scrollByButtons
            // 
            this.scrollByButtons.AutoSize = true;
            this.scrollByButtons.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.scrollByButtons.BackColor = SystemColors.Control;
            this.scrollByButtons.Dock = DockStyle.Fill;
            this.scrollByButtons.Location = new Point(0, 0);
            this.scrollByButtons.MinimumSize = new Size(218, 39);
            this.scrollByButtons.Name = "scrollByButtons";
            this.scrollByButtons.Size = new Size(268, 39);
            this.scrollByButtons.TabIndex = 0;
            this.scrollByButtons.ButtonsClick += new EventHandler<ScrollByButtonsControl.ButtonsScrollArgs>(this.scrollByButtons_ButtonsClick);
            // 
            // AutoDisplayGroupControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.scrollByButtons);
            this.Name = "AutoDisplayGroupControl";
            this.Size = new Size(268, 39);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
