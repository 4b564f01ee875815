/*
 * Models a film as an ordered list of pages, each with a sheet layout of areas, and one flat list
 * of items that is split into consecutive per-page slices. A page's slice starts at the total area
 * count of all pages before it, so page order and layouts decide which items each page holds.
 * Changing the page list raises PagesChanged, and setting the current page raises
 * CurrentPageChanged. At least one page is kept at all times, and GetFilmElements turns each page
 * that holds an image into an array of elements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welsario.MultiVox.Configuration;
using System.Drawing;
using Welsario.Imaging;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers;
using Welsario.Framework;

namespace Welsario.MultiVox.Mode2D.FlowFilm.Controllers.Base
{
    public class FilmPage
    {
        public FilmPage()
        {
            // New pages start with this layout, but AddPagesIfNeeded overrides it by reusing the
            // last page's layout.
            SheetLayout = new SheetLayout(4, 4);
        }

        public SheetLayout SheetLayout { get; set; }
    }

    public class FilmState
    {
        public class FilmItem
        {
            public Welsario.Imaging.Image Image { get; set; }
        }

        /// <summary>
        /// Public flat list that callers edit directly; entries with a null Image act as empty
        /// slots.
        /// </summary>
        public readonly List<FilmItem> Items = new List<FilmItem>();

        private readonly List<FilmPage> pages = new List<FilmPage>();

        private FilmPage currentPage;
        public FilmPage CurrentPage
        {
            get
            {
                return currentPage;
            }
            set
            {
                currentPage = value;
                // The event fires on every assignment, even when the same page is set again.
                if (CurrentPageChanged != null)
                    CurrentPageChanged(this, EventArgs.Empty);
            }
        }
        public event EventHandler CurrentPageChanged;


        public FilmState()
        {
            pages.Add(new FilmPage());

            CurrentPage = pages.First();
        }

        public FilmPage[] Pages { get { return pages.ToArray(); } }
        public event EventHandler PagesChanged;

        public void AddPage(FilmPage page)
        {
            pages.Add(page);
            if (PagesChanged != null)
                PagesChanged(this, EventArgs.Empty);
        }

        public void RemovePage(FilmPage page)
        {
            if (pages.Count == 1)
                throw new InvalidOperationException("One page must exist");

            // The next page becomes current, or the previous one if this page is last; removing
            // current C from [A,B,C] makes B current. The count guard above keeps index - 1 valid.
            if (page == currentPage)
            {
                int index = pages.IndexOf(page);
                if (index + 1 < pages.Count)
                    CurrentPage = pages[index + 1];
                else
                    CurrentPage = pages[index - 1];
            }

            pages.Remove(page);

            if (PagesChanged != null)
                PagesChanged(this, EventArgs.Empty);
        }

        public void Reset()
        {
            pages.Clear();
            pages.Add(new FilmPage());

            Items.Clear();
            CurrentPage = pages.First();

            if (PagesChanged != null)
                PagesChanged(this, EventArgs.Empty);
        }

        public void RemoveEmptyTailItems()
        {
            // Trims only trailing empty items and stops at the last item that has an image.
            while (Items.Count > 0 && Items.Last().Image == null)
                Items.RemoveAt(Items.Count - 1);
        }

        public void RemoveEmptyPages()
        {
            // Loops over a copy because RemovePage changes the list.
            foreach (var page in pages.ToArray())
            {
                if (pages.Count > 1 && page != currentPage)
                {
                    if (PageItems(page).Where(w => w.Image != null).Count() == 0)
                    {
                        // Computed before removal because it depends on the pages ahead of this
                        // one; with 16 areas per page, the third page starts at 32.
                        int start = pages.TakeWhile(w => w != page).SelectMany(w => w.SheetLayout.Areas).Count();
                        int applyLen = page.SheetLayout.Areas.Length;
                        RemovePage(page);

                        // Dropping the slice shifts later items back so they line up with the
                        // following pages. This only happens when the list runs past the slice.
                        if (start + applyLen < Items.Count)
                            Items.RemoveRange(start, applyLen); 
                    }
                }
            }
        }

        public FilmItem[] PageItems(FilmPage p)
        {
            int start = pages.TakeWhile(w => w != p).SelectMany(w => w.SheetLayout.Areas).Count();
            // Returns fewer items than areas, possibly none, when Items runs short.
            return Items.Skip(start).Take(p.SheetLayout.Areas.Length).ToArray();
        }

        public void AddPagesIfNeeded()
        {
           int imagesOnPages = pages.SelectMany(w => w.SheetLayout.Areas).Count();
        
            while (imagesOnPages < Items.Count)
            {
                // The new page shares the last page's layout object. With one 16-area page and 20
                // items, one page is added, giving 32 areas.
                FilmPage page = new FilmPage { SheetLayout = pages.Last().SheetLayout };
                AddPage(page);
                imagesOnPages = pages.SelectMany(w => w.SheetLayout.Areas).Count();
            }
        }

        public FilmElement[][] GetFilmElements()
        {
            List<FilmElement[]> ret = new List<FilmElement[]>();
            foreach (var page in pages)
            {
                var pageItems = PageItems(page);
                // Pages without images are skipped, so result indices need not match page indices.
                if (pageItems.Where(w => w.Image != null).Count() == 0)
                    continue;

                FilmElement[] pageData = new FilmElement[page.SheetLayout.Areas.Length];
                for (int i = 0; i < page.SheetLayout.Areas.Length; i++)
                {
                    pageData[i] = new FilmElement { Area = page.SheetLayout.Areas[i] };
                    // Areas beyond the available items get elements with only the area set.
                    if (i < pageItems.Length)
                    {
                        pageData[i].Image = pageItems[i].Image;
                        if (pageData[i].Image != null)
                            pageData[i].ShowOverlay = SerializableSettings<ControllersSettings>.Instance.ShowOverlays;
                    }
                }

                ret.Add(pageData);
            }

            return ret.ToArray();
        }
    }
}
