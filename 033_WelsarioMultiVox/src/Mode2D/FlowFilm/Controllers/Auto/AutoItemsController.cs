/*
 * Maps the windows of a sheet view onto a flat list of film items spread over pages, where each
 * page holds as many items as its sheet layout has areas. LoadFilmPage fills the windows from the
 * slice of items that follows all earlier pages, detaching its handlers while it does so. Dropping
 * a frame into a window, pressing Delete, Ctrl+Delete or Space, or changing the sheet layout edits
 * the items and pages through FilmState and then reloads the current page. The window handlers use
 * filmState without a null check, so it must be set before windows raise events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Welsario.Imaging;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers;
using Welsario.MultiVox.Configuration;
using Welsario.MultiVox.Mode2D.FlowFilm.Controllers.Base;

namespace Welsario.MultiVox.Mode2D.FlowFilm.Controllers.Auto
{
	public class AutoItemsController : GroupController<ImageWnd>
	{
		public event EventHandler FilmStateChanged;

		FilmState filmState;
		public FilmState FilmState
		{
			get { return filmState; }
			set
			{
				filmState = value;

				// Setting a non-null state loads its current page at once. FilmStateChanged fires
				// even when the new value is null.
				if (filmState != null)
				{
					LoadFilmPage(filmState.CurrentPage);
				}

				if (FilmStateChanged != null)
					FilmStateChanged(this, EventArgs.Empty);
			}
		}

		readonly SheetView sheetView;

		public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
		{
			get { return null; }
		}

		public AutoItemsController(SheetView sheetView)
		{
			this.sheetView = sheetView;
			sheetView.SheetLayoutChanged += sheetView_SheetLayoutChanged;
		}

		private void sheetView_SheetLayoutChanged(object sender, EventArgs e)
		{
			if (filmState == null)
				return;

			__externalLayoutChanging = false;

			RearrangeFilmPages();

			LoadFilmPage(filmState.CurrentPage);
		}

		private void RearrangeFilmPages()
		{
			// With more areas than the current page's layout, the page takes the new layout and
			// only RemoveEmptyPages follows. With the same or fewer areas, RemoveEmptyTailItems
			// and AddPagesIfNeeded run first, because the page now holds fewer items.
			if (sheetView.SheetLayout.Areas.Length > filmState.CurrentPage.SheetLayout.Areas.Length)
			{
				filmState.CurrentPage.SheetLayout = sheetView.SheetLayout;
				filmState.RemoveEmptyPages();
			}
			else
			{
				filmState.CurrentPage.SheetLayout = sheetView.SheetLayout;
				filmState.RemoveEmptyTailItems();
				filmState.AddPagesIfNeeded();
				filmState.RemoveEmptyPages();
			}
		}

		protected override void RegisterWindow(ImageWnd window)
		{
			// Set so that FrameChanged events raised while windows are being set up are ignored
			// until LoadFilmPage or a layout change clears it.
			__externalLayoutChanging = true;
			window.FrameChanged += window_FrameChanged;
			window.KeyDown += window_KeyDown;
		}

		void window_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				// Delete without Ctrl removes the items, so later items shift back. Ctrl+Delete
				// only sets their images to null, so every position is kept.
				if ((Control.ModifierKeys & Keys.Control) == Keys.None)
					DeleteWindowItem(ActiveWindows.ToArray());
				else
					ClearWindowItem(ActiveWindows.ToArray());
			}

			if (e.KeyCode == Keys.Space)
			{
				if (ActiveWindows.Length == 1)
				{
					InsertEmptyItem(ActiveWindows[0]);
				}
			}
		}

		private void ClearWindowItem(ImageWnd[] windows)
		{
			var w_indexes = windows.Select(w => Array.IndexOf(sheetView.Windows, w));
			// Item index is the area count of all pages before the current one plus the window's
			// position. For example, two earlier pages of 4 areas and the third window give 8 + 2
			// = 10. Indexes past the end of the list are skipped.
			var items_before = filmState.Pages
				.TakeWhile(w => w != filmState.CurrentPage)
				.SelectMany(w => w.SheetLayout.Areas)
				.Count();

			var indexes = w_indexes.Select(w_index => items_before + w_index).ToArray();

			foreach (var index in indexes)
				if(index < filmState.Items.Count)
					filmState.Items[index].Image = null;

			filmState.RemoveEmptyPages();
			LoadFilmPage(filmState.CurrentPage);
		}

		private void InsertEmptyItem(ImageWnd imageWnd)
		{
			var w_index = Array.IndexOf(sheetView.Windows, imageWnd);
			var items_before = filmState.Pages
				.TakeWhile(w => w != filmState.CurrentPage)
				.SelectMany(w => w.SheetLayout.Areas)
				.Count() + w_index;

			// An empty item is inserted before the window's item only when that index exists. The
			// active window then moves one to the right if there is one.
			if (items_before < filmState.Items.Count)
			{
				filmState.Items.Insert(items_before, new FilmState.FilmItem());
				filmState.AddPagesIfNeeded();
				filmState.RemoveEmptyPages();
				LoadFilmPage(filmState.CurrentPage);
			}

			var nextWindow = ArrowsSheetActiveController.GetNextWindow(imageWnd, sheetView, Keys.Right);
			if (nextWindow != null)
			{
				imageWnd.Active = false;
				nextWindow.Active = true;
			}
		}

		private void DeleteWindowItem(ImageWnd[] windows)
		{
			var w_indexes = windows.Select(window => Array.IndexOf(sheetView.Windows, window));
			var items_before = filmState.Pages.TakeWhile(w => w != filmState.CurrentPage)
				.SelectMany(w => w.SheetLayout.Areas).Count();

			int[] indexes = w_indexes.Select(w_index => items_before + w_index).ToArray();
			var deleted = 0;

			foreach (var index in indexes)
			{
				// Each earlier removal shifts later items down by one, so the count already
				// processed is subtracted. For example, indexes 5 and 7 remove item 5 and then
				// item 6, which is right when the indexes are ascending.
				var i = index - deleted++;
				if (i < filmState.Items.Count)
					filmState.Items.RemoveAt(i);
			}

			filmState.RemoveEmptyPages();
			LoadFilmPage(filmState.CurrentPage);
		}

		protected override void UnRegisterWindow(ImageWnd window)
		{
			__externalLayoutChanging = true;
			window.FrameChanged -= window_FrameChanged;
			window.KeyDown -= window_KeyDown;
		}

		public override UserControl UserControl
		{
			get { return null; }
		}

		bool __externalLayoutChanging;

		public void LoadFilmPage(FilmPage filmPage)
		{
			// The layout handler is detached and the windows unregistered so that assigning the
			// layout and frames below triggers neither a rearrangement nor FrameChanged edits.
			// Both are restored at the end.
			sheetView.SheetLayoutChanged -= sheetView_SheetLayoutChanged;

			foreach (ImageWnd window in Windows)
				UnRegisterWindow(window);

			sheetView.SheetLayout = filmState.CurrentPage.SheetLayout;

			foreach (ImageWnd window in Windows)
				UnRegisterWindow(window);

			var items_before = filmState.Pages.TakeWhile(w => w != filmState.CurrentPage)
				.SelectMany(w => w.SheetLayout.Areas).Count();
			// Up to one item per area is taken after the items of earlier pages. Areas with no
			// remaining item get a null frame.
			var rest_items = filmState.Items.Skip(items_before);
			var rest_items_arr = rest_items.Take(sheetView.SheetLayout.Areas.Length).ToArray();
			for (int i = 0; i < rest_items_arr.Length; i++)
			{
				sheetView.Windows[i].Frame = rest_items_arr[i].Image;
			}
			for (int i = rest_items_arr.Length; i < sheetView.SheetLayout.Areas.Length; i++)
			{
				sheetView.Windows[i].Frame = null;
			}

			foreach (ImageWnd window in Windows)
				RegisterWindow(window);

			sheetView.SheetLayoutChanged += sheetView_SheetLayoutChanged;
			// Cleared after re-registration, because RegisterWindow sets it.
			__externalLayoutChanging = false;
		}

		void window_FrameChanged(object sender, EventArgs e)
		{
			// Frame changes during window setup or while the sheet view reports a layout change
			// leave the list untouched.
			if (__externalLayoutChanging || sheetView.SheetLayoutChanging)
				return;

			var window = (ImageWnd)sender;
			var w_index = Array.IndexOf(sheetView.Windows, sender);
			var items_before = filmState.Pages.TakeWhile(w => w != filmState.CurrentPage)
				.SelectMany(w => w.SheetLayout.Areas).Count();

			var index = items_before + w_index;

			var frame = window.Frame;
			// A null frame changes nothing. With Ctrl held, every image of the frame's series is
			// placed at consecutive indexes from the window's position; otherwise only the frame
			// itself is placed.
			if (frame != null)
			{
				if ((Control.ModifierKeys & Keys.Control) != Keys.None)
				{
					foreach (var image in frame.Series)
						AddFrame(image, index++);
				}
				else
				{
					AddFrame(window.Frame, index);
				}
				LoadFilmPage(filmState.CurrentPage);
			}
		}

		public void AppendFrame(Image image)
		{
			AddFrame(image, filmState.Items.Count);
			filmState.RemoveEmptyPages();

			// Switches to the last page if needed, so the page holding the appended frame is the
			// one loaded.
			if (filmState.CurrentPage != filmState.Pages.Last())
			{
				filmState.CurrentPage = filmState.Pages.Last();
			}
			LoadFilmPage(filmState.CurrentPage);
		}

		private void AddFrame(Image image, int index)
		{
			while (filmState.Items.Count <= index)
				filmState.Items.Add(new FilmState.FilmItem());

			var isIncreasedItemCount = false;
			// If the slot is taken, an empty item is inserted so the image lands before the old
			// occupant. The first empty item after it is then removed to absorb the shift. For
			// example, [A, B, empty, C] with X at 1 becomes [A, X, B, empty, C] and then [A, X, B,
			// C].
			if (filmState.Items[index].Image != null)
			{
				filmState.Items.Insert(index, new FilmState.FilmItem());
				isIncreasedItemCount = true;
			}

			filmState.Items[index].Image = image;

			var isDeletedItem = false;
			if (isIncreasedItemCount)
			{
				for (int i = index + 1; i < filmState.Items.Count; i++)
				{
					if (filmState.Items[i].Image == null)
					{
						filmState.Items.RemoveAt(i);
						isDeletedItem = true;
						break;
					}
				}
			}

			filmState.RemoveEmptyTailItems();
			// RemoveEmptyPages runs here only when an empty item was absorbed; AddPagesIfNeeded
			// runs in every case.
			if (isDeletedItem)
				filmState.RemoveEmptyPages();
			filmState.AddPagesIfNeeded();
		}
	}

}
