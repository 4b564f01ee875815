/*
 * Tiles child layout windows over this control's client area, using a layout made of rectangles
 * whose coordinates are fractions of the sheet's size. Each Item holds a window, a side panel and
 * a fractional area. Setting an item's area raises AreaChanged, and item_AreaChanged turns that
 * area into pixel bounds from ClientSize and WindowSpacing. The SheetLayout setter, SplitWindow
 * and UniteWindows create or close items. They then call SortItems to renumber the windows and
 * give each one its row and column, and only after that raise WindowCreated, WindowsArranged and
 * SheetLayoutChanged, in that order. A double-click switches between the current layout and
 * Layout1x1, which maximizes one window and hides the others; m_SheetLayoutBefore1x1 keeps the
 * layout to return to.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.Imaging.Base;
using Welsario.MultiVox.BaseControllers;
using Welsario.MultiVox.Configuration;

namespace Welsario.MultiVox.Mode2D
{
   using Math = System.Math;
   using ControllerList = Welsario.Imaging.Base.ControllerList;
   public class SheetView : UserControl, ISheetView, IControllerWindow
   {
      /// <summary>
      /// When false, Window_DoubleClick returns at once, so a double-click never switches to or
      /// from Layout1x1.
      /// </summary>
      public bool CanArrangeByDoubleClick
      {
         get { return canArrangeByDoubleClick; }
         set { canArrangeByDoubleClick = value; }
      }

      /// <summary>
      /// When true, leaving Layout1x1 by double-click clears the series from every window whose
      /// frame's series is no longer in ImageSeriesList.Default.
      /// </summary>
      public bool CleanWindowOnSheetChanged = true;

      /// <summary>
      /// When true, switching to Layout1x1 hides the extra items instead of closing them, so
      /// switching back can restore them. When false, Layout1x1 is handled like any other one-area
      /// layout, and every item after the first is closed.
      /// </summary>
      public bool UseLayout1x1Logic = true;

      /// <summary>
      /// Chooses the key SortItems orders by: the window's existing Index when true, otherwise the
      /// area's top edge and then its left edge.
      /// </summary>
      public bool SortItemsByIndex;

      private bool canArrangeByDoubleClick = true;

      /// <summary>
      /// The order of this list sets each window's Index, Row and Column, and it is re-sorted after
      /// every change to the set of items.
      /// </summary>
      private readonly List<Item> m_Items = new List<Item>();
      public IEnumerable<Item> Items { get { return m_Items; } }

      private int m_SheetIndex;

      public bool X1x1 { get { return SheetLayout == SheetLayout.Layout1x1; } }

      public int SheetIndex
      {
         get { return m_SheetIndex; }
         set { m_SheetIndex = value; }
      }

      /// <summary>
      /// Starts as Layout1x1, and assigning an equal layout to the setter does nothing, so
      /// returning to this value while already in 1x1 changes nothing.
      /// </summary>
      SheetLayout m_SheetLayoutBefore1x1 = SheetLayout.Layout1x1;

      /// <summary>
      /// The pixel gap kept on each side of every window, so two neighbouring windows are separated
      /// by twice this value.
      /// </summary>
      int m_WindowSpacing = 1;

      /// <summary>
      /// Gets IMouseAccess from DependencyInjection; the only use is to skip double-clicks on
      /// mouse-locked windows.
      /// </summary>
      public SheetView() : this(DependencyInjection.Get<IMouseAccess>()) { }

      SheetView(IMouseAccess mouseAccess)
      {
         this.mouseAccess = mouseAccess;
      }

      /// <summary>
      /// Limits the number of areas a layout assigned through the setter may have, and the total
      /// number of items SplitWindow may produce.
      /// </summary>
      const int m_MaxWindows = 100;

      SheetLayout m_SheetLayout;

      private readonly IMouseAccess mouseAccess;

      /// <summary>
      /// True for the whole run of the setter, including while its events are raised, so handlers
      /// can tell that a layout switch is under way; the finally block resets it even if a step
      /// throws.
      /// </summary>
      private bool sheetLayoutChanging;

      public bool SheetLayoutChanging { get { return sheetLayoutChanging; } }

      public SheetLayout SheetLayout
      {
         get
         {
            return m_SheetLayout;
         }
         set
         {
            // Validation happens before any state changes, so a rejected layout leaves every item
            // as it was.
            if (value.Areas.Length > m_MaxWindows)
               throw new ArgumentException("Too many frames", "value");
            // Assigning the current layout again raises no events.
            if (m_SheetLayout == value)
            {
               return;
            }

            sheetLayoutChanging = true;
            try
            {
               if (UseLayout1x1Logic && value == SheetLayout.Layout1x1)
               {
                  m_SheetLayoutBefore1x1 = m_SheetLayout;
               }
               SheetLayout oldLayout = m_SheetLayout;
               m_SheetLayout = value;

               // In 1x1 mode the item count does not change. The active window, or the first item
               // when none is active, fills the whole sheet, while hidden items keep their old
               // areas so they can be restored. This early return skips sorting and
               // WindowsArranged. With no items at all, the general path below creates a single
               // item.
               if (UseLayout1x1Logic && value == SheetLayout.Layout1x1 && m_Items.Count > 0)
               {
                  var newActiveItem = m_Items.Find(item2 => item2.Window.Active) ??
                                      m_Items[0];
                  foreach (Item item in m_Items)
                  {
                     if (item == newActiveItem)
                     {
                        item.Area = new RectangleF(0, 0, 1, 1);
                        item.Window.SheetMode = SheetWindowMode.Maximized;
                        continue;
                     }
                     item.Window.Visible = false;
                     item.Window.SheetMode = SheetWindowMode.Hidden;
                  }
                  OnSheetLayoutChanged(EventArgs.Empty);
                  return;
               }
               // Leaving 1x1 makes every hidden window visible again before areas are reassigned
               // by position.
               if (UseLayout1x1Logic && oldLayout == SheetLayout.Layout1x1)
               {
                  foreach (Item item in m_Items)
                  {
                     item.Window.Visible = true;
                     item.Window.SheetMode = SheetWindowMode.Normal;
                  }
               }

               // Areas are handed out by list position. For example, 4 items and a 2-area layout:
               // items 0 and 1 get the new areas, then items 3 and 2 are closed. With a 6-area
               // layout instead, items 0 to 3 are reassigned and 2 new items are created.
               for (int i = 0, end = Math.Min(m_Items.Count, m_SheetLayout.Areas.Length); i < end; i++)
               {
                  m_Items[i].Area = m_SheetLayout.Areas[i];
               }
               List<Item> newItems = new List<Item>();
               if (m_SheetLayout.Areas.Length < m_Items.Count)
               {
                  // Removes items from the end backwards so that the indices still to be visited
                  // stay valid.
                  for (int i = m_Items.Count - 1; i >= m_SheetLayout.Areas.Length; i--)
                  {
                     CloseItem(m_Items[i]);
                     m_Items.RemoveAt(i);
                  }
               }
               else
               {
                  for (int i = m_Items.Count; i < m_SheetLayout.Areas.Length; i++)
                  {
                     Item item = CreateItem(m_SheetLayout.Areas[i]);
                     m_Items.Add(item);
                     newItems.Add(item);
                  }
               }

               // Sorting before the events are raised lets handlers see the final Index, Row and
               // Column values.
               SortItems();

               // Only newly created items raise WindowCreated, and each one passes its border
               // controls along in the event args.
               newItems.ForEach(item =>
                  {
                     FrameViewEventArgs e = new FrameViewEventArgs(item.Window);
                     e.LayoutWindowBorderControls = item.LayoutWindowBorderControls;
                     OnWindowCreated(e);
                  });
               
               OnWindowsArranged(EventArgs.Empty);
               OnSheetLayoutChanged(EventArgs.Empty);
            }
            finally
            {
               sheetLayoutChanging = false;
            }
         }
      }

      /// <summary>
      /// Renumbers the windows after sorting. For a regular layout, Row and Column come from the
      /// position; for example, with 3 columns, position 4 gives row 1, column 1. For an irregular
      /// layout both are set to -1. List.Sort is not stable, so items with equal keys may swap
      /// places.
      /// </summary>
      internal void SortItems()
      {
         m_Items.Sort((item1, item2) =>
         {
            if (SortItemsByIndex)
            {
               return item1.Window.Index.CompareTo(item2.Window.Index);
            }
            int cmp = item1.Area.Top.CompareTo(item2.Area.Top);
            if (cmp == 0)
            {
               cmp = item1.Area.Left.CompareTo(item2.Area.Left);
            }
            return cmp;
         });

         for (int i = 0; i < m_Items.Count; i++)
         {
            m_Items[i].Window.Index = i;
            if (!SheetLayout.Regular)
            {
               m_Items[i].Window.Row = -1;
               m_Items[i].Window.Column = -1;
            }
            else
            {
               m_Items[i].Window.Row = i / SheetLayout.Columns;
               m_Items[i].Window.Column = i % SheetLayout.Columns;
            }
         }
      }

      /// <summary>
      /// Optional factory for items; when it is null, CreateItem builds a default Item. Whatever it
      /// returns gets the same wiring as a default item.
      /// </summary>
      public CreateItemDelegate CustomCreateItem;

      public delegate Item CreateItemDelegate(RectangleF area);

      /// <summary>
      /// Subscribes to AreaChanged before assigning the area, so the first assignment already sizes
      /// the window in pixels. Both the window and its right panel are added to Controls.
      /// </summary>
      Item CreateItem(RectangleF area)
      {
         Item item;
         if (CustomCreateItem == null)
         {
            item = new Item();
         }
         else
         {
            item = CustomCreateItem(area);
         }
         item.Window.DoubleClick += Window_DoubleClick;
         Controls.Add(item.Window);
         Controls.Add(item.LayoutWindowBorderControls.RightPanel);
         item.AreaChanged += item_AreaChanged;
         item.Area = area;
         return item;
      }

      /// <summary>
      /// Undoes CreateItem. The item is disposed before WindowClosed is raised, so handlers receive
      /// a window that has already been disposed.
      /// </summary>
      private void CloseItem(Item item)
      {
         this.Controls.Remove(item.LayoutWindowBorderControls.RightPanel);
         Controls.Remove(item.Window);
         item.Window.DoubleClick -= Window_DoubleClick;
         item.AreaChanged -= item_AreaChanged;
         item.Dispose();
         OnWindowClosed(new FrameViewEventArgs(item.Window));
      }

      /// <summary>
      /// Returns null when the window belongs to no item.
      /// </summary>
      Item GetItem(LayoutWnd window)
      {
         return m_Items.Find(item => item.Window == window);
      }

      public int WindowSpacing
      {
         get { return m_WindowSpacing; }
         // Re-lays out every window at once, even when the value has not changed.
         set
         {
            m_WindowSpacing = value;
            ArrangeWindows();
         }
      }

      /// <summary>
      /// Recomputes the pixel bounds of all items from their fractional areas, then raises
      /// WindowsArranged.
      /// </summary>
      void ArrangeWindows()
      {
         foreach (Item item in m_Items)
         {
            item_AreaChanged(item, EventArgs.Empty);
         }
         OnWindowsArranged(EventArgs.Empty);
      }

      /// <summary>
      /// Builds a new array in list order, so each window's position equals its Index.
      /// </summary>
      public LayoutWnd[] Windows
      {
         get
         {
            List<LayoutWnd> windows = new List<LayoutWnd>();
            foreach (Item item in m_Items)
            {
               windows.Add(item.Window);
            }
            return windows.ToArray();
         }
      }

      public LayoutWnd[] ActiveWindows
      {
         get
         {
            List<LayoutWnd> windows = new List<LayoutWnd>();
            foreach (Item item in m_Items)
            {
               if (item.Window.Active)
               {
                  windows.Add(item.Window);
               }
            }
            return windows.ToArray();
         }
         // Activates exactly the windows in value and deactivates all the others; windows not on
         // this sheet are ignored.
         set
         {
            foreach (Item item in m_Items)
            {
               item.Window.Active = Array.IndexOf(value, item.Window) >= 0;
            }
         }
      }

      /// <summary>
      /// Single selection: passing a window that is not on this sheet deactivates every window.
      /// </summary>
      public void ActivateWindow(LayoutWnd window)
      {
         foreach (Item item in m_Items)
         {
            item.Window.Active = (item.Window == window);
         }
      }

      /// <summary>
      /// Divides the window's area into an equal grid of columns by rows. The existing window takes
      /// the top-left cell and new items fill the rest in row-major order. For example, area (0.5,
      /// 0, 0.5, 1) split into 2 columns by 1 row gives (0.5, 0, 0.25, 1) and (0.75, 0, 0.25, 1).
      /// </summary>
      public LayoutWnd[] SplitWindow(LayoutWnd window, int columns, int rows)
      {
         // Adds the full columns times rows to the current count, so the cell the existing window
         // will reuse is counted as well.
         if (m_Items.Count + columns * rows > m_MaxWindows)
            throw new ArgumentException("Too many frames");

         Item item = GetItem(window);
         List<RectangleF> grid = new List<RectangleF>();
         RectangleF rect = item.Area;
         for (int j = 0; j < rows; j++)
         {
            for (int i = 0; i < columns; i++)
            {
               // Builds the cell as a fraction of a unit square, then scales and offsets it into
               // the window's own rectangle.
               RectangleF area = new RectangleF((float)i / columns, (float)j / rows, 1.0f / columns, 1.0f / rows);
               area.X = rect.X + rect.Width * area.X;
               area.Y = rect.Y + rect.Height * area.Y;
               area.Width = rect.Width * area.Width;
               area.Height = rect.Height * area.Height;
               grid.Add(area);
            }
         }
         var newWindowItems = new List<LayoutWnd>();
         // Reassigning the area resizes the existing window at once through AreaChanged.
         item.Area = grid[0];
         newWindowItems.Add(window);
         for (int i = 1; i < grid.Count; i++)
         {
            item = CreateItem(grid[i]);
            m_Items.Add(item);
            newWindowItems.Add(item.Window);
         }
         SortItems();
         // Rebuilds the layout from the sorted item areas. The second sort is needed because Row
         // and Column depend on the new layout's Regular and Columns values.
         SetSheetLayout();
         SortItems();
         // The split window does not raise WindowCreated. The returned array lists it first,
         // followed by the new windows in grid order.
         newWindowItems.ForEach(window2 =>
            {
               if (window2!=window)
               {
                  OnWindowCreated(new FrameViewEventArgs(window2));
               } 
            });
         OnWindowsArranged(EventArgs.Empty);
         OnSheetLayoutChanged(EventArgs.Empty);
         return newWindowItems.ToArray();
      }

      /// <summary>
      /// Starts from the bounding rectangle of the chosen windows, then keeps growing it to take in
      /// every overlapping item until it stops changing. The result therefore covers whole items
      /// only. Each item is shrunk by 1% on every side before the test, so neighbours that merely
      /// touch an edge, or overlap by a rounding sliver, are left out.
      /// </summary>
      public LayoutWnd UniteWindows(LayoutWnd[] windows)
      {
         RectangleF area = GetItem(windows[0]).Area;
         for (int i = 1; i < windows.Length; i++)
         {
            area = RectangleF.Union(area, GetItem(windows[i]).Area);
         }
         List<Item> items = new List<Item>();
         RectangleF prevArea;
         do 
         {
            prevArea = area;
            foreach (Item item in m_Items)
            {
               RectangleF itemArea = item.Area;
               itemArea.Inflate(-itemArea.Width / 100, -itemArea.Height / 100);
               if (itemArea.IntersectsWith(area))
               {
                  if( !items.Contains( item ))
                     items.Add(item);
                  area = RectangleF.Union(area, item.Area);
               }
            }
         } while (prevArea != area);

         // Items are removed from the list before the new item is added, so the rebuilt layout
         // holds only the survivors and the united area. They are closed only after that, so
         // WindowClosed fires before WindowCreated.
         foreach (Item item in items)
         {
            m_Items.Remove(item);
         }
         
         Item newItem = CreateItem(area);
         m_Items.Add(newItem);
         // The united window becomes active; the active state of the other windows is left
         // unchanged.
         newItem.Window.Active = true;
         SortItems();
         SetSheetLayout();
         SortItems();
         foreach (Item item in items)
         {
            CloseItem(item);
         }

         OnWindowCreated(new FrameViewEventArgs(newItem.Window));
         OnWindowsArranged(EventArgs.Empty);
         OnSheetLayoutChanged(EventArgs.Empty);
         return newItem.Window;
      }

      static void Round(ref RectangleF area)
      {
         area.X = (float)Math.Round(area.X, 2);
         area.Y = (float)Math.Round(area.Y, 2);
         area.Width = (float)Math.Round(area.Width, 2);
         area.Height = (float)Math.Round(area.Height, 2);
      }

      /// <summary>
      /// Builds the layout from the current item areas in list order and writes the field directly,
      /// bypassing the setter's size check, 1x1 handling and events.
      /// </summary>
      protected void SetSheetLayout()
      {
         List<RectangleF> areas = new List<RectangleF>();
         for (int i = 0; i < m_Items.Count; i++)
         {
            areas.Add(m_Items[i].Area);
         }
         m_SheetLayout = new SheetLayout(areas.ToArray());
      }

      /// <summary>
      /// Windows are placed before base.OnResize raises Resize, so Resize handlers see the final
      /// bounds.
      /// </summary>
      protected override void OnResize(EventArgs e)
      {
         ArrangeWindows();
         base.OnResize(e);
      }

      /// <summary>
      /// Switches between Layout1x1 and the remembered layout. It does nothing when double-click
      /// arranging is turned off, when any controller on the sender holds LockLayout, or when the
      /// sender is mouse-locked.
      /// </summary>
      private void Window_DoubleClick(object sender, EventArgs e)
      {
         if(!CanArrangeByDoubleClick)
            return;
         if (sender is IControllerWindow)
         {
            var window = (IControllerWindow) sender;
            foreach (IController controller in window.ControllerList)
            {
               var flags = controller.GetLockFlags(window);
               if( (flags & LockFlags.LockLayout) != 0)
                  return;
            }
         }
         if (sender is LayoutWnd && mouseAccess.IsLocked((LayoutWnd)sender))
         {
            return;
         }
         if (SheetLayout != SheetLayout.Layout1x1)
         {
            // With auto display grouping series in rows, double-click does not maximize.
            if (SerializableSettings<AutoDisplaySettings>.Instance.AutoDisplayActive && SerializableSettings<AutoDisplaySettings>.Instance.GroupMode ==
                GroupMode.Row)
            {
                return;
            }
            // The setter then maximizes the active window, or the first item if none is active;
            // the double-clicked sender itself is never passed to it.
            m_SheetLayoutBefore1x1 = SheetLayout;
            SheetLayout = SheetLayout.Layout1x1;
         }
         else
         {
            // Before the earlier layout is restored, windows whose frame comes from a series no
            // longer in the default list have their series cleared.
            foreach (Item item in m_Items)
            {
               if (item.Window.Frame != null && CleanWindowOnSheetChanged && !ImageSeriesList.Default.Contains(item.Window.Frame.Series))
               {
                  item.Window.Series = null;
               }
            }
            SheetLayout = m_SheetLayoutBefore1x1;
         }
      }

      /// <summary>
      /// Rounds edges instead of sizes so that neighbouring cells share exact pixel boundaries. For
      /// example, with a client size of 800x600, area (0.5, 0, 0.5, 1) and spacing 1, the edges are
      /// 400, 0, 800 and 600, giving a window at (401, 1) that is 398x598. With RightPanelWidth 50,
      /// the window narrows to 348 and the panel sits at x 749.
      /// </summary>
      void item_AreaChanged(object sender, EventArgs e)
      {
         Item item = (Item)sender;
         int left = (int)Math.Round(item.Area.Left * ClientSize.Width);
         int top = (int)Math.Round(item.Area.Top * ClientSize.Height);
         int right = (int)Math.Round(item.Area.Right * ClientSize.Width);
         int bottom = (int)Math.Round(item.Area.Bottom * ClientSize.Height);
         item.Window.Left = left + m_WindowSpacing;
         item.Window.Top = top + m_WindowSpacing;
         int width = right - left - m_WindowSpacing * 2;

         bool settedRightPanel = false;
         // The panel is shown only when the window is wider than the panel; otherwise the panel is
         // hidden and the window keeps its full width.
         if (item.RightPanelWidth > 0 && width > item.RightPanelWidth)
         {
            width -= item.RightPanelWidth;
            settedRightPanel = true;
         }

         item.Window.Width = width;
         item.Window.Height = bottom - top - m_WindowSpacing * 2;

         if (settedRightPanel)
         {
            var rightPanel = item.LayoutWindowBorderControls.RightPanel;
            rightPanel.Left = item.Window.Left + item.Window.Width;
            rightPanel.Top = item.Window.Top;
            rightPanel.Width = item.RightPanelWidth;
            rightPanel.Height = item.Window.Height;
         }
         item.LayoutWindowBorderControls.RightPanel.Visible = settedRightPanel;
      }

      public event EventHandler<FrameViewEventArgs> WindowCreated;
      public event EventHandler<FrameViewEventArgs> WindowClosed;
      public event EventHandler SheetLayoutChanged;
      public event EventHandler WindowsArranged;
      public event EventHandler LockFlagsChanged;

      /// <summary>
      /// After WindowCreated is raised, MouseDown is hooked so that clicking a window sets
      /// MultiVoxInstance.ActiveMainWindow to the first entry of that window's Parents() sequence.
      /// </summary>
      protected virtual void OnWindowCreated(FrameViewEventArgs e)
      {
         if (WindowCreated != null)
            WindowCreated(this, e);
         e.Window.MouseDown += Window_MouseDown;
      }

      private void Window_MouseDown(object sender,MouseEventArgs e)
      {
          MultiVoxInstance.ActiveMainWindow = ((Control) sender).Parents().First();
      }

      /// <summary>
      /// Raises WindowClosed first, then removes the MouseDown hook that OnWindowCreated added.
      /// </summary>
      protected virtual void OnWindowClosed(FrameViewEventArgs e)
      {
         if (WindowClosed != null) WindowClosed(this, e);
         e.Window.MouseDown -= Window_MouseDown;
      }

      protected virtual void OnSheetLayoutChanged(EventArgs e)
      {
         if (SheetLayoutChanged != null) SheetLayoutChanged(this, e);
      }

      protected virtual void OnWindowsArranged(EventArgs e)
      {
         if (WindowsArranged != null) WindowsArranged(this, e);
      }

      /// <summary>
      /// Public so that callers outside the sheet can raise LockFlagsChanged.
      /// </summary>
      public void OnLockFlagsChanged()
      {
         if (LockFlagsChanged != null) LockFlagsChanged(this, EventArgs.Empty);
      }

      #region IControllerWindow Members

      ControllerList m_ControllerList = new ControllerList();
      /// <summary>
      /// Exposed only through the explicit IControllerWindow implementation; Window_DoubleClick
      /// reads this property through the sender's cast.
      /// </summary>
      ControllerList IControllerWindow.ControllerList
      {
         get { return m_ControllerList; }
      }

      #endregion

      /// <summary>
      /// Raises SheetLayoutChanged without changing anything, so callers can notify listeners on
      /// demand.
      /// </summary>
      public void PerformLayoutChanged()
      {
         OnSheetLayoutChanged(EventArgs.Empty);
      }

      /// <summary>
      /// Pairs one window with its fractional area inside the sheet and a right-side panel of its
      /// own.
      /// </summary>
      public class Item : IDisposable
      {
         LayoutWnd m_Window;

         public Item(LayoutWnd window)
         {
            m_Window = window;
         }

         /// <summary>
         /// The parameterless constructor creates its own ImageWnd; the other constructor wraps the
         /// window the caller passes in.
         /// </summary>
         public Item()
         {
            m_Window = new ImageWnd();
         }

         public LayoutWnd Window { get { return m_Window; } }

         RectangleF m_Area;

         public LayoutWindowBorderControls LayoutWindowBorderControls { 
            get { return layoutWindowBorderControls; }
            set { layoutWindowBorderControls = value; }
         }

         private int rightPanelWidth = 0;
         private LayoutWindowBorderControls layoutWindowBorderControls = new LayoutWindowBorderControls 
         { RightPanel = new Panel() };

         /// <summary>
         /// Zero means no panel. Setting a different value raises AreaChanged so the sheet re-lays
         /// out the window; setting the same value does nothing.
         /// </summary>
         public int RightPanelWidth
         {
            get { return rightPanelWidth; }
            set
            {
               if (rightPanelWidth == value) return;
               rightPanelWidth = value;
               if (AreaChanged != null)
                  AreaChanged(this, EventArgs.Empty);
            }
         }

         public RectangleF Area
         {
            get { return m_Area; }
            // Raises AreaChanged on every assignment, even when the value is unchanged.
            set
            {
               m_Area = value;
               OnAreaChanged(EventArgs.Empty);
            }
         }

         public event EventHandler AreaChanged;

         protected virtual void OnAreaChanged(EventArgs e)
         {
            if (AreaChanged != null)
               AreaChanged(this, e);
         }

         /// <summary>
         /// Disposes the window and the right panel; CloseItem removes the event subscriptions
         /// before calling this.
         /// </summary>
         public void Dispose()
         {
            Window.Dispose();
            layoutWindowBorderControls.RightPanel.Dispose();
         }
      }
   }
}
