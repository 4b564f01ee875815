/*
 * Abstract WinForms control for one image cell of a sheet. Every change of the shown frame goes
 * through the Frame setter: it asks each controller in ControllerList for lock flags, moves frame
 * and series event subscriptions, calls the subclass LoadFrame hook, raises SeriesChanged and
 * FrameChanged, and requests a redraw. Redraws go through UpdateImage and UpdateOverlays. These
 * hold the work back while SheetMode is Handling and replay it when SheetMode changes, or hand it
 * to OperationWnd during operation mode, before calling the abstract subclass hooks and
 * Invalidate. Drag-and-drop turns dropped image or series data into a Frame assignment, and the
 * remaining members forward Control members to the window interfaces.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Welsario.Imaging;
using Welsario.Imaging.Base;
using Welsario.Windows.Controls;
using Welsario.Framework;


namespace Welsario.Imaging.Windows
{
    /// <summary>
    /// Subclasses supply the loading, event-registration and drawing hooks. This base class decides
    /// when those hooks run and in what order.
    /// </summary>
    public abstract class LayoutWnd : UserControl, ILayoutWnd, IMouseWindow, ITouchWindow
    {
        // Флаг указывающий, что данное окно удаляется. Устанавливается в true
        // при выполнении Dispose()
        protected bool windowDisposing = false;

        #region SUPRESS DRAG DROP

        /// <summary>
        /// When true, the DragEnter, DragDrop and GiveFeedback handlers return at once. The window
        /// then neither accepts imaging data nor shows the thumbnail cursor.
        /// </summary>
        public bool SupressImagingDragDrop { get; set; }

        #endregion

        public object ConstructObject;

        #region events

        #region LockFlagsChanged event

        /// <summary>
        /// Private backing delegate for LockFlagsChanged. Only OnLockFlagsChanged raises it.
        /// </summary>
        event EventHandler lockFlagsChanged;

        /// <summary>
        /// Происходит при изменении флагов блокировки
        /// </summary>
        public event EventHandler LockFlagsChanged
        {
            add { lockFlagsChanged += value; }
            remove { lockFlagsChanged -= value; }
        }

        #endregion

        #region Sheet Mode property implementation

        #region Sheet mode changed event

        event SheetModeChangedEventHandler sheetModeChanged;

        /// <summary>
        /// Происходит в изменении режима окна
        /// </summary>
        public event SheetModeChangedEventHandler SheetModeChanged
        {
            add { sheetModeChanged += value; }
            remove { sheetModeChanged -= value; }
        }

        #endregion

        SheetWindowMode sheetMode;

        public SheetWindowMode SheetMode
        {
            get { return sheetMode; }
            set
            {
                // Assigning the current mode does nothing, so no event fires and no deferred
                // update is replayed.
                if (sheetMode == value) return;

                SheetWindowMode old_mode = sheetMode;
                // The new mode is stored before the event is raised, so handlers reading SheetMode
                // already see it, while old_mode carries the previous value.
                sheetMode = value;

                // Create event
                if (sheetModeChanged != null)
                    sheetModeChanged(this, old_mode, sheetMode);

                // A pending image update also clears the pending overlay flag, so only one pass
                // runs. For example, one UpdateImage and two UpdateOverlays calls made during
                // Handling end up as a single UpdateImage(true) call.
                if (__needUpdateImageAfterSheetChange)
                {
                    UpdateImage(true);
                    __needUpdateOverlaysAfterSheetChange = false;
                    __needUpdateImageAfterSheetChange = false;
                }
                // Runs only when overlays were requested during Handling and no image update was
                // pending. The overlay pass then runs once, however many requests were queued.
                if (__needUpdateOverlaysAfterSheetChange)
                {
                    UpdateOverlays(true);
                    __needUpdateOverlaysAfterSheetChange = false;
                }

            }
        }

        #endregion

        #region TOUCH EVENTS

        // Implementation of ITouchWindow
        event TouchEventHandler touchDown;
        event TouchEventHandler touchMove;
        event TouchEventHandler touchUp;

        public event TouchEventHandler TouchDown
        {
            add { touchDown += value; }
            remove { touchDown -= value; }
        }
        public event TouchEventHandler TouchMove
        {
            add { touchMove += value; }
            remove { touchMove -= value; }
        }
        public event TouchEventHandler TouchUp
        {
            add { touchUp += value; }
            remove { touchUp -= value; }
        }

        #endregion

        #endregion events

        #region progress

        Welsario.Framework.IProgress mProgress = null;
        // Обьект, в который можно сигнализировать о проделанном прогрессе
        public Welsario.Framework.IProgress Progress
        {
            get { return mProgress; }
            set
            {
                mProgress = value;
            }
        }

        #endregion

        #region DoubleBuffered Property

        /// <summary>
        /// Hides Control.DoubleBuffered so that the setter can refuse a change. While the grayscale
        /// palette setting is on, every assignment is ignored: setting true leaves the base value
        /// as it was.
        /// </summary>
        public new bool DoubleBuffered
        {
            get
            {
                return base.DoubleBuffered;
            }
            set
            {
                // Если устанавливается LocalSettings.Instance.UseGrayscalePalette = true
                // то включение DoubleBuffered не дает отобразить картинку.
                // Выключаем DoubleBuffered.
                if (SerializableSettings<LocalSettings>.Instance.UseGrayscalePalette) return;
                base.DoubleBuffered = value;
            }
        }
        
        #endregion

        #region CellProperty
        
        /// <summary>
        /// Index, Row and Column are plain storage for the window's place in a sheet. Nothing here
        /// checks their ranges.
        /// </summary>
        int index;
        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        int row, column;
        public int Row
        {
            get { return row; }
            set { row = value; }
        }
        public int Column
        {
            get { return column; }
            set { column = value; }
        }
        
        #endregion

        #region Active mode implementation

        #region Active changed event

        event EventHandler activeChanged;

        /// <summary>
        /// Происходит после изменения режима ACTIVE
        /// ( вход или выход из режима, но не при изменении выбранного окна с одного на другое
        /// в режиме ACTIVE )
        /// </summary>
        public event EventHandler ActiveChanged
        {
            add { activeChanged += value; }
            remove { activeChanged -= value; }
        }
        #endregion
        
        /// <summary>
        /// Writing this field directly changes the state without raising ActiveChanged. The Active
        /// property raises the event.
        /// </summary>
        protected bool IsActive = false;
        /// <summary>
        /// Показывает находится ли окно в режиме ACTIVE ( выбранное ) или нет.
        /// Вызов метода Active = true для окна ACTIVE для которого установлено значение в true
        /// не вызывает действий.
        /// В дочерних классах использовать IsActive вместо Active.
        /// </summary>
        public bool Active
        {
            get
            {
                return IsActive;
            }
            set
            {
                // The event is raised both on entering and on leaving the active state, but never
                // for a repeated value.
                if (value == IsActive) return;
                IsActive = value;
                if (activeChanged != null)
                    activeChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Делает окно выбранным, снимая выбор с остальных окон листа
        /// </summary>
        protected void SwitchToActive()
        {
            // Only a parent that is a ViewSheet or a subclass of it is handled. With any other
            // parent, nothing changes, not even this window's own flag. Parent must not be null,
            // because GetType is called on it.
            if (!this.Parent.GetType().IsSubclassOf(typeof(ViewSheet)) && this.Parent.GetType() != typeof(ViewSheet))
                return;

            ViewSheet vSheet = (ViewSheet)this.Parent;
            // Other windows are switched off before this one is switched on, so no handler ever
            // sees two active windows. Each entry of Windows is cast to LayoutWnd.
            foreach (LayoutWnd wnd in vSheet.Windows)
            {
                if (wnd != this && wnd.Active)
                    wnd.Active = false;
            }
            Active = true;
        }
        #endregion

        #region DemoMode Implementation

        /// <summary>
        /// Changed only by the 'd' key handler, and exposed read-only through DemoMode.
        /// </summary>
        private bool cDemoMode;
        protected System.Windows.Forms.Timer DemoTimer;
        public bool DemoMode { get { return cDemoMode; } }

        public delegate void DemoModeEventHandler(object sender, DemoModeEventArgs e);

        #region DemoMode event

        event DemoModeEventHandler demoModeSwitch;

        /// <summary>
        /// Protected, so only subclasses can subscribe. It is raised with the new DemoMode value
        /// after each toggle.
        /// </summary>
        protected event DemoModeEventHandler DemoModeSwitch
        {
            add { demoModeSwitch += value; }
            remove { demoModeSwitch -= value; }
        }

        #endregion

        #endregion DemoMode implementation

        #region images & series implementation

        #region series changed event

        event EventHandler seriesChanged;

        public event EventHandler SeriesChanged
        {
            add { seriesChanged += value; }
            remove { seriesChanged -= value; }
        }

        #endregion

        #region frame changed event

        event EventHandler frameChanged;

        public event EventHandler FrameChanged
        {
            add { frameChanged += value; }
            remove { frameChanged -= value; }
        }

        #endregion

        /// <summary>
        /// When true, the Frame setter skips its final UpdateImage(true) call. The frame, series
        /// and events still change as usual.
        /// </summary>
        bool __update_lock;

        public virtual Image Frame
        {
            set
            {
                // A repeated assignment of the same reference, including null to null, does
                // nothing.
                if (mFrame == value) return;

                // Проверяем блокировки
                foreach (IController ctrl in ControllerList)
                {
                    // If any controller reports IsVisLocked for this window, the assignment is
                    // dropped silently: no field changes and no event is raised.
                    IController.LockFlags lockFlags = (IController.LockFlags)ctrl.GetLockFlags(this);
                    if ((lockFlags & IController.LockFlags.IsVisLocked) != 0)
                        return;
                }

                // Проверяем, делается ли попытка изменить текущий срез на срез
                // в другой серии. Если да, то меняем LockFlagsObject.
                if ((value == null && Series != null) ||
                    (value != null && value.Series != Series))
                {
                    // When the target belongs to another series, or clears the series,
                    // LockFlagsObject is pointed at the target series before IsSelLocked is
                    // checked. Controllers therefore judge the lock against the series being
                    // switched to. The object is reassigned before the check and is not restored
                    // if the check then returns.
                    if (value == null)
                        m_LockFlagsObject = null;
                    else
                        m_LockFlagsObject = value.Series;

                    // Проверяем блокировку
                    foreach (IController ctrl in ControllerList)
                    {
                        IController.LockFlags lockFlags = (IController.LockFlags)ctrl.GetLockFlags(this);
                        if ((lockFlags & IController.LockFlags.IsSelLocked) != 0)
                            return;
                    }
                }

                // Проверяем, делается ли попытка изменить текущий срез на срез в другой серии
                // Если да, то меняем Active серию.
                bool selChanged = false;
                // selChanged marks a move between series. Old frame in series A and new frame in A
                // gives false. Old frame in A and new frame null gives true. No old frame and any
                // new frame gives true.
                if (mFrame != null)
                {
                    if (value == null || value.Series != mFrame.Series)
                        selChanged = true;
                }
                if (mFrame == null && value!=null)
                {
                    selChanged = true;
                }
                if (selChanged)
                {
                    // Проверяем блокировку
                    foreach (IController ctrl in ControllerList)
                    {
                        // The check repeats for the selChanged cases, so a selection lock blocks
                        // any move into, out of, or between series.
                        IController.LockFlags lockFlags = (IController.LockFlags)ctrl.GetLockFlags(this);
                        if ((lockFlags & IController.LockFlags.IsSelLocked) != 0)
                            return;
                    }
                }

                // Анрегистрируем предыдущий срез
                if (mFrame != null)
                    UnRegisterFrameEvents(mFrame);

                // Устанавливаем новый срез
                mFrame = value;

                // Регистрируем новый срез
                if (mFrame != null)
                    RegisterFrameEvents(mFrame);

                // В дочерних классах обрабатываем событие
                LoadFrame(mFrame);

                // Меняем серию
                if (selChanged)
                {
                    // The series is swapped after LoadFrame. SeriesChanged therefore fires after
                    // the subclass has loaded the new frame and before FrameChanged, and the
                    // redraw comes last.
                    if (mFrame != null)
                        __Series = mFrame.Series;
                    else
                        __Series = null;
                }

                // Vышлем событие FrameChanged
                if (frameChanged != null)
                    frameChanged(this, EventArgs.Empty);

                // Обновляем окно
                if (!__update_lock)
                    UpdateImage(true);
            }
            get
            {
                return mFrame;
            }
        }

        /// <summary>
        /// Write-only and private. It moves the series event registrations and always raises
        /// SeriesChanged, with no equality check of its own. The Frame setter calls it only when
        /// selChanged is true.
        /// </summary>
        ImageSeries __Series
        {
            set
            {
                if (mImageSeries != null)
                    UnRegisterSeriesEvents(mImageSeries);
                mImageSeries = value;
                if (mImageSeries != null)
                    RegisterSeriesEvents(mImageSeries);
                // Vышлем событие SeriesChanged
                if (seriesChanged != null)
                    seriesChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Empty default hooks. The __Series setter calls them in pairs around each series
        /// reassignment, so an override can subscribe and unsubscribe symmetrically.
        /// </summary>
        protected virtual void RegisterSeriesEvents(ImageSeries series)
        {

        }

        protected virtual void UnRegisterSeriesEvents(ImageSeries series)
        {

        }

        public ImageSeries Series
        {
            set
            {
                // The comparison uses mImageSeries, the series whose events are registered. Any
                // real change is routed through Frame, so all lock checks apply.
                if (mImageSeries == value) return;
                if (value != null)
                {
                    // Assigning a series shows its CenterFrame. If a lock blocks that frame, the
                    // window keeps its old frame and series.
                    Frame = value.CenterFrame;
                }
                else
                {
                    Frame = null;
                }
            }
            get
            {
                // Read from the current frame rather than from mImageSeries, so the getter follows
                // Frame even while series events are being moved.
                if (Frame != null)
                    return Frame.Series;
                return null;
            }
        }

        protected abstract void LoadSeries(ImageSeries ser);
        /// <summary>
        /// Called from the Frame setter after the new frame's events are registered. It receives
        /// null when the window is cleared.
        /// </summary>
        protected abstract void LoadFrame(Image frame);

        #endregion

        /// <summary>
        /// Backing field for Frame. Subclasses may read it, but the subscriptions and events are
        /// kept in step only when it is set through the Frame setter.
        /// </summary>
        protected Image mFrame;
        /// <summary>
        /// The series whose events are currently registered. Only the __Series setter changes it.
        /// </summary>
        protected ImageSeries mImageSeries;

        #region Drag&Drop

        /// <summary>
        /// After the button is added, the three key relays are attached to every child control
        /// present, not just the new button. Key events from child controls therefore also reach
        /// this control's own key handlers.
        /// </summary>
        protected void InitNavigationButton(System.Windows.Forms.Button button)
        {
            this.Controls.Add(button);
            foreach (Control control in this.Controls)
            {
                control.KeyPress += c_KeyPress;
                control.KeyDown += c_KeyDown;
                control.KeyUp += c_KeyUp;
            }
        }

        /// <summary>
        /// Called in pairs by the Frame setter: the old frame is unregistered before mFrame
        /// changes, and the new one is registered after.
        /// </summary>
        protected abstract void RegisterFrameEvents(Image frame);
        protected abstract void UnRegisterFrameEvents(Image frame);

        /// <summary>
        /// The handlers are wired here. AllowDrop must be true for the DragEnter and DragDrop
        /// handlers to be called. DemoTimer is created with its interval set but is not started
        /// here.
        /// </summary>
        public LayoutWnd()
        {
            cDemoMode = false;
            this.KeyPress += LayoutWnd_KeyPress;
            this.MouseDown += LayoutWnd_MouseDown;
            this.DragEnter += LayoutWnd_DragEnter;
            this.DragDrop += LayoutWnd_DragDrop;
            this.GiveFeedback += LayoutWnd_GiveFeedback;
            this.VisibleChanged += LayoutWnd_VisibleChanged;
            this.DoubleClick += LayoutWnd_DoubleClick;
            this.AllowDrop = true;
           
            DemoTimer = new Timer();
            DemoTimer.Interval = 66;

            this.Cursor = Cursors.Arrow;
        }

        protected override void Dispose(bool disposing)
        {
            // Set first, so any handlers that run during the clean-up below can tell the window is
            // going away.
            windowDisposing = true;
            this.Active = false;
            // Clearing Series goes through the Frame setter. Frame and series events are
            // unregistered, LoadFrame(null) runs and the change events fire, unless a controller
            // lock blocks the change.
            this.Series = null;
            this.Frame = null;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Win32 call used by DoImageThumb to release the icon handle behind the previous thumbnail
        /// cursor.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern bool DestroyIcon(IntPtr handle);

        /// <summary>
        /// The controllers that the Frame setter asks for lock flags on every assignment. An empty
        /// list means no lock can block a change.
        /// </summary>
        ControllerList mControllerList = new ControllerList();
        public ControllerList ControllerList { get { return mControllerList; } }

        private void LayoutWnd_VisibleChanged(object sender, EventArgs args)
        {
            // Redraws only when the control becomes visible, not when it is hidden.
            if (this.Visible)
                UpdateImage(true);
        }

        private void LayoutWnd_DragDrop(object sender, System.Windows.Forms.DragEventArgs args)
        {
            if (SupressImagingDragDrop) return;

            // Every offered format is examined, and a later match overwrites an earlier one, so
            // the last matching format in GetFormats order decides.
            string[] formats = args.Data.GetFormats();
            Image image = null;
            foreach (string format in formats)
            {
                switch (format)
                {
                    case "Welsario.Imaging.ImageSeries":
                    case "Welsario.Imaging.Image3D":
                        // The two series formats are read as an ImageSeries and element 0 is
                        // taken. DragEnter takes CenterFrame from the same data to decide whether
                        // the drop is offered.
                        image = ((ImageSeries)args.Data.GetData(format))[0];
                        break;
                    case "Welsario.Imaging.Image":
                        image = (Image)args.Data.GetData(format);
                        break;
                }
            }

            if (image != null)
                Frame = image;
        }

        private void LayoutWnd_DragEnter(object sender, System.Windows.Forms.DragEventArgs args)
        {
            if (SupressImagingDragDrop) return;

            string[] formats = args.Data.GetFormats();
            Image image = null;
            foreach (string format in formats)
            {
                switch (format)
                {
                    case "Welsario.Imaging.ImageSeries":
                    case "Welsario.Imaging.Image3D":
                        image = ((ImageSeries)args.Data.GetData(format)).CenterFrame;
                        break;
                    case "Welsario.Imaging.Image":
                        image = (Image)args.Data.GetData(format);
                        break;
                }
            }

            // Copy is offered only when a usable image was found and it differs from the current
            // frame. Otherwise Effect is left unchanged.
            if (image != null && image != Frame)
                args.Effect = DragDropEffects.Copy;
        }

        private void ClearWindow(object sender, EventArgs args)
        {
            this.Series = null;
        }

        /// <summary>
        /// двойное нажатие: 1х1-->sheet или sheet-->1х1
        /// </summary>
        private void LayoutWnd_DoubleClick(object sender, EventArgs args)
        {
            // Has an effect only inside a ViewSheet or a subclass of it. The sheet's Make1x1
            // receives this window.
            if (this.Parent.GetType().IsSubclassOf(typeof(ViewSheet)) || this.Parent.GetType() == typeof(ViewSheet))
            {
                ViewSheet vSheet = (ViewSheet)this.Parent;
                vSheet.Make1x1(this);
            }
        }

        public static void DoImageThumb(Welsario.Imaging.Image image)
        {
            Welsario.Imaging.Image im = image;
            Welsario.Imaging.Lut lut = im.Lut.ToLut(255);
            int w, h;
            // The thumbnail is 64 pixels high and keeps the aspect ratio, with the width
            // truncated. A 512x256 image gives an aspect of 2, a 128x64 bitmap and a scale of
            // 0.25. A very tall image can truncate the width to 0, which the Bitmap constructor
            // rejects.
            float aspect = (float)im.Width / im.Height;
            h = 64;
            w = (int)(64 * aspect);
            Welsario.Imaging.Matrix2D trans = new Welsario.Imaging.Matrix2D();
            System.Drawing.Bitmap bit = new System.Drawing.Bitmap(w, h);
            float scalef = (float)bit.Width / im.Width;
            trans.Scale(scalef, scalef);
            Welsario.Imaging.ImageBuffer buf = new Welsario.Imaging.ImageBuffer(bit.Width, bit.Height, im.Format);
            // The intermediate buffer keeps the source pixel format and starts zeroed, so areas
            // the transform does not cover stay at zero.
            buf.Initialize(0);

            Welsario.Math.MV3DMath.ImageTransformInterp ins = new Welsario.Math.MV3DMath.ImageTransformInterp(System.Drawing.Drawing2D.InterpolationMode.Bilinear);

            // The source data is exposed as a direct buffer only for the bilinear resampling. The
            // scope is released before the bitmap is locked.
            using (Welsario.Imaging.DirectBufferScope dbs = Welsario.Imaging.DirectImageBufferProxy.GetBufferScope(im.Data))
            {
                ins.TransformImage(dbs.Buffer, buf, trans);
            }
            BitmapData bitData = bit.LockBits(new Rectangle(0, 0, bit.Width, bit.Height), ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
            // destBuf wraps the locked bitmap memory through Scan0 and Stride, so lut.Convert
            // writes BGRA pixels straight into the bitmap. That must happen before UnlockBits.
            Welsario.Imaging.ImageBuffer destBuf = new Welsario.Imaging.ImageBuffer(bit.Width, bit.Height, bitData.Stride, Welsario.Imaging.PixelFormat.BGRA, bitData.Scan0);
            lut.Convert(buf, destBuf);
            bit.UnlockBits(bitData);
            Graphics gr = Graphics.FromImage(bit);
            gr.DrawRectangle(System.Drawing.Pens.LightBlue, new Rectangle(0, 0, bit.Width - 1, bit.Height - 1));
            // Only one thumbnail cursor is kept in the static field. The previous icon handle is
            // destroyed and its Cursor disposed before a new one replaces it.
            if (DragedImageCursor != null)
            {
                DestroyIcon(DragedImageCursor.Handle);
                DragedImageCursor.Dispose();
                DragedImageCursor = null;
            }
            DragedImageCursor = new Cursor(bit.GetHicon());
        }

        internal static Cursor GetCursorForImage()
        {
            // Falls back to the standard hand cursor when DoImageThumb has not been run.
            if (DragedImageCursor == null)
                return Cursors.Hand;

            return DragedImageCursor;
        }

        /// <summary>
        /// отображаемый курсор использующий имедж
        /// </summary>
        public static Cursor DragedImageCursor = null;
       
        private void LayoutWnd_GiveFeedback(object sender, System.Windows.Forms.GiveFeedbackEventArgs e)
        {
            if (SupressImagingDragDrop) return;
            // The default cursors are replaced only while the effect includes Copy, which
            // DragEnter sets.
            if ((e.Effect & DragDropEffects.Copy) == DragDropEffects.Copy)
            {
                e.UseDefaultCursors = false;
                Cursor.Current = GetCursorForImage();
            }
        }
        #endregion

        #region window events handling

        private void LayoutWnd_MouseDown(object sender, MouseEventArgs args)
        {
            // Focusing on mouse down lets later key presses, such as the 'd' toggle, reach this
            // control.
            this.Focus();
        }

        private void LayoutWnd_KeyPress(object sender, KeyPressEventArgs args)
        {
            // Only a lowercase 'd' toggles. Each press flips DemoMode and raises DemoModeSwitch
            // with the new value.
            if (args.KeyChar == 'd')
            {
                cDemoMode = !DemoMode;
                if (demoModeSwitch != null)
                    demoModeSwitch(this, new DemoModeEventArgs(DemoMode));
            }
        }

        #endregion

        // Флаги устанавливаются в true, если было обращение к методам UpdateImage
        // или UpdateOverlays в режиме SheetWindowMode.Handling. Фактическое обновление
        // не выполняется, а будет выполнено после смены режима SheetMode
        private bool __needUpdateImageAfterSheetChange = false;
        private bool __needUpdateOverlaysAfterSheetChange = false;

        /// <summary>
        /// обновление ImageOverlays для окна 
        /// </summary>
        public virtual void UpdateOverlays(bool bInvalidate)
        {
            // The checks run in a fixed order: the Handling deferral first, then the
            // operation-mode hand-off, then design mode. During Handling only the flag is set, and
            // the SheetMode setter replays it later.
            if (sheetMode == SheetWindowMode.Handling)
            {
                __needUpdateOverlaysAfterSheetChange = true;
                return;
            }

            // Если установлен режим операций, и окно не является окном операции,
            // то подписываем это окно на получение сообщений об обновлении ImageOverlays
            if (OperationWnd.InOperationMode && !OperationWnd.IsOperationForWindow(this))
            {
                // The update is registered with OperationWnd for the overlay kind and is not run
                // now.
                OperationWnd.Subscribe(this, UpdateMode.ImageOverlays);
                return;
            }

            // In the designer no subclass hook runs and nothing is invalidated.
            if (DesignMode) return;

            // В дочерних классах
            UpdateImageOverlays();

            // Обновление контрола
            if (bInvalidate)
                // обновляем кейп
                this.Invalidate();
        }

        /// <summary>
        /// обновление Image для окна
        /// </summary>
        public void UpdateImage(bool bInvalidate)
        {
            // The same deferral as UpdateOverlays, using the image flag. This method is not
            // virtual, so subclasses change behaviour only through the protected UpdateImage()
            // hook.
            if (sheetMode == SheetWindowMode.Handling)
            {
                __needUpdateImageAfterSheetChange = true;
                return;
            }

            // Если установлен режим операций, и окно не является окном операции,
            // то подписываем это окно на получение сообщений об обновлении Image
            if (OperationWnd.InOperationMode && !OperationWnd.IsOperationForWindow(this))
            {
                // Registered with OperationWnd for the image kind. Windows that belong to the
                // current operation skip this and update at once.
                OperationWnd.Subscribe(this, UpdateMode.Image);
                return;
            }

            // This path calls only the image hook, not UpdateImageOverlays, so callers that need
            // both must call both methods.
            if (DesignMode) return;

            // В дочерних классах
            UpdateImage();

            // Обновление контрола
            if (bInvalidate)
                // обновляем кейп
                this.Invalidate();
        }

        protected abstract void UpdateImageOverlays();
        protected abstract void UpdateImage();

        /// <summary>
        /// Обновление на экране после перерасчета ImageOverlays или Image
        /// </summary>
        void IImageWindow.Update()
        {
            // Forwards to Control.Update, which paints pending invalidated areas at once instead
            // of waiting for the message queue.
            this.Update();
        }

        #region ICommonControl implementation

        Point ICommonControl.PointToClient(Point d)
        {
            // The ICommonControl members simply forward to the matching Control members, so
            // callers using the interface work with this control directly.
            return this.PointToClient(d);
        }

        Point ICommonControl.PointToScreen(Point d)
        {
            return this.PointToScreen(d);
        }

        void ICommonControl.Invalidate()
        {
            this.Invalidate();
        }

        void ICommonControl.Invalidate(Rectangle d)
        {
            this.Invalidate(d);
        }

        void ICommonControl.Update()
        {
            this.Update();
        }

        bool ICommonControl.Focus()
        {
            return this.Focus();
        }

        Control ICommonControl.Parent
        {
            get { return this.Parent; }
        }

        event KeyEventHandler ICommonControl.KeyDown
        {
            // Handlers added here also receive key events that InitNavigationButton relays from
            // child controls.
            add { this.KeyDown += value; }
            remove { this.KeyDown -= value; }
        }

        event KeyEventHandler ICommonControl.KeyUp
        {
            add { this.KeyUp += value; }
            remove { this.KeyUp -= value; }
        }

        event MouseEventHandler ICommonControl.MouseWheel
        {
            add { this.MouseWheel += value;  }
            remove { this.MouseWheel -= value; }
        }

        event MouseEventHandler ICommonControl.MouseDown
        {
            add { this.MouseDown += value; }
            remove { this.MouseDown -= value; }
        }

        event MouseEventHandler ICommonControl.MouseUp
        {
            add { this.MouseUp += value; }
            remove { this.MouseUp -= value; }
        }

        event MouseEventHandler ICommonControl.MouseMove
        {
            add { this.MouseMove += value; }
            remove { this.MouseMove -= value; }
        }

        event MouseEventHandler ICommonControl.MouseDoubleClick
        {
            add { this.MouseDoubleClick += value; }
            remove { this.MouseDoubleClick -= value; }
        }

        event EventHandler ICommonControl.LostFocus
        {
            add { this.LostFocus += value; }
            remove { this.LostFocus -= value; }
        }
        
        #endregion
        
        #region ISizeContainer Members

        int ISizeContainer.Width
        {
            get
            {
                // The ISizeContainer members read and write the control's own size, so setting
                // them resizes the control and raises SizeChanged.
                return this.Width;
            }
            set
            {
                this.Width = value;
            }
        }

        int ISizeContainer.Height
        {
            get
            {
                return this.Height;
            }
            set
            {
                this.Height = value;
            }
        }

        System.Drawing.Size ISizeContainer.Size
        {
            get
            {
                return this.Size;
            }
            set
            {
                this.Size = value;
            }
        }

        event EventHandler ISizeContainer.SizeChanged
        {
            add
            {
                this.SizeChanged += value;
            }
            remove
            {
                this.SizeChanged -= value;
            }
        }

        #endregion

        #region MouseWindow implementation

        event MouseEventHandler IMouseWindow.MouseMove
        {
            add
            {
                // These attach to the same Control events as the ICommonControl accessors, so
                // subscribing through both interfaces adds the handler twice.
                this.MouseMove += value;
            }
            remove
            {
                this.MouseMove -= value;
            }
        }

        event MouseEventHandler IMouseWindow.MouseUp
        {
            add
            {
                this.MouseUp += value;
            }
            remove
            {
                this.MouseUp -= value;
            }
        }

        event MouseEventHandler IMouseWindow.MouseDown
        {
            add
            {
                this.MouseDown += value;
            }
            remove
            {
                this.MouseDown -= value;
            }
        }

        event MouseEventHandler IMouseWindow.MouseWheel
        {
            add
            {
                this.MouseWheel += value;
            }
            remove
            {
                this.MouseWheel -= value;
            }
        }

        #endregion

        #region keyEvents
        private void c_KeyPress(object sender, KeyPressEventArgs args)
        {
            // Re-raises a child control's key press as this control's own KeyPress. The 'd' demo
            // toggle therefore works while a child button has focus.
            this.OnKeyPress(args);

        }

        private void c_KeyDown(object sender, KeyEventArgs args)
        {
            this.OnKeyDown(args);

        }

        private void c_KeyUp(object sender, KeyEventArgs args)
        {
            this.OnKeyUp(args);
        }
        #endregion

        #region Lock flags support

        public void OnLockFlagsChanged()
        {
            // Lock flags are not cached here. The Frame setter asks the controllers on every
            // assignment, so this event only tells listeners to re-read them.
            if (lockFlagsChanged != null)
                lockFlagsChanged(this, EventArgs.Empty);
        }

        // Этим методом из контрола вызывается сигнал
        // об изменении настроек изображения ( LUT, контраст и т.д. )
        public virtual void UpdateWindowOverlays()
        {
            // В дочернем контроле перегрузить этот метод
            this.Invalidate();
        }

        // Объект заполняется на уровне логики в зависимости от обстоятельств
        // LockFlagsObject указывает серию для которой актуальны настройки LockFlags
        object m_LockFlagsObject = null;
        /// <summary>
        /// Also reassigned by the Frame setter whenever a frame from another series, or null, is
        /// assigned.
        /// </summary>
        public object LockFlagsObject
        {
            get { return m_LockFlagsObject; }
            set { m_LockFlagsObject = value; }
        }

        #endregion

        #region Transforms

        public Welsario.Imaging.Matrix2D CreateImageToClientTransform()
        {
            // Passes the current Frame, which may be null, and the control size to the shared
            // ImageWindow helper.
            return ImageWindow.CreateImageToClientTransform(Frame, this.Size);
        }

        public Welsario.Imaging.Matrix2D CreateMetricToClientTransform()
        {
            // With no frame, a default-constructed Matrix2D is returned instead of calling the
            // helper.
            if (Frame == null)
                return new Welsario.Imaging.Matrix2D();
            return ImageWindow.CreateMetricToClientTransform(Frame, this.Size);
        }

        #endregion

    }

    
}
