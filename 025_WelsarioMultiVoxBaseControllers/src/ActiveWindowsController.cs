/*
 * Manages which windows in a group are active, using each window's mouse-down, lost-focus and
 * drag-drop events hooked at registration. Mouse-down carries the selection rules: control-click
 * toggles an active window off, and a plain click on an active window narrows the selection to it.
 * Shift-click selects a range in cross-sheet order, and other clicks activate the window and clear
 * the others unless Control is held. While that handler runs, `_activating` makes `GetLockFlags`
 * report `Latter`.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using Welsario.Windows.Controls;
using Welsario.MultiVox.Base;
using Welsario.Framework;
using System.Linq;

#endregion

namespace Welsario.MultiVox.BaseControllers
{
	public class ActiveWindowsController : GroupController<IActiveBorderContainer> 
	{
		public ActiveWindowsController()
		{
		}

		protected override void RegisterWindow(IActiveBorderContainer window)
		{
			((ICommonControl)window).MouseDown += new MouseEventHandler(window_MouseDown);
			((ICommonControl)window).LostFocus += new EventHandler(window_LostFocus);
			((Control)window).DragDrop += new DragEventHandler(ActiveWindowsController_DragDrop);
		}

		void ActiveWindowsController_DragDrop(object sender, DragEventArgs e)
		{
			var autoDisplayController = ((IControllerWindow)sender).ControllerList.OfType<AutoDisplayController>().FirstOrDefault();
			// A drop activates only the target window, unless the window has an
			// `AutoDisplayController` and auto display is switched on.
			if (autoDisplayController == null || !SerializableSettings<AutoDisplaySettings>.Instance.AutoDisplayActive)
			{
				foreach (var window in WindowList)
				{
					if (window != sender)
						window.Active = false;
				}
				((IActiveBorderContainer)sender).Active = true;
			}
		}

		void window_LostFocus(object sender, EventArgs e)
		{
			Control focusedControl = null;
			try
			{
				IntPtr focusedControlHandle = FullScreenForm.GetFocus();
				if (focusedControlHandle != IntPtr.Zero)
					focusedControl = Control.FromHandle(focusedControlHandle);
			}
			catch
			{

			}
			// If focus moved to a series browser inside the same form, focus goes back to the
			// window that lost it. Any failure while reading the focused handle leaves
			// `focusedControl` null, so nothing happens.
			if (focusedControl != null &&
				FindParent<ISeriesBrowserControl>(focusedControl) != null && 
                FindParent<Form>(focusedControl) == FindParent<Form>((Control)sender))
			{
				((Control)sender).Focus();
			}
		}

		/// <summary>
		/// Walks up the parent chain from the control itself and returns the first control of type
		/// `T`, or null at the top.
		/// </summary>
		private T FindParent<T>(Control focusedControl) where T: class
	{
		if (focusedControl is T)
			return (T)(object)focusedControl;
		if (focusedControl.Parent != null)
			return FindParent<T>(focusedControl.Parent);
		else
			return null;
	}

		protected override void UnRegisterWindow(IActiveBorderContainer window)
		{
			((ICommonControl)window).LostFocus -= new EventHandler(window_LostFocus);
			((ICommonControl)window).MouseDown -= new MouseEventHandler(window_MouseDown);
			((Control)window).DragDrop -= new DragEventHandler(ActiveWindowsController_DragDrop);
		}
		
		public override ControllerLockType GetLockFlags(IControllerWindow window)
		{
			if (_activating)
				return ControllerLockType.Latter;
			else
				return base.GetLockFlags(window);
		}
		
		#region event handlers

		#region window_MouseDown
		
		/// <summary>
		/// Set only for the duration of `window_MouseDown` and reset in its finally block, so the
		/// lock flags change only while a click is being handled.
		/// </summary>
		private bool _activating = false;
		private void window_MouseDown(object sender, MouseEventArgs args)
		{
			_activating = true;
			try
			{
				IActiveBorderContainer window = (IActiveBorderContainer)sender;

				// Control with a left or middle click on an active window deselects just that
				// window.
				if (window.Active && (Control.ModifierKeys & Keys.Control) != 0 &&
					args.Button != MouseButtons.Right)
				{
					window.Active = false;
					return ;
				}

				// A click without Control on an already active window keeps it and deactivates
				// every other window.
				if (window.Active && (Control.ModifierKeys & Keys.Control) == 0 &&
					args.Button != MouseButtons.Right)
				{
					foreach (IActiveBorderContainer win in WindowList)
					{
						if (win != window && win.Active)
							win.Active = false;
					}
					return ;
				}

				// Plain right click on an active window keeps the selection for the context menu.
				if (window.Active && Control.ModifierKeys == Keys.None &&
					args.Button == MouseButtons.Right)
					return ;
			
				// Collects each distinct sheet that owns a window and sorts them by `SheetIndex`,
				// so `sheetViews[i]` is taken as the sheet whose index is `i`.
				List<ISheetView> sheetViews = new List<ISheetView>();
				foreach (IActiveBorderContainer win in Windows)
				{
					if (((ICommonControl)win).Parent is ISheetView)
					{
						ISheetView currSheet = ((ICommonControl)win).Parent as ISheetView;
						if (!sheetViews.Contains(currSheet))
							sheetViews.Add(currSheet);
					}
				}
				sheetViews.Sort(
					delegate (ISheetView c1, ISheetView c2)
					{
						return c1.SheetIndex.CompareTo(c2.SheetIndex);
					});

				if ((Control.ModifierKeys & Keys.Shift) != 0)
				{
					List<IActiveBorderContainer> lst = new List<IActiveBorderContainer>();
					foreach (IActiveBorderContainer win in Windows)
						lst.Add(win);

					// Orders windows by a global position: the window's `Index` plus the window
					// counts of all earlier sheets. For example, index 2 on sheet 1, after a sheet
					// 0 with 4 windows, gives 6. Windows without a sheet parent compare as equal.
					lst.Sort(
						delegate(IActiveBorderContainer c1, IActiveBorderContainer c2)
						{
							int c1Index = c1.Index;
							int c2Index = c2.Index;

							ISheetView c1sheet = c1.Parent as ISheetView;
							ISheetView c2sheet = c2.Parent as ISheetView;

							if (c1sheet == null || c2sheet == null)
								return 0;

							for (int i = 0; i < c1sheet.SheetIndex; i++)
								c1Index += sheetViews[i].Windows.Length;

							for (int i = 0; i < c2sheet.SheetIndex; i++)
								c2Index += sheetViews[i].Windows.Length;
								
							return c1Index.CompareTo(c2Index);
						});

					// The anchor is the last active window in this order. Without one, shift-click
					// falls through to a normal click.
					IActiveBorderContainer lastClicked = null;
					foreach (IActiveBorderContainer win in lst)
					{
						if (win.Active)
							lastClicked = win;
					}

					if (lastClicked != null)
					{
						int firstIdx = lst.IndexOf(window);
						int lastIdx = lst.IndexOf(lastClicked);

						// Swap so the loop runs upward whether the anchor lies before or after the
						// clicked window.
						if (firstIdx > lastIdx)
						{
							int t = firstIdx;
							firstIdx = lastIdx;
							lastIdx = t;
						}

						for (int i = firstIdx; i <= lastIdx; i++)
							lst[i].Active = true;

						return ;
					}
				}

				// Reached on a plain click, on a control-click adding an inactive window, or on a
				// right click on an inactive or modified window.
				window.Active = true;

				if ((Control.ModifierKeys & Keys.Control) == 0)
				{
					foreach (IActiveBorderContainer win in WindowList)
					{
						if (win != window)
							win.Active = false;
					}
				}
			}
			finally
			{
				_activating = false;
			}
		}

		#endregion
		
		#endregion
		
		#region GroupController overrides

		public override UserControl UserControl
		{
			get
			{
				return null;
			}
		}

		public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
		{
			get
			{
				return null;
			}
		}
		
		#endregion
	}
}
