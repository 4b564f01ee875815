/*
 * Lays out LayoutWnd child windows on a user control, either as an NX by NY grid of equal cells or
 * as one window filling the whole control. Windows are created on demand as ImageWnd instances,
 * start hidden, and are reused across layouts. SwitchToNxN shows the grid's windows, and Make1x1
 * toggles one window to full size and back. The sheet forwards each window's ActiveChanged and,
 * while PutImageOnAllSheet is set, copies a series shown in a grid window to every window.
 * Resizing the control re-runs the layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Welsario.Windows.Forms;

namespace Welsario.Imaging.Windows
{
    public class ViewSheet: UserControl
    {
        #region Private variables

        /// <summary>
        /// Set by MakeNxN and reused by Make1x1 to return to the last grid.
        /// </summary>
        protected int NX, NY;   // number of horizontal and vertical regions onSheet (means that not ALL regions are really in use)

        #endregion

        #region Wnds

        private List<LayoutWnd> mWindows = new List<LayoutWnd>();
        public List<LayoutWnd> Windows { get { return mWindows; } }

        /// <summary>
        /// The window currently shown full-size, or null in grid mode; UpdateSize checks it first.
        /// </summary>
        LayoutWnd W1x1;

        #endregion

        #region ActiveChanged Event

        public event EventHandler ActiveChanged;

        #endregion

        #region ActiveWnd

        /// <summary>
        /// The first window in list order whose Active flag is set, hidden ones included; null when
        /// none is active.
        /// </summary>
        public LayoutWnd ActiveWnd
        {
            get
            {
                foreach (var win in Windows)
                    if (win.Active)
                        return win;
                return null;
            }
        }


        #endregion

        #region WindowOnSheetCreated Event

        public event WindowsOnSheetCreated WindowOnSheetCreated;

        #endregion

        #region LayoutChanged

        public event EventHandler LayoutChanged;

        #endregion

        #region PutImageOnAllSheet

        private bool mPutImageOnAllSheet = true;
        public bool PutImageOnAllSheet
        {
            get { return mPutImageOnAllSheet; }
            set { mPutImageOnAllSheet = value; }
        }

        #endregion

        #region ctor & IDisposable Members

        public ViewSheet()
            : base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // The sheet subscribes to its own creation event so that every window made by
            // InitWindows gets its ActiveChanged relayed.
            WindowOnSheetCreated += new WindowsOnSheetCreated(ViewSheet_WindowOnSheetCreated);
        }
        #endregion

        #region Dispose

        private void DisposeComponent()
        {
            foreach (var win in Windows)
            {
                // Detaches each window from its series before the designer components are
                // disposed.
                win.Series = null;
            }
        }

        #region Dispose Override

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeComponent();
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #endregion

        #region Window Handling

        /// <summary>
        /// Only grows the list to n windows and never removes any; for example, with 4 existing
        /// windows and n=6, two new ImageWnd instances are added.
        /// </summary>
        public void InitWindows(int n)
        {
            int nWnds = 0;
            if (Windows != null)
            {
                if (Windows.Count >= n)
                    return;
                else
                {
                    nWnds = Windows.Count;
                }
            }

            for (int i = 0; i < n - nWnds; i++)
            {
                LayoutWnd wnd = new ImageWnd();
                // New windows start hidden; only a layout call shows them.
                wnd.Hide();
                // Creation handlers run before the window joins Controls and the list.
                if (WindowOnSheetCreated != null)
                    WindowOnSheetCreated(wnd);
                this.Controls.Add(wnd);

                Windows.Add(wnd);
            }
        }

        public void InitWindows()
        {
            // Six windows cover grids up to 2x3 or 3x2 without growing.
            InitWindows(6);
        }

        #endregion

        #region Layout

        /// <summary>
        /// Records the grid, makes sure at least nX*nY windows exist, then positions them.
        /// </summary>
        private void MakeNxN(int nX, int nY)
        {
            NX = nX;
            NY = nY;

            if (Windows == null)
                InitWindows();

            if ((nX * nY) > Windows.Count)
                InitWindows(nX * nY);

            UpdateSize();
        }

        public void Make1x1(LayoutWnd wnd)
        {
            // Calling this on a window that already fills the sheet acts as a toggle back to the
            // last grid.
            if ((wnd.Size.Width == this.Width) &&
                (wnd.Size.Height == this.Height)
                )
            {   // revert to NxN view
                SwitchToNxN(NX, NY);
                return;
            }

            foreach (var wnd2 in Windows)
                if (wnd2 != wnd)
                    wnd2.Hide();                

            // make an image window covering all image region
            using (var wait = new WaitCursor(this))
            { 
                wnd.Location = new System.Drawing.Point(0, 0);
                wnd.Size = new Size(this.Width, this.Height);
            }
            wnd.Active = true;

            // Remembered so that a later resize keeps this window full-size instead of redoing the
            // grid.
            W1x1 = wnd;
        }

        public void SwitchToNxN(int nX, int nY)
        {
            W1x1 = null;

            // make NxN windows covering full image region
            
            foreach (var wnd in Windows)
            {
                // Every window is unsubscribed first, so after the loop below each grid window
                // holds exactly one subscription and windows outside the grid hold none; repeated
                // switches therefore never stack handlers.
                wnd.SeriesChanged -= ViewSheet_ImageChanged;
            }

            MakeNxN(nX, nY);

            bool isActiveExists = false;

            for (int i = 0; i < nX * nY; i++)
            {
                Windows[i].SeriesChanged += ViewSheet_ImageChanged;
                Windows[i].Show();
                if(Windows[i].Active)
                   isActiveExists = true;
            }

            // Guarantees an active visible window; an active window outside the grid does not
            // count.
            if(!isActiveExists)
                Windows[0].Active = true;


            if (LayoutChanged != null)
                LayoutChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Cell size uses integer division, so leftover pixels stay empty at the right and bottom:
        /// a 256x280 sheet in a 2x3 grid gets 128x93 cells and one spare row of pixels. Windows
        /// fill the cells row by row, at index iY*NX+iX.
        /// </summary>
        protected virtual void UpdateSize()
        {
            // There is nothing to lay out before any window exists.
            if (Windows.Count == 0)
                return;

            if (W1x1 != null)
            {
                W1x1.Location = new Point(0, 0);
                W1x1.Size = new Size(this.Width, this.Height);
                return;
            }

            int CX = this.Size.Width / NX;
            int CY = this.Size.Height / NY;

            for (int iY = 0; iY < NY; iY++)
                for (int iX = 0; iX < NX; iX++)
                {
                    LayoutWnd wnd = Windows[iY * NX + iX];
                    wnd.Location = new Point(
                        iX * CX,
                        iY * CY);
                    wnd.Size = new System.Drawing.Size(CX, CY);
                }
            // Windows past the grid are hidden, which also covers leftovers from a larger earlier
            // grid.
            for (int i = NX * NY; i < Windows.Count; i++)
                Windows[i].Hide();
        }

        #endregion

        #region Image Mode

        private void ViewSheet_WindowOnSheetCreated(LayoutWnd wnd)
        {
            wnd.ActiveChanged += wnd_ActiveChanged;
        }

        void wnd_ActiveChanged(object sender, EventArgs args)
        {
            if (ActiveChanged != null)
                ActiveChanged(this, args);
        }

        #endregion

        #region Events

        private void ViewSheet_Resize(object sender, System.EventArgs e)
        {
            UpdateSize();
        }

        /// <summary>
        /// image was changed in one of regions, distribute it to others
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void ViewSheet_ImageChanged(object sender, EventArgs args)
        {
            // Only windows attached by SwitchToNxN raise this event. The sender's non-null series
            // is copied to all windows, hidden ones too. The inequality check skips windows
            // already showing that series.
            using (new WaitCursor(this))
            {
                LayoutWnd wnd = (LayoutWnd)sender;
                if (wnd.Series != null && PutImageOnAllSheet)
                {
                    foreach (LayoutWnd wnd2 in Windows)
                    {
                        if (wnd2.Series != wnd.Series)
                        {
                            wnd2.Series = wnd.Series;
                        }
                    }
                }
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.BackColor = System.Drawing.Color.Black;
            this.Name = "ViewSheet";
            this.Size = new System.Drawing.Size(256, 280);
            this.Resize += new System.EventHandler(this.ViewSheet_Resize);
        }
        #endregion
    }
}
