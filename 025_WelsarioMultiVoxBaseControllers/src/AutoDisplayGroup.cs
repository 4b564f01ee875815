/*
 * Maps a flat, ordered list of images onto a set of image windows, starting from a scroll offset,
 * so one series set can be paged across one or more sheets of windows. Series reach the frame
 * collection through AddSeries, AddImages, a drop onto a window or a window switching to a new
 * series. RefreshFrames then hands each displayable window the next frame, beginning at
 * scrollStart. The scroll, wheel, key and tune methods only compute a new scrollStart and let the
 * ScrollStart setter or RefreshFrames redraw. The __scroll_lock and __locked_by_drop flags keep
 * nested refreshes and posted callbacks from running while another step is still under way.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Welsario.Dicom.Lib.IOD;
using Welsario.Imaging;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Configuration;
using Welsario.MultiVox.Utils;
using Welsario.Windows.Controls;

using System.Linq;
using Welsario.Framework;

namespace Welsario.MultiVox.BaseControllers
{
	using Math = System.Math;
    /// <summary>
    /// Must be disposed, so that the handlers hooked onto ImagePrecache, ImageSeriesList.Default
    /// and every registered window are removed again.
    /// </summary>
    public class AutoDisplayGroup : IDisposable
    {
        /// <summary>
        /// Registered windows. After each RecreateWindows or PerformSortItems they are ordered by
        /// sheet and then by index, and RefreshFrames fills them in this order.
        /// </summary>
        private List<IImageSeriesContainer> windows = new List<IImageSeriesContainer>();
        private AutoDisplayGroupControl control;
        private int groupIndex;
        /// <summary>
        /// Images of all added series, in one list. Its ImagesChanged event runs RefreshFrames
        /// unless the handler has been unhooked for a batch change.
        /// </summary>
        private GroupFramesCollection frames = new GroupFramesCollection();
        private AutoDisplayController controller;
        /// <summary>
        /// Index in Frames of the image meant for the first window. It can be negative, and then
        /// the leading windows receive null.
        /// </summary>
        private int scrollStart;
        public event EventHandler WindowsChanged;
        public event EventHandler SeriesChanged;
        public AutoDisplayController Controller
        {
            get
            {
                return controller;
            }
        }

        public int ScrollStart
        {
            get { return scrollStart; }
            // An unchanged value still redraws, so assigning the current value forces a refresh,
            // but ScrollStartChanged is raised only on a real change.
            set
            {
                if (value == scrollStart)
                {
                    RefreshFrames();
                    return;
                }
                scrollStart = value;
                RefreshFrames();
                if (ScrollStartChanged != null)
                    ScrollStartChanged(this, EventArgs.Empty);
            }
        }
        public event EventHandler ScrollStartChanged;
        internal int GroupIndex
        {
            get { return groupIndex; }
        }

        public AutoDisplayGroupControl Control
        {
            get { return control; }
        }

        public Image[] Frames
        {
            get { return frames.Images; }
        }
        public event EventHandler FramesChanged;
        public ImageSeries[] Series
        {
            get { return frames.Series; }
        }

        /// <summary>
        /// Orders by the container Index alone, so with several sheets the result can differ from
        /// Windows, which also weighs the sheet order.
        /// </summary>
        public IImageSeriesContainer[] SortedWindows
        {
            get
            {
                IImageSeriesContainer[] windows = this.windows.ToArray();

                Array.Sort(windows, delegate(IImageSeriesContainer c1, IImageSeriesContainer c2)
                {
                    return c1.Index.CompareTo(c2.Index);
                });

                return windows;
            }
        }

        public IImageSeriesContainer[] Windows
        {
            get
            {
                return windows.ToArray();
            }
        }

        /// <summary>
        /// Each parent sheet appears once, ordered by SheetIndex. Windows whose parent is not a
        /// sheet are skipped.
        /// </summary>
        public ISheetView[] Sheets
        {
            get
            {
                List<ISheetView> sheets = new List<ISheetView>();

                foreach (IImageSeriesContainer c in Windows)
                {
                    if (c.Parent is ISheetView)
                    {
                        ISheetView sheet = c.Parent as ISheetView;

                        if (!sheets.Contains(sheet))
                            sheets.Add(sheet);
                    }
                }

                sheets.Sort(
                    delegate(ISheetView view1, ISheetView view2)
                    {
                        return view1.SheetIndex.CompareTo(view2.SheetIndex);
                    });

                return sheets.ToArray();
            }
        }

        public IImageSeriesContainer[] ActiveWindows
        {
            get
            {
                List<IImageSeriesContainer> list = new List<IImageSeriesContainer>(Windows.Length);

                foreach (IImageSeriesContainer c in Windows)
                {
                    if (c.SheetMode != SheetWindowMode.Ignored && c is Welsario.Imaging.Windows.IActiveBorderContainer && ((Welsario.Imaging.Windows.IActiveBorderContainer)c).Active)
                        list.Add(c);
                }
                return list.ToArray();
            }
        }

        /// <summary>
        /// RegisterWindow uses Dictionary.Add, which throws for a key already present, so a window
        /// must be unregistered before it is registered again.
        /// </summary>
        private Dictionary<IImageSeriesContainer, bool> dict = new Dictionary<IImageSeriesContainer, bool>();

        /// <summary>
        /// Two handlers go on frames.ImagesChanged: one passes the change on as FramesChanged, the
        /// other redraws. The add methods unhook only the redraw handler.
        /// </summary>
        public AutoDisplayGroup(AutoDisplayController controller, int groupIndex)
        {
            this.groupIndex = groupIndex;
            this.controller = controller;
            control = new AutoDisplayGroupControl(this);
            ImagePrecache.CanPrecache += ImagePrecache_CanPrecache;
            ImageSeriesList.Default.SeriesRemoved += new EventHandler<SeriesEventArgs>(Default_SeriesRemoved);

            frames.SeriesChanged += delegate(object sender, EventArgs e)
            {
                if (SeriesChanged != null)
                    SeriesChanged(this, EventArgs.Empty);
            };
            frames.ImagesChanged += delegate(object sender, EventArgs e)
            {
                if (FramesChanged != null)
                    FramesChanged(this, EventArgs.Empty);
            };
            frames.ImagesChanged += new EventHandler(frames_ImagesChanged);
        }

        private void frames_ImagesChanged(object sender, EventArgs e)
        {
            RefreshFrames();
        }

        /// <summary>
        /// Offers the precacher every frame from scrollStart to the end, skipping negative indexes.
        /// For example, with scrollStart -2 and 5 frames it adds 0..4; with scrollStart 3 it adds 3
        /// and 4.
        /// </summary>
        private void ImagePrecache_CanPrecache(List<Image> images)
        {
            if (SerializableSettings<AutoDisplaySettings>.Instance.AutoDisplayActive)
                for (int i = scrollStart; i < frames.Images.Length; i++)
                    if (i >= 0)
                        images.Add(frames.Images[i]);
        }

        private void Default_SeriesRemoved(object sender, SeriesEventArgs e)
        {
            RemoveSeries(e.Series, true);
        }

        /// <summary>
        /// The redraw handler is unhooked while images are added, so the caller decides through
        /// refreshFrames whether to redraw once. FramesChanged is still raised.
        /// </summary>
        public void AddImages(Welsario.Imaging.Image[] images, bool refreshFrames)
        {
            frames.ImagesChanged -= new EventHandler(frames_ImagesChanged);
            frames.AddImages(images);
            frames.ImagesChanged += new EventHandler(frames_ImagesChanged);

            if (refreshFrames)
                RefreshFrames();
        }

        /// <summary>
        /// Throws on null. A series that is already present is ignored, so adding it twice does not
        /// duplicate its frames.
        /// </summary>
        public void AddSeries(ImageSeries imageSeries, bool refreshFrames)
        {
            if (imageSeries == null)
                throw new Exception("Image series is null");

            if (frames.Series.Contains(imageSeries))
                return;

            frames.ImagesChanged -= new EventHandler(frames_ImagesChanged);
            frames.AddImages(imageSeries.ToArray());
            frames.ImagesChanged += new EventHandler(frames_ImagesChanged);

            if (refreshFrames)
                RefreshFrames();
        }

        /// <summary>
        /// refreshByPost works in three ways: true posts the redraw to the current
        /// SynchronizationContext, false redraws at once, and null leaves redrawing to the caller.
        /// scrollStart is reset without raising ScrollStartChanged. With true the call must come
        /// from a thread that has a SynchronizationContext.
        /// </summary>
        public void RemoveSeries(ImageSeries imageSeries, bool? refreshByPost)
        {
            if (frames.Series.Contains(imageSeries))
            {
                frames.ImagesChanged -= new EventHandler(frames_ImagesChanged);
                frames.RemoveSeries(imageSeries);
                frames.ImagesChanged += new EventHandler(frames_ImagesChanged);
                scrollStart = 0;
                if (refreshByPost == true)
                {
                    System.Threading.SynchronizationContext.Current.Post(new System.Threading.SendOrPostCallback(delegate(object a) { RefreshFrames(); }), null);
                }
                if (refreshByPost == false)
                    RefreshFrames();
            }
        }

        /// <summary>
        /// Windows in Normal or Single mode. The paging code uses their count as the page size.
        /// </summary>
        internal IImageSeriesContainer[] InSheetWindows
        {
            get
            {
                List<IImageSeriesContainer> list = new List<IImageSeriesContainer>();

                foreach (IImageSeriesContainer c in Windows)
                {
                    if (c.SheetMode == SheetWindowMode.Normal || c.SheetMode == SheetWindowMode.Single)
                        list.Add(c);
                }
                return list.ToArray();
            }
        }

        /// <summary>
        /// Position of the first active window among the sheet's windows. With none active it
        /// returns the window count, for example 3 for three windows.
        /// </summary>
        private int GetFirstSelectedWindowIndexInSheet(ISheetView sheetView)
        {
            int count = 0;
            foreach (IImageSeriesContainer c in sheetView.Windows)
            {
                if ((c is Welsario.Imaging.Windows.IActiveBorderContainer) && (((Welsario.Imaging.Windows.IActiveBorderContainer)c).Active))
                {
                    return count;
                }
                count++;
            }
            return count;
        }

        /// <summary>
        /// Number of Ignored windows before the first displayable one in Windows order. For modes
        /// [Ignored, Ignored, Normal] this is 2. It throws when there are no windows or all of them
        /// are Ignored.
        /// </summary>
        private int FirstWindowIndexAfterScrollStart
        {
            get
            {
                bool start = false;
                int index = 0;
                foreach (IImageSeriesContainer c in Windows)
                {
                    if (c.SheetMode != SheetWindowMode.Ignored)
                    {
                        start = true;
                        return index;
                    }
                    else
                    {
                        if (!start)
                            index++;
                    }
                }
                throw new Exception("Strange sutuation FirstWindowIndexAfterScrollStart");
            }
        }

        /// <summary>
        /// Ignored windows always get null. Before the first displayable window they still use up
        /// an index; after it they do not. Example: scrollStart 0, modes [Ignored, Normal, Ignored,
        /// Normal] and frames f0..f3 give null, f1, null, f2. The callers therefore subtract
        /// FirstWindowIndexAfterScrollStart. The lock makes nested calls return, and
        /// c_SeriesChanged ignores series changes raised while it is set.
        /// </summary>
        private void RefreshFrames()
        {
            if (!SerializableSettings<AutoDisplaySettings>.Instance.AutoDisplayActive)
                return;
            if (__scroll_lock)
                return;
            __scroll_lock = true;
            bool was_displayable = false;
            // Frames outside 0..Frames.Length-1 become null, so a negative or past-the-end
            // scrollStart leaves windows empty.
            int index = scrollStart;
            foreach (IImageSeriesContainer c in Windows)
            {
                Image image;
                if (index < Frames.Length && index >= 0)
                    image = Frames[index];
                else
                    image = null;
                if (c.SheetMode == SheetWindowMode.Ignored)
                    image = null;
                c.Frame = image;
                if (c.SheetMode != SheetWindowMode.Ignored)
                {
                    c.Update();
                    was_displayable = true;
                    index++;
                }
                if (!was_displayable)
                    index++;
            }
            __scroll_lock = false;
        }

        /// <summary>
        /// Compares the new array with the current list. Windows that are gone are unhooked and
        /// dropped, new windows are added and hooked, and windows kept in both keep their handlers.
        /// Frames are not redrawn here.
        /// </summary>
        public void RecreateWindows(IImageSeriesContainer[] windows)
        {
            List<IImageSeriesContainer> disposeList = new List<IImageSeriesContainer>();
            foreach (IImageSeriesContainer c in this.windows)
            {
                if (Array.IndexOf(windows, c) < 0)
                    disposeList.Add(c);
            }
            foreach (IImageSeriesContainer c in disposeList)
            {
                UnRegisterWindow(c);
                this.windows.Remove(c);
            }
            foreach (IImageSeriesContainer c in windows)
            {
                if (!this.windows.Contains(c))
                {
                    this.windows.Add(c);
                    RegisterWindow(c);
                }
            }

            SortWindows();
            if (WindowsChanged != null)
                WindowsChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// The container must be a WinForms Control, or the cast throws InvalidCastException.
        /// </summary>
        private void UnRegisterWindow(IImageSeriesContainer c)
        {
            ((System.Windows.Forms.Control)c).DragDrop -= c2_DragDrop;
            c.MouseWheel -= c_MouseWheel;
            c.SeriesChanged -= c_SeriesChanged;
            c.KeyDown -= new KeyEventHandler(c_KeyDown);
            dict.Remove(c);
        }

        private void RegisterWindow(IImageSeriesContainer c)
        {
            ((System.Windows.Forms.Control)c).DragDrop += c2_DragDrop;
            c.SeriesChanged += c_SeriesChanged;
            c.MouseWheel += c_MouseWheel;
            c.KeyDown += new KeyEventHandler(c_KeyDown);
            dict.Add(c, true);
        }

        [System.Runtime.InteropServices.DllImport("User32.dll")]
        private static extern short GetKeyState(int virtKey);

        /// <summary>
        /// GetKeyState sets the high bit (0x8000) while the key is down at the time of the current
        /// input message.
        /// </summary>
        public static bool IsKeyPressed(int virtKey)
        {
            return ((GetKeyState(virtKey) & 0x8000) != 0);
        }

        /// <summary>
        /// Set while a drop's posted callback is pending. The callback posted by c_SeriesChanged
        /// returns while it is set, so a dropped series is added only by the drop path.
        /// </summary>
        bool __locked_by_drop = false;

        /// <summary>
        /// The key state is read now because the posted callback runs later. Without the key the
        /// list is cleared, so the dropped series replaces the others; with it, the series is
        /// appended. The page is then scrolled to the series' first image, so the series must not
        /// be empty.
        /// </summary>
        private void c2_DragDrop(object sender, DragEventArgs e)
        {
            IImageSeriesContainer c = sender as IImageSeriesContainer;
            var series = c.Series;
            var sheetview = c.Parent as ISheetView;
            // The result is kept in wasControlKey and read later, inside the posted callback.
            var wasControlKey = IsKeyPressed(17);

            if (series != null)
            {
                __locked_by_drop = true;
                System.Threading.SynchronizationContext.Current.Post(new System.Threading.SendOrPostCallback(delegate(object v)
                {
                    if (!__locked_by_drop)
                        return;
                    if (!wasControlKey)
                        ClearSeriesList(false);
                    AddSeries(series, false);
                    ScrollToFramePage(series[0], sheetview);
                    __locked_by_drop = false;

                }), null);
            }
        }

        private void c_KeyDown(object sender, KeyEventArgs e)
        {
            controller.ProcessKey(e);
        }

        /// <summary>
        /// The wheel is ignored while the controller reports the WindowLevel lock flag for this
        /// window.
        /// </summary>
        private void c_MouseWheel(object sender, MouseEventArgs e)
        {
            if ((controller.ControllerLockFlags((IImageSeriesContainer)sender, true) & AutoDisplayController.EControllerLock.WindowLevel) != 0)
                return;
            controller.ProcessMouseWheel((IImageSeriesContainer)sender, e);
        }

        /// <summary>
        /// When a user puts a new series into a window, the group adds it too. The window and
        /// series are captured at the time of the event, and the callback checks again before
        /// adding, because a drop or another add may run before it.
        /// </summary>
        private void c_SeriesChanged(object sender, EventArgs e)
        {
            if (__scroll_lock)
                return;
            IImageSeriesContainer wnd = sender as IImageSeriesContainer;
            if (wnd != null)
            {
                if (wnd.Series == null)
                    return;
                if (frames.Series.Contains(wnd.Series))
                    return;
                System.Threading.SynchronizationContext.Current.Post(new System.Threading.SendOrPostCallback(
                    delegate(object v)
                    {
                        if (__locked_by_drop)
                            return;
                        object[] array = (object[])v;
                        IImageSeriesContainer c = array[0] as IImageSeriesContainer;
                        ImageSeries s = array[1] as ImageSeries;
                        if (c.Series != null && !frames.Series.Contains(s))
                            AddSeries(s, true);
                    }), new object[] { wnd, wnd.Series });
            }
        }

        /// <summary>
        /// Page size is the number of displayable group windows in the target sheet, or all
        /// in-sheet windows. The image index is rounded down to a page multiple, then leading
        /// Ignored windows and windows of earlier sheets are subtracted. Example: index 7, sheet of
        /// 4, one earlier sheet of 4: (7/4)*4 - 0 - 4 = 0, so the earlier sheet shows 0..3 and this
        /// sheet 4..7. The lock makes the setter skip its redraw, so RefreshFrames runs once at the
        /// end.
        /// </summary>
        public void ScrollToFramePage(Welsario.Imaging.Image image, ISheetView sheet)
        {
            __scroll_lock = true;
            int index = Array.IndexOf(Frames, image);
            int count = InSheetWindows.Length;
            int sheetCount = 0;
            if (sheet != null)
            {
                count = GetWindowsFromSheet(sheet);
                foreach (ISheetView s in this.Sheets)
                {
                    if (s.SheetIndex < sheet.SheetIndex)
                        sheetCount += GetWindowsFromSheet(s);
                }
            }
            if (count == 0)
                ScrollStart = 0;
            else
                ScrollStart = (index / count) * count - FirstWindowIndexAfterScrollStart - sheetCount;
            __scroll_lock = false;
            RefreshFrames();
        }

        internal bool __scroll_lock;

        /// <summary>
        /// Counts the sheet's windows that are not Ignored and belong to this group. Each element
        /// of sheet.Windows must be a LayoutWnd, or the foreach cast throws.
        /// </summary>
        private int GetWindowsFromSheet(ISheetView sheet)
        {
            int count = 0;
            foreach (LayoutWnd c in sheet.Windows)
            {
                if (c.SheetMode != SheetWindowMode.Ignored && Array.IndexOf(Windows, (IImageSeriesContainer)c) >= 0)
                {
                    count++;
                }
            }
            return count;
        }

        public void PerformSortItems()
        {
            SortWindows();
        }

        /// <summary>
        /// Each window's sort key is its Index plus the full window count of every sheet with a
        /// lower SheetIndex. Example: sheet A (index 0, 4 windows) and sheet B (index 1): window 2
        /// in B sorts as 6, after window 3 in A at 3. Windows without a sheet parent keep their raw
        /// Index.
        /// </summary>
        private void SortWindows()
        {
            List<ISheetView> sheets = new List<ISheetView>();
            foreach (IImageSeriesContainer c in windows)
            {
                if (c.Parent is ISheetView)
                {
                    ISheetView sheet = c.Parent as ISheetView;
                    if (!sheets.Contains(sheet))
                        sheets.Add(sheet);
                }
            }

            sheets.Sort(
                delegate(ISheetView view1, ISheetView view2)
                {
                    return view1.SheetIndex.CompareTo(view2.SheetIndex);
                });

            windows.Sort(delegate(IImageSeriesContainer wnd1, IImageSeriesContainer wnd2)
            {
                int n1 = wnd1.Index;
                int n2 = wnd2.Index;

                if (wnd1.Parent is ISheetView)
                {
                    ISheetView sheet1 = wnd1.Parent as ISheetView;
                    foreach (ISheetView s in sheets)
                    {
                        if (s.SheetIndex < sheet1.SheetIndex)
                        {
                            n1 += s.Windows.Length;
                        }
                    }
                }

                if (wnd2.Parent is ISheetView)
                {
                    ISheetView sheet2 = wnd2.Parent as ISheetView;
                    foreach (ISheetView s in sheets)
                    {
                        if (s.SheetIndex < sheet2.SheetIndex)
                        {
                            n2 += s.Windows.Length;
                        }
                    }
                }

                return n1.CompareTo(n2);
            });
        }

        public void ClearSeriesList()
        {
            ClearSeriesList(true);
        }

        /// <summary>
        /// scrollStart is reset without ScrollStartChanged. Passing false lets the drop path clear
        /// the list, add a series and scroll before the single redraw.
        /// </summary>
        public void ClearSeriesList(bool sendChangesSignal)
        {
            scrollStart = 0;
            frames.ImagesChanged -= new EventHandler(frames_ImagesChanged);
            frames.Clear();
            frames.ImagesChanged += new EventHandler(frames_ImagesChanged);

            if (sendChangesSignal)
                RefreshFrames();
        }

        internal void PerformRefreshItems()
        {
            PerformRefreshItems(AutoDisplayTuneType.None);
        }

        /// <summary>
        /// With None this only redraws. Otherwise the frame of the first active window is the
        /// anchor. ToPageStart rounds that frame's index (or scrollStart) down to a page multiple
        /// and subtracts the leading Ignored windows. ToSelectedWindow starts at the frame's index
        /// minus windows of earlier sheets, and on the first sheet also minus the active window's
        /// position, so the frame stays in that window. Example: frame 10, active third window of
        /// the first sheet, gives 10 - 2 = 8.
        /// </summary>
        internal void PerformRefreshItems(AutoDisplayTuneType tuneType)
        {
            if (tuneType != AutoDisplayTuneType.None)
            {
                ISheetView selectedSheet = null;
                IImageSeriesContainer selectedWindow = null;
                foreach (IImageSeriesContainer c in Windows)
                {
                    if (c is Welsario.Imaging.Windows.IActiveBorderContainer && ((Welsario.Imaging.Windows.IActiveBorderContainer)c).Active)
                    {
                        selectedWindow = c;
                        selectedSheet = selectedWindow.Parent as ISheetView;
                        break;
                    }
                }

                Image selectedImage = null;
                if (selectedWindow != null)
                    selectedImage = selectedWindow.Frame;

                // A negative offset is clamped to 0 before rounding, so the page arithmetic starts
                // from a non-negative index.
                if (scrollStart < 0)
                    scrollStart = 0;
                int newScrollStart = scrollStart;

                if (tuneType == AutoDisplayTuneType.ToPageStart)
                {
                    if (InSheetWindows.Length != 0)
                        newScrollStart = (scrollStart / InSheetWindows.Length) * InSheetWindows.Length;
                }
                if (selectedImage != null)
                {
                    int indx = Array.IndexOf(Frames, selectedImage);
                    if (indx >= 0)
                    {
                        if (tuneType == AutoDisplayTuneType.ToPageStart)
                            newScrollStart = (indx / InSheetWindows.Length) * InSheetWindows.Length;
                        if (tuneType == AutoDisplayTuneType.ToSelectedWindow)
                        {
                            newScrollStart = indx;
                            ISheetView selectedSheetView = selectedWindow.Parent as ISheetView;

                            if (selectedSheetView != null)
                            {
                                foreach (ISheetView c in Sheets)
                                {
                                    if (c.SheetIndex < selectedSheetView.SheetIndex)
                                    {
                                        newScrollStart -= GetWindowsFromSheet(c);
                                    }
                                }
                                if (Sheets.Length > 0 && selectedSheetView.SheetIndex == Sheets[0].SheetIndex)
                                    newScrollStart -= GetFirstSelectedWindowIndexInSheet(selectedSheet);
                            }
                        }
                    }
                }

                if (tuneType == AutoDisplayTuneType.ToPageStart)
                    newScrollStart -= FirstWindowIndexAfterScrollStart;
                ScrollStart = newScrollStart;

                // After scrolling, the window now showing the selected image becomes the active
                // one, and every window showing another frame is made inactive.
                if (selectedImage != null)
                {
                    foreach (IImageSeriesContainer c in Windows)
                    {
                        if (c.Frame == selectedImage && c.SheetMode != SheetWindowMode.Ignored && c is Welsario.Imaging.Windows.IActiveBorderContainer)
                        {
                            ((Welsario.Imaging.Windows.IActiveBorderContainer)c).Active = true;
                            break;
                        }
                    }
                    foreach (IImageSeriesContainer c in Windows)
                    {
                        if (c.Frame != selectedImage && c is Welsario.Imaging.Windows.IActiveBorderContainer)
                        {
                            ((Welsario.Imaging.Windows.IActiveBorderContainer)c).Active = false;
                        }
                    }
                }
            }
            // Also runs after the ScrollStart setter has redrawn; for None it is the only step.
            RefreshFrames();
        }

        /// <summary>
        /// Unhooks every window and both external events. The window list itself is kept.
        /// </summary>
        public void Dispose()
        {
            foreach (IImageSeriesContainer c in windows)
            {
                UnRegisterWindow(c);
            }
            ImagePrecache.CanPrecache -= ImagePrecache_CanPrecache;
            ImageSeriesList.Default.SeriesRemoved -= new EventHandler<SeriesEventArgs>(Default_SeriesRemoved);
        }

        /// <summary>
        /// Alt must be the only modifier (exact equality) to turn PageUp and PageDown into group
        /// steps; any other combination counts as plain paging. Home and End act whatever modifiers
        /// are held.
        /// </summary>
        internal void ProcessKeyEvent(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.PageDown && System.Windows.Forms.Control.ModifierKeys != Keys.Alt)
            {
                control.scrollByButtons_ButtonsClick(null, new ScrollByButtonsControl.ButtonsScrollArgs(ScrollByButtonsControl.ButtonEnum.Next));
            }
            if (e.KeyCode == Keys.PageUp && System.Windows.Forms.Control.ModifierKeys != Keys.Alt)
            {
                control.scrollByButtons_ButtonsClick(null, new ScrollByButtonsControl.ButtonsScrollArgs(ScrollByButtonsControl.ButtonEnum.Previous));
            }
            if (e.KeyCode == Keys.PageUp && System.Windows.Forms.Control.ModifierKeys == Keys.Alt)
            {
                control.scrollByButtons_ButtonsClick(null, new ScrollByButtonsControl.ButtonsScrollArgs(ScrollByButtonsControl.ButtonEnum.PreviousGroup));
            }
            if (e.KeyCode == Keys.PageDown && System.Windows.Forms.Control.ModifierKeys == Keys.Alt)
            {
                control.scrollByButtons_ButtonsClick(null, new ScrollByButtonsControl.ButtonsScrollArgs(ScrollByButtonsControl.ButtonEnum.NextGroup));
            }
            if (e.KeyCode == Keys.Home)
            {
                control.scrollByButtons_ButtonsClick(null, new ScrollByButtonsControl.ButtonsScrollArgs(ScrollByButtonsControl.ButtonEnum.Start));
            }
            if (e.KeyCode == Keys.End)
            {
                control.scrollByButtons_ButtonsClick(null, new ScrollByButtonsControl.ButtonsScrollArgs(ScrollByButtonsControl.ButtonEnum.End));
            }
        }

        /// <summary>
        /// A WinForms wheel notch is 120 units of Delta, so each notch scrolls one page of in-sheet
        /// windows with Alt, one frame in a 1x1 sheet, or one row or sheet otherwise. Example:
        /// Delta -240 on a 4-window sheet gives ProcessScrolling(-8). Without Alt, a window outside
        /// a sheet does not scroll.
        /// </summary>
        internal void ProcessWheel(MouseEventArgs e, IImageSeriesContainer container)
        {
            if (System.Windows.Forms.Control.ModifierKeys == Keys.Alt)
            {
                ProcessScrolling((e.Delta * InSheetWindows.Length) / 120);
            }
            else
            {
                System.Windows.Forms.Control cont = (System.Windows.Forms.Control)container;
                if (cont.Parent != null && cont.Parent is ISheetView)
                {
                    ISheetView sheet = (ISheetView)cont.Parent;
                    if (sheet.SheetLayout == SheetLayout.Layout1x1)
                    {
                        ProcessScrolling(e.Delta / 120);
                    }
                    else
                    {
                        if (SerializableSettings<AutoDisplaySettings>.Instance.GroupMode == GroupMode.Row)
                        {
                            ProcessScrolling((e.Delta * control.SelectedItemPerSheetCount) / 120);
                        }
                        else
                        {
                            ProcessScrolling((e.Delta * sheet.Windows.Length) / 120);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The sign is inverted: a positive count moves back, a negative one forward. Forward moves
        /// happen only while firstWindow + ScrollStart + |count| &lt; Frames.Length. For example,
        /// with 10 frames and ScrollStart 4, a step of -4 moves to 8; from 8 the test 12 &lt; 10
        /// fails and nothing moves. Backward moves stop at -firstWindow, which RefreshFrames turns
        /// into frame 0 in the first displayable window.
        /// </summary>
        internal void ProcessScrolling(int count)
        {
            int firstWindow = FirstWindowIndexAfterScrollStart;
            if (((firstWindow + ScrollStart + Math.Abs(count) < Frames.Length) && (count < 0)) || count > 0)
            {
                int newScrollStart = ScrollStart - count;
                if (newScrollStart < -firstWindow)
                    newScrollStart = -firstWindow;
                ScrollStart = newScrollStart;
            }
        }
    }
}
