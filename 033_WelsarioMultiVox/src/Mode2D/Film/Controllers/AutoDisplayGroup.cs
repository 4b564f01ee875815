/*
 * Maps a list of frames onto a list of film windows by position. When the controller is enabled,
 * window i shows frame i and windows beyond the list are cleared. Dropping a frame onto a window
 * fills the list from that frame to the end of its series, appending when Ctrl is held. Delete
 * removes the active windows' frames so later ones shift up. FrameProxy creates its series copy
 * lazily and reapplies stored display settings whenever its frame is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using Welsario.Imaging;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.Framework;

namespace Welsario.MultiVox.Mode2D.Film.Controllers
{
    public class AutoDisplayGroup
    {
        /// <summary>
        /// Only its Enabled flag is read here. When it is false, windows keep whatever they hold
        /// and the frame list is never pushed to them.
        /// </summary>
        FilmAutoDisplayController controller;

        [DllImport("User32.dll")]
        static extern short GetKeyState(int virtKey);
        /// <summary>
        /// Re-sorted by each window's Index after every add or remove, so list position decides
        /// which frame a window gets.
        /// </summary>
        List<IImageSeriesContainer> windows = new List<IImageSeriesContainer>();
        /// <summary>
        /// Paired with windows by position. Extra frames have no window, and windows past the end
        /// receive null.
        /// </summary>
        List<FrameProxy> frames = new List<FrameProxy>();

        public AutoDisplayGroup(FilmAutoDisplayController controller)
        {
            this.controller = controller;
        }

        public FrameProxy[] Frames
        {
            get { return frames.ToArray(); }
        }

        public void AddFrames(IEnumerable<Image> images)
        {
            // Null images are skipped, because FrameProxy(Image) throws on null.
            foreach (var f in images.Where(w => w != null))
                frames.Add(new FrameProxy(f));
        }

        public void ClearFrames()
        {
            frames.Clear();
        }

        public void AddWindow(IImageSeriesContainer window)
        {
            // Only windows that are WinForms controls get drop and Delete handling. Other windows
            // still join the list and receive frames.
            if (window is Control)
            {
                (window as Control).DragDrop += windowControl_DragDrop;
                (window as Control).KeyDown += windowControl_KeyDown;
            }
            windows.Add(window);
            // Sorting before the refresh puts the new window at its Index position before every
            // window is reassigned.
            Resort();
            RefreshItems();
        }

        void RefreshItems()
        {
            if (controller.Enabled)
            {
                // With three windows and two frames, windows 0 and 1 get frames 0 and 1 and window
                // 2 is cleared. Reading Frame can build a proxy's series copy on first access.
                for (int i = 0; i < windows.Count; i++)
                    if (i < frames.Count)
                        windows[i].Frame = Frames[i].Frame;
                    else
                        windows[i].Frame = null;
            }
        }

        void windowControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // This local list shadows the field and collects the images of active windows. In
                // manual mode those windows are just cleared. In auto mode their proxies are
                // removed, and the refresh shifts the remaining frames up.
                var frames = new List<Image>();
                foreach (var w in windows)
                    if (w is IActiveBorderContainer && (w as IActiveBorderContainer).Active && w.Frame != null)
                        if (!controller.Enabled)
                            w.Frame = null;
                        else
                            frames.Add(w.Frame);
                foreach (var frame in frames)
                {
                    // Matches a proxy by reference to the image it returns, and only the first
                    // match is removed.
                    var proxy = this.frames.Where(w => w.Frame == frame).FirstOrDefault();
                    if (proxy != null)
                        this.frames.Remove(proxy);
                }
                // Only auto mode adds to the list, so in manual mode no refresh happens here.
                if (frames.Count > 0)
                    RefreshItems();
            }
        }

        public static bool IsKeyPressed(int virtKey)
        {
            return (AutoDisplayGroup.GetKeyState(virtKey) & 32768) != 0;
        }

        void windowControl_DragDrop(object sender, DragEventArgs e)
        {
            if (!controller.Enabled)
            {
                // In manual mode the frame list is rebuilt from the frames the windows hold when
                // the event fires.
                frames.Clear();
                foreach (var w in windows)
                    if (w.Frame != null)
                        frames.Add(new FrameProxy(w.Frame));
                var window = sender as IImageSeriesContainer;
                // Posted to the current synchronization context so it runs after the drop event
                // has been handled. The target then gets the same frame index from a fresh copy of
                // its series (or of that series' parent), or null if no copy can be made.
                SynchronizationContext.Current.Post(a =>
                    {
                        if (window.Frame != null)
                        {
                            var series = FrameProxy.MakeSeriesCopy(window.Series, window.Frame.FrameIndex);
                            if (series != null)
                                window.Frame = series[window.Frame.FrameIndex];
                            else
                                window.Frame = null;
                        }
                    }, null);
            }
            else
            {
                // Ctrl's state is read now because it may change before the posted work runs;
                // through ModifierKeys, as user32's GetKeyState is not there under Mono.
                bool wasControlKey = (Control.ModifierKeys & Keys.Control) == Keys.Control;
                var window = sender as IImageSeriesContainer;
                SynchronizationContext.Current.Post(a =>
                {
                    if (!wasControlKey)
                    {
                        frames.Clear();
                        // If the target holds no frame, the list is emptied but the windows are
                        // not refreshed, so they keep what they show.
                        if (window.Frame != null)
                        {
                            var series = window.Series;
                            // These proxies hold only the series and an index, and each one builds
                            // its own copy of the series when first shown.
                            for (int i = window.Frame.FrameIndex; i < series.Count; i++)
                                frames.Add(new FrameProxy(series, i));
                            RefreshItems();
                        }
                    }
                    else
                        if (window.Frame != null)
                    {
                        var series = window.Series;
                        for (int i = window.Frame.FrameIndex; i < series.Count; i++)
                            frames.Add(new FrameProxy(series, i));
                        RefreshItems();
                    }
                }, null);
            }
        }

        void Resort()
        {
            windows.Sort((c1, c2) => c1.Index.CompareTo(c2.Index));
        }

        public void RemoveWindow(IImageSeriesContainer window)
        {
            if (window is Control)
            {
                (window as Control).DragDrop -= windowControl_DragDrop;
                (window as Control).KeyDown -= windowControl_KeyDown;
            }
            windows.Remove(window);
            Resort();
            // The refresh is skipped when this thread has no running message loop.
            if (Application.MessageLoop)
                RefreshItems();
        }

        /// <summary>
        /// Trims trailing null entries and stops once the list is empty, so the index never goes
        /// below zero.
        /// </summary>
        public void RemoveLastNullFrames()
        {
            if (frames.Count == 0)
                return;
            while (frames[frames.Count - 1] == null)
            {
                frames.RemoveAt(frames.Count - 1);
                if (frames.Count == 0)
                    return;
            }
        }

        /// <summary>
        /// Wraps either an existing image or a series plus a frame index. LUT, inversion and
        /// transform are stored here, pushed to every image of the frame's series when set, and
        /// pushed again on each Frame read, so a lazily made copy still gets settings stored
        /// earlier.
        /// </summary>
        public class FrameProxy
        {
            ImageSeries sourceSeries;
            int frameIndex;

            /// <summary>
            /// For a series-backed proxy, this is the recorded parent, or the series' own Guid when
            /// none is recorded. For an image-backed proxy, it is the recorded parent of the
            /// image's series, which may be Guid.Empty.
            /// </summary>
            public Guid ParentSeriesGuid
            {
                get
                {
                    if (sourceSeries != null)
                    {
                        var p = SeriesDbInfoHelper.ParentSeriesGuid(sourceSeries);
                        if (p == Guid.Empty)
                            return sourceSeries.Guid;
                        return p;
                    }
                    else
                        return SeriesDbInfoHelper.ParentSeriesGuid(frame.Series);
                }
            }
            Image frame;

            bool? lutInversion;
            public bool? LutInversion
            {
                get { return lutInversion; }
                set
                {
                    // Stored even before the frame exists. A null value leaves the images'
                    // inversion untouched.
                    lutInversion = value;
                    if (frame != null && value.HasValue)
                        foreach (var item in frame.Series)
                            item.Lut.Inversion = value.Value;
                }
            }

            Matrix2D transform;
            public Matrix2D Transform
            {
                get { return transform; }
                set
                {
                    transform = value;
                    if (frame != null && value != null)
                        foreach (var item in frame.Series)
                            item.Transform = value.Clone();
                }
            }

            LutParams lutParams;
            public LutParams LutParams
            {
                get { return lutParams; }
                set
                {
                    lutParams = value;
                    if (frame != null && value != null)
                        foreach (var item in frame.Series)
                            SetLutParams(item, value);
                }
            }

            static void SetLutParams(Image frame, LutParams lp)
            {
                // Existing LUT params are updated in place, so the Lut keeps its params object.
                // Only when none exist is a clone assigned.
                if (frame.Lut.Params != null)
                    frame.Lut.Params.SetLutParams(lp);
                else
                    frame.Lut.Params = (LutParams)lp.Clone();
            }

            public Image Frame
            {
                get
                {
                    // The first read of a series-backed proxy makes the copy. If no copy can be
                    // made, null is returned and the next read tries again.
                    if (frame == null)
                    {
                        var series = MakeSeriesCopy(sourceSeries, frameIndex);
                        if (series != null)
                            frame = series[frameIndex];
                        else
                            return null;
                    }
                        
                    // Stored settings are reapplied on every read, overriding any changes made
                    // directly to the images since the last read.
                    if (lutParams != null)
                        foreach (var item in frame.Series)
                            SetLutParams(item, lutParams);
                    if (lutInversion.HasValue)
                        foreach (var item in frame.Series)
                            item.Lut.Inversion = lutInversion.Value;
                    if (transform != null)
                        foreach (var item in frame.Series)
                            item.Transform = transform.Clone();
                    return frame;
                }
            }

            public FrameProxy(ImageSeries sourceSeries, int frameIndex)
            {
                if (sourceSeries == null)
                    throw new ArgumentException("sourceSeries can't be null");
                this.sourceSeries = sourceSeries;
                this.frameIndex = frameIndex;
            }

            public FrameProxy(Image frame)
            {
                if (frame == null)
                    throw new ArgumentException("frame can't be null");
                this.frame = frame;
            }

            /// <summary>
            /// Always copies the original rather than a copy: if sourceSeries records a parent,
            /// that parent is looked up by Guid in ImageSeriesList.Default, and the last match
            /// wins. The clone gets a new Guid, DB info XML imported into Image.Document, and a
            /// cloned InfoEx. It records the original's Guid as its parent, so copies of copies all
            /// point to one original. Each image's InfoEx becomes an overlay info tied to the
            /// clone's InfoEx.
            /// </summary>
            public static ImageSeries MakeSeriesCopy(ImageSeries sourceSeries, int frameIndex)
            {
                ImageSeries series = null;
                var parentGuid = SeriesDbInfoHelper.ParentSeriesGuid(sourceSeries);
                if (parentGuid != Guid.Empty)
                {
                    foreach (var serie in ImageSeriesList.Default)
                        if (serie.Guid == parentGuid)
                            series = serie;
                }
                else
                    series = sourceSeries;

                if (series == null)
                    return null;
                // An index at or past the end returns null, as does a parent that is not in the
                // list.
                if (frameIndex >= series.Count)
                    return null;
                ImageSeries shared = (ImageSeries)series.Clone();
                shared.Guid = Guid.NewGuid();
                if (series.SeriesDbInfo != null)
                    shared.SeriesDbInfo = (System.Xml.XmlElement)Image.Document.ImportNode(series.SeriesDbInfo, true);
                if (series.InfoEx != null)
                    shared.InfoEx = (SeriesInfoBase)series.InfoEx.Clone();
                if (parentGuid == Guid.Empty)
                    SeriesDbInfoHelper.SetParentSeriesGuid(shared, series.Guid);
                else
                    SeriesDbInfoHelper.SetParentSeriesGuid(shared, parentGuid);
                for (int i = 0; i < shared.Count; i++)
                {
                    var f = shared[i];
                    f.InfoEx = new ImageOverlayInfo(f, shared.InfoEx);
                }
                return shared;
            }
        }
    }
}
