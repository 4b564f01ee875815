/*
 * Moves the active window among a sheet's windows in response to an arrow key.
 * ProcessActiveWindowKey checks that exactly one window is active and that a registered window has
 * focus. It then asks GetNextWindow for a neighbour, comparing the integer centres that WinCenter
 * computes. ProcessKey moves the Active flag from the current window to that neighbour.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using System.Windows.Forms;
using Welsario.MultiVox.Base;
using System.Drawing;
using System.Windows.Controls;
using MessageBox = System.Windows.Forms.MessageBox;
using UserControl = System.Windows.Forms.UserControl;
using Welsario.MultiVox.Context;
using Welsario.MultiVox.Dialogs;

namespace Welsario.MultiVox.BaseControllers {
    public class ArrowsSheetActiveController : Imaging.Base.GroupController<ImageWnd> {

        /// <summary>
        /// Supplies no menu items and, below, no user control, and registering or unregistering a
        /// window does nothing.
        /// </summary>
        public override Dictionary<MenuCategory, System.Windows.Forms.ToolStripItemCollection> MenuItems
        { get { return null; } }        

        protected override void RegisterWindow(ImageWnd window)
        {            
        }

        public static Point WinCenter(LayoutWnd window)
        {
            // Integer division truncates, so location (10,20) with size (101,50) gives centre
            // (60,45); the exact row and column matches in GetNextWindow compare these truncated
            // values.
            return new Point(window.Location.X + window.Size.Width / 2, window.Location.Y + window.Size.Height / 2);
        }

        public static LayoutWnd GetNextWindow(LayoutWnd win, ISheetView sheetView, Keys key)
        {
            var win_area = new { Window = win, Center = WinCenter(win) };
            // Windows in Comments mode are never candidates for navigation.
            var other_win_areas = sheetView.Windows.Where(w => w.SheetMode != SheetWindowMode.Comments).Select(w => new { Window = w, Center = WinCenter(w) }).ToArray();

            LayoutWnd result = null; 
            switch(key) 
            {
                case Keys.Left:
                    // The comparisons are strict, so a window with the same centre as win is never
                    // chosen.
                    result = other_win_areas.Where(w => w.Center.X < win_area.Center.X && w.Center.Y == win_area.Center.Y)
                                                .OrderBy(w => System.Math.Abs(win_area.Center.X - w.Center.X)).Select(w => w.Window).FirstOrDefault();
                    if (result == null)
                    {
                        // The second OrderByDescending becomes the primary key, and the stable
                        // sort leaves Y as the tie-breaker. So among windows above win, the one
                        // with the largest X wins, and equal X is settled by the larger Y. From
                        // (300,100), candidates (100,0) and (400,0) give (400,0).
                        result = other_win_areas.Where(w => w.Center.Y < win_area.Center.Y).OrderByDescending(w => w.Center.Y).OrderByDescending(w => w.Center.X).Select(w => w.Window).FirstOrDefault();
                    }
                    break;
                case Keys.Right:
                    result = other_win_areas.Where(w => w.Center.X > win_area.Center.X && w.Center.Y == win_area.Center.Y)
                                                .OrderBy(w => System.Math.Abs(win_area.Center.X - w.Center.X)).Select(w => w.Window).FirstOrDefault();
                    if (result == null)
                    {
                        // Mirrors the Left fallback: among windows below win, the smallest X wins,
                        // and equal X is settled by the smaller Y.
                        result = other_win_areas.Where(w => w.Center.Y > win_area.Center.Y).OrderBy(w => w.Center.Y).OrderBy(w => w.Center.X).Select(w => w.Window).FirstOrDefault();
                    }
                    break;
                case Keys.Up:
                    // Up and Down have no fallback, so a window whose centre X differs even
                    // slightly is unreachable and the result stays null.
                    result = other_win_areas.Where(w => w.Center.Y < win_area.Center.Y && w.Center.X == win_area.Center.X)
                        .OrderBy(w => System.Math.Abs(win_area.Center.Y - w.Center.Y)).Select(w => w.Window).FirstOrDefault();
                    break;

                case Keys.Down:
                    result = other_win_areas.Where(w => w.Center.Y > win_area.Center.Y && w.Center.X == win_area.Center.X)
                        .OrderBy(w => System.Math.Abs(win_area.Center.Y - w.Center.Y)).Select(w => w.Window).FirstOrDefault();
                    break;
            }
                                
            return result;
        }

        private void ProcessKey(LayoutWnd win, ISheetView sheetView, Keys key)
        {                    
            var next_win = GetNextWindow(win, sheetView, key);
            if (next_win != null)
            {
                // When no neighbour exists, the active window is left unchanged.
                win.Active = false;
                next_win.Active = true;
            }
            
        }

        

        public void ProcessActiveWindowKey(Keys key)
        {
            // The cast through object lets the window type be treated as a Forms control to read
            // Focused. Keys are ignored when several windows are active.
            if (ActiveWindows.Length == 1 && Windows.Where(w => ((System.Windows.Forms.Control)(object)w).Focused).Count() > 0)
            {
                switch (key)
                {
                    case Keys.Left:
                    case Keys.Up:
                    case Keys.Right:
                    case Keys.Down:
                        // Navigation only happens when the active window's parent is a sheet view.
                        if (ActiveWindows[0].Parent is ISheetView sheetView)
                        {                            
                            ProcessKey(ActiveWindows[0], sheetView,key);
                        }
                        break;
                    
                }
            }
        }

        protected override void UnRegisterWindow(ImageWnd window)
        {
            
        }

        public override System.Windows.Forms.UserControl UserControl
        {
            get { return null; }
        }
    }
}
