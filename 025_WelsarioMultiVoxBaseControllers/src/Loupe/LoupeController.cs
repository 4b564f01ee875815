/*
 * Runs a magnifier window that follows the cursor over registered image containers. The View-menu
 * item, LoupeFormVisible, or StartLoupe/StopLoupe open and close a LoupeForm. While the form is
 * open, a 20 ms timer asks every container's LoupeItem whether the cursor is over it and picks a
 * container with a frame as CurrentItem. It converts the cursor into that container's metric
 * coordinates and passes the frame and point to the form, then centers the form on the cursor. The
 * form is closed when it loses focus or is closed directly, which also stops the timer and
 * unchecks the item.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Base;
using Welsario.Imaging.Dicom;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Base.KeyboardProcess;
using Welsario.MultiVox.Base.Properties;
using Welsario.MultiVox.BaseControllers.Properties;

namespace Welsario.MultiVox.BaseControllers.Loupe
{
    public class LoupeController : GroupController<IImageSeriesContainer>
    {
        readonly ToolStripMenuItem loupeItem;
        readonly ToolStripItemCollection viewItems;
        LoupeItem currentItem = null;
        LoupeForm loupeForm;
        Timer loupeTimer;

        /// <summary>
        /// Read on every tick and passed to LoupeForm.UpdateImage. There it flips the frame's LUT
        /// inversion in the magnified copy.
        /// </summary>
        bool useInversion;
        public bool UseInversion
        {
            get { return useInversion; }
            set
            {
                if (useInversion == value)
                    return;

                useInversion = value;
            }
        }
        /// <summary>
        /// When set, LoupeForm hands its command keys to this target before its own processing.
        /// </summary>
        public IProcessCommandKey RedirectKeyboardMessage { get; set; }

        /// <summary>
        /// Holds one LoupeItem per registered container. Assigning through the indexer means
        /// registering the same container again replaces its entry.
        /// </summary>
        readonly Dictionary<IImageSeriesContainer, LoupeItem> m_Dict = new Dictionary<IImageSeriesContainer, LoupeItem>();
        public LoupeController()
        {
            viewItems = new ToolStripItemCollection(
                new ToolStrip(), new ToolStripItem[0]);

            loupeItem = new ToolStripMenuItem(Properties.Resources.String_Loupe, null)
            {
                CheckOnClick = true, 
            };
            loupeItem.CheckedChanged += loupeItem_CheckedChanged;

            viewItems.Add(loupeItem);
        }

        public LoupeItem CurrentItem
        {
            get { return currentItem; }

            // Hides the form while the cursor is over no usable container and shows it again when
            // one is found. Because the tick updates the image only while the form is visible, a
            // hidden form is not redrawn.
            private set
            {
                if (currentItem == value)
                    return;

                currentItem = value;

                if (loupeForm != null)
                    loupeForm.Visible = currentItem != null;
            }
        }

        public bool LoupeFormVisible
        {
            // Reports whether a form exists, not whether it is currently visible. A form hidden by
            // CurrentItem still counts as true.
            get { return loupeForm != null; }

            set
            {
                if (value)
                    StartLoupe();
                else
                    StopLoupe();
            }
        }

        public event EventHandler LoupeFormVisibleChanged;

        /// <summary>
        /// Setting Checked inside StartLoupe raises this handler again. By then loupeForm is
        /// already assigned, so the nested StartLoupe returns at once.
        /// </summary>
        void loupeItem_CheckedChanged(Object sender, EventArgs e)
        {
            if (loupeItem.Checked)
                StartLoupe();
            else
                StopLoupe();
        }

        /// <summary>
        /// Stops the loupe.
        /// </summary>
        public void StopLoupe()
        {
            // The timer is disposed before the form is closed and cleared. Otherwise a tick could
            // reach loupeForm.Location after loupeForm has become null.
            if (loupeForm != null)
            {
                if (loupeTimer != null)
                {
                    loupeTimer.Dispose();
                    loupeTimer = null;
                }

                loupeForm.LostFocus -= loupeForm_LostFocus;
                loupeForm.Close();
                loupeItem.Checked = false;
                loupeForm = null;

                if (LoupeFormVisibleChanged != null)
                    LoupeFormVisibleChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Starts the loupe.
        /// </summary>
        public void StartLoupe()
        {
            if (loupeForm == null)
            {
                // loupeForm is assigned before Checked is set, so the CheckedChanged re-entry sees
                // an existing form and starts nothing more.
                loupeForm = new LoupeForm(this);

                loupeItem.Checked = true;

                loupeForm.LostFocus += loupeForm_LostFocus;

                loupeForm.FormClosed += loupeForm_FormClosed;

                IWin32Window window, owner;

                // The form is owned by the first active window, or by the main form when none is
                // active.
                if (ActiveWindows.Length == 0)
                {
                    window = MultiVoxInstance.MainForm;
                    owner = window;
                }
                else
                {
                    window = ActiveWindows[0];
                    owner = window;
                }

                loupeForm.Show(owner);

                if (LoupeFormVisibleChanged != null)
                    LoupeFormVisibleChanged(this, EventArgs.Empty);

                // The timer starts only after Show, so the first tick finds an existing, shown
                // form.
                loupeTimer = new Timer()
                {
                    Interval = 20
                };
                loupeTimer.Tick += loupeTimer_Tick;

                loupeTimer.Start();
            }
        }

        void loupeForm_LostFocus(object sender, EventArgs e)
        {
            StopLoupe();
        }

        /// <summary>
        /// Every item refreshes its mouse state. An item counts only if the cursor is over it and
        /// it has a frame. If several qualify, the last one in dictionary order becomes
        /// CurrentItem; if none qualify, CurrentItem becomes null and the form is hidden.
        /// </summary>
        internal void loupeTimer_Tick(object sender, EventArgs e)
        {
            bool found = false;

            foreach (KeyValuePair<IImageSeriesContainer, LoupeItem> pair in m_Dict)
            {
                pair.Value.RefreshMouseState();
                if (pair.Value.IsOverWindow && pair.Value.Container.Frame != null)
                {
                    CurrentItem = pair.Value;
                    found = true;
                }
            }

            if (!found)
                CurrentItem = null;

            var position = Cursor.Position;

            if (CurrentItem != null && loupeForm.Visible)
            {
                // The screen cursor is turned into container client coordinates and then, through
                // TransformClientMetric, into metric coordinates. Only containers that implement
                // IMeasureHandlerWnd get an image update.
                var clientPoint = CurrentItem.Container.PointToClient(position);

                var points = new PointF[] {
                        new PointF(clientPoint.X, clientPoint.Y),
                        new PointF(clientPoint.X+1, clientPoint.Y+1)
                    };

                var win = CurrentItem.Container as IMeasureHandlerWnd;

                if (win != null)
                {
                    win.TransformClientMetric.TransformPoints(points);
                    loupeForm.UpdateImage(CurrentItem.Container.Frame, points[0], UseInversion);
                }
            }

            // Centers the form on the cursor. Example: with LoupeWindowSize 200x150 and the cursor
            // at (500,400), the location becomes (400,325). This runs even with no current item,
            // so a hidden form still follows the cursor.
            position = new Point(
                position.X - SerializableSettings<ControllersSettings>.Instance.LoupeWindowSize.Width / 2,
                position.Y - SerializableSettings<ControllersSettings>.Instance.LoupeWindowSize.Height / 2);

            loupeForm.Location = position;
        }

        void loupeForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Handles closes that do not start in StopLoupe, such as the form's own click handler.
            // The handler is removed first, then the controller's state is cleared.
            loupeForm.FormClosed -= loupeForm_FormClosed;
            StopLoupe();
        }

        public override UserControl UserControl { get { return null; } }

        public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
        {
            get { return new Dictionary<MenuCategory, ToolStripItemCollection> { { MenuCategory.View, viewItems } }; }
        }

        protected override void RegisterWindow(IImageSeriesContainer window)
        {
            // Called by the group base class for each container. It creates that container's
            // LoupeItem, which the timer polls.
            m_Dict[window] = new LoupeItem(this, window);
        }

        protected override void UnRegisterWindow(IImageSeriesContainer window)
        {
            // Throws KeyNotFoundException for a container that was never registered.
            m_Dict[window].Dispose();
            m_Dict.Remove(window);
        }
    }
}
