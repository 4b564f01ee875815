/*
 * Sets window width, level and inversion of image LUTs for a group of windows, taking input both
 * from a LutControl panel and from right-button mouse drags. Each registered window gets a OneLut
 * in m_Dict. After a right press and a 5-pixel move, OneLut hides the context menu, and a 20 ms
 * timer turns pointer motion into level and width deltas raised through BrightnessContrastChanged.
 * The controller applies those deltas to every active window, clamped to the LUT range, and copies
 * the result to the series' other LUTs when auto is checked. While a OneLut is dragging,
 * GetLockFlags reports a mouse lock for its window.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using Welsario.MultiVox.BaseControllers.Properties;
using Welsario.Imaging.Windows;
using Welsario.Windows.Controls;
using System.Windows.Forms;
using System.Drawing;
using Welsario.Imaging;
using Welsario.Framework;
using Welsario.Imaging.Base;
using Welsario.Imaging.Overlay;
using System.Threading;

namespace Welsario.MultiVox.BaseControllers
{	
	public class LutController:GroupController<ILutControlledWnd>
	{
		LutControl control;

		public LutController()
		{
            // OneLut reads MouseSensivity from these settings on every update tick.
            SerializableSettings<LutControllerSettings>.Load();
			control = new LutControl(this);
			control.BrightnessContrastSet+=new BrightnessContrast(
                Control_BrightnessContrastSet);
		}

        /// <summary>
        /// Mirrors the panel's AutoLut checkbox; when it is checked, mouse-driven changes are
        /// copied to the other LUTs of the series.
        /// </summary>
        public bool IsAuto
        {
            get { return control.AutoLut.Checked;   }
            set { control.AutoLut.Checked = value;  }
        }

        public event EventHandler IsAutoCheckedChange 
        {
            add { control.AutoLut.CheckedChanged += value;  }
            remove { control.AutoLut.CheckedChanged -= value; }
        }

        public LutControl Control
        {
            get { return control; }
        }

		/// <summary>
		/// Handles absolute values from the panel. With preset parameters, width and level are set
		/// on a clone rather than on lut_params itself. The clone then becomes the window's Params,
		/// or is copied into the existing Params object.
		/// </summary>
		void Control_BrightnessContrastSet(float level, float width, LutParams lut_params, bool inversion)
		{
			foreach(ILutControlledWnd window in ActiveWindows)
			{
				if(window.Series!=null && window.LUT!=null)
				{
                    if(lut_params!=null)
                    {
                        LutParams param=lut_params.Clone()as LutParams;
                        param.SetWidthLevel(width, level);
                        if(window.LUT.Params==null)
                            window.LUT.Params = param;
                        else
                            window.LUT.Params.SetLutParams(param);
                    }
                    else
                        if (window.LUT.Params != null)
                            window.LUT.Params.SetWidthLevel(width, level);
                        else
                            window.LUT.Params = new LutParams(width, level);
                    window.LUT.Inversion = inversion;
				}
			}
		}

		protected override void RegisterWindow(ILutControlledWnd window)
		{
            window.SeriesChanged += window_SeriesChanged;
			window.ActiveChanged+=window_ActiveChanged;
			OneLut lut= new OneLut(window, this);
			lut.BrightnessContrastChanged+=
				new BrightnessContrast(c_BrightnessContrastChanged);
            // Dictionary.Add throws if the same window is registered twice.
            m_Dict.Add(window, lut);
			// A window that is already active at registration becomes the panel's target
			// immediately.
			if(window.Active)
				window_ActiveChanged(window, EventArgs.Empty);
   		}

        void window_SeriesChanged(object sender, EventArgs e)
        {
            // The menus are enabled when at least one active window has a LUT.
            bool newEnabled = false;

            foreach (ILutControlledWnd win in ActiveWindows)
            {
                if (win.LUT != null)
                {
                    newEnabled = true;
                }
            }
            control.IntensityMenu.Enabled = newEnabled;
            control.Lut2SeriesMenu.Enabled = newEnabled;
        }

		void window_ActiveChanged(object sender, EventArgs e)
        {
            if (!(sender as ILutControlledWnd).Active)
                return;
        
            if ((sender as ILutControlledWnd).Active)
                control.LutWindow = sender as ILutControlledWnd;
			
			bool newEnabled=false;

			foreach(ILutControlledWnd win in ActiveWindows)
			{
				if(win.LUT!=null)
				{
					newEnabled=true;
				}
			}
			control.IntensityMenu.Enabled=newEnabled;
			control.Lut2SeriesMenu.Enabled=newEnabled;
		}

		Dictionary<ILutControlledWnd, OneLut>  m_Dict=
            new Dictionary<ILutControlledWnd,OneLut>();

		protected override void UnRegisterWindow(Welsario.Imaging.Windows.ILutControlledWnd window)
		{
            window.SeriesChanged -= window_SeriesChanged;
			window.ActiveChanged-=window_ActiveChanged;
			// Clears the panel's target if it points at the window being removed.
			if(control.LutWindow==window)
				control.LutWindow=null;
            // The indexer throws for a window that was never registered; the handler is detached
            // before the OneLut drops its own window subscriptions.
            m_Dict[window].BrightnessContrastChanged-=c_BrightnessContrastChanged;
			m_Dict[window].Dispose();
			m_Dict.Remove(window);
		}

		/// <summary>
		/// Applies relative deltas: for example, with level 40, width 400 and LUT range 0 to 1000,
		/// a brightness delta of -50 gives level -10, clamped to 0, and a contrast delta of 700
		/// gives width 1100, clamped to 1000.
		/// </summary>
		void c_BrightnessContrastChanged(float dBrighness, 
			float dContrast, LutParams lut_params, bool inversion)
		{
			foreach(ILutControlledWnd window in this.ActiveWindows)
			{
				if(window.Series!=null && window.LUT!=null)
				{
					LutParams param=window.LUT.Params;
					if(param==null)
					{
						// InitLut is called to give a LUT without parameters a starting level and
						// width before the deltas are added.
						window.LUT.InitLut();
						param=window.LUT.Params;
					}
					float level=param.Level;
					float width=param.Width;

					level+=dBrighness;
					width+=dContrast;

					if(level>window.LUT.Right)
						level=window.LUT.Right;
					if(level<window.LUT.Left)
						level=window.LUT.Left;

					if(width>window.LUT.Right-window.LUT.Left)
						width=window.LUT.Right-window.LUT.Left;
					if(width<0)
						width=0;
						
					window.LUT.Params.SetWidthLevel(width, level);

					if(control.AutoLut.Checked)
					{
						// Each distinct other LUT in the series gets its own clone of the current
						// frame's parameters, so no two of them share one object.
						foreach(LutF w in window.Series.Select(w=>w.Lut).Where(w=>w!=window.Frame.Lut).Distinct())
						{
							w.Params=window.Frame.Lut.Params.Clone()as LutParams;
						}
					}
					window.LUT.Inversion=inversion;
				}
			}
		}
        
		public override ControllerLockType GetLockFlags(IControllerWindow window)
		{
			// Looks up the window's OneLut, which throws for an unregistered window; a drag in
			// progress turns into a mouse lock.
			if(m_Dict[window as ILutControlledWnd].IsDraging)
				return ControllerLockType.Mouse;
			return ControllerLockType.None;
		}

		public override System.Windows.Forms.UserControl UserControl
		{
			get
			{
				return control;
			}
		}

		public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
		{
			get
			{
				// Only the Tools menu category is supplied, using the items of the panel's
				// intensity drop-down.
				return new Dictionary<MenuCategory, ToolStripItemCollection>
				{
					{MenuCategory.Tools, control.IntensityMenu.DropDown.Items}
				};
			}
		}

		public void PerformRestoreLUT()
		{
			// Runs the panel's click handler directly, passing a null event argument.
			control.RestoreLUT_Click(this, null);
		}

		public void PerformApplyToSeries()
		{
			control.Lut2Series_Click(this, null);
		}

		public void SetLutParams(LutParams lutParams)
		{
			// Every active image gets its own clone of the given parameters.
			foreach (Welsario.Imaging.Image image in ActiveImages)
				image.Lut.Params = lutParams.Clone() as LutParams;
		}
	}
	
	/// <summary>
	/// Per-window mouse state machine: a press starts ContextTimer, a tick after enough movement
	/// enters drag mode and starts UpdateTimer, and release restores menus through BackAllMenus.
	/// </summary>
	class OneLut: IDisposable
	{
		ILutControlledWnd Window;
		LutController Controller;

		System.Windows.Forms.Timer ContextTimer;
		Point StartPoint;
		Point CurrentPoint;

		bool needUpdate;

		System.Windows.Forms.Timer UpdateTimer;


        public event BrightnessContrast BrightnessContrastChanged;
		
		public OneLut(ILutControlledWnd window, LutController controller)
		{
			Controller=controller;
			Window=window;
			ContextTimer=new System.Windows.Forms.Timer();
			// The pointer is polled every 200 ms while the timer runs.
			ContextTimer.Interval=200;
			ContextTimer.Tick+=new EventHandler(ContextTimer_Tick);
			window.MouseDown+=new MouseEventHandler(window_MouseDown);
			window.MouseUp+=new MouseEventHandler(window_MouseUp);
			window.MouseMove+=new MouseEventHandler(window_MouseMove);
			window.ActiveChanged+=new EventHandler(window_ActiveChanged);
		}
		/// <summary>
		/// LockFlagsChanged is followed only while the window is active.
		/// </summary>
		void window_ActiveChanged(object sender, EventArgs e)
		{
			ILutControlledWnd wnd=(sender as ILutControlledWnd);
			if(wnd.Active)
				wnd.LockFlagsChanged+=new EventHandler(window_LockFlagsChanged);
			else
				wnd.LockFlagsChanged-=new EventHandler(window_LockFlagsChanged);
		}

		/// <summary>
		/// Holds the context menus taken away during a drag, keyed by window; a non-empty
		/// dictionary is what marks a drag in progress.
		/// </summary>
		Dictionary<ILutControlledWnd, ContextMenuStrip> mRemovedMenusDict=new Dictionary<ILutControlledWnd,ContextMenuStrip>();
		public bool IsDraging
		{
			get
			{
				return mRemovedMenusDict.Count>0;
			}
		}
		/// <summary>
		/// The panel is disabled while any keyboard lock is held on the window.
		/// </summary>
		void window_LockFlagsChanged(object sender, EventArgs e)
		{
		    (Controller.UserControl as Control).Enabled=
		        (Controller.ControllerLockFlags(
                sender as ILutControlledWnd, true)&
		        ControllerLockType.Keyboard) == ControllerLockType.None;
		}

		/// <summary>
		/// Outside a drag this is ignored; inside one it only records the position, which
		/// UpdateTimer consumes.
		/// </summary>
		void window_MouseMove(object sender, MouseEventArgs e)
		{
			if(mRemovedMenusDict.Count==0)
				return;
			CurrentPoint=new Point(e.X, e.Y);
			needUpdate=true;
		}

		void ContextTimer_Tick(object sender, EventArgs e)
		{
			var control=Window as Control;
			var pt = control.PointToClient(Cursor.Position);
			// The cursor is read fresh on each tick; the timer stops once it is 5 or more pixels
			// from the press point on either axis.
			if (System.Math.Abs(StartPoint.X - pt.X) >= 5 ||
			    System.Math.Abs(StartPoint.Y - pt.Y) >= 5)
			{
                ContextTimer.Stop();

                var win = (ILutControlledWnd)ContextTimer.Tag;
                // Drag mode begins only if the right button is still held and the window is
                // active.
                if (win is Control && win != null
                    && (Control.MouseButtons & MouseButtons.Right) != 0
                    && (control as IActiveBorderContainer).Active)
                {
                    mRemovedMenusDict.Add(win, control.ContextMenuStrip);
                    // The menu is taken away so that releasing the right button ends the drag
                    // without opening it; the saved menu comes back in BackAllMenus.
                    control.ContextMenuStrip = null;
                    control.Cursor = new Cursor(Resources.Icon_Intensity.Handle);
                    UpdateTimer = new System.Windows.Forms.Timer();
                    UpdateTimer.Interval = 20;
                    UpdateTimer.Tick += UpdateTimer_Tick;
                    UpdateTimer.Start();

                    if (win != null)
                        OperationWnd.StartOperationMode(win);
                }
			}
		}

		void UpdateTimer_Tick(object sender, EventArgs e)
		{
			if(needUpdate)
			{
				// Turns motion into LUT deltas: a 50-pixel move right in a 500-pixel-wide window
				// gives 0.1, then 0.2 at sensitivity 100, then 200 for a LUT range of 0 to 4000.
				// Horizontal motion drives width and vertical motion drives level, with the
				// vertical sign flipped when the LUT is inverted.
				float ddx=(float)(CurrentPoint.X-StartPoint.X)/Window.Width;
				float ddy=(float)(CurrentPoint.Y-StartPoint.Y)/Window.Height;

				ddx*=2*SerializableSettings<LutControllerSettings>.Instance.
                    MouseSensivity/100.0f;
				ddy*=2*SerializableSettings<LutControllerSettings>.Instance.
                    MouseSensivity/100.0f;

				bool inversion=false;

				if(Window.LUT!=null)
				{
					ddx*=(Window.LUT.Right-Window.LUT.Left)/4;
					ddy*=(Window.LUT.Right-Window.LUT.Left)/4;

					inversion=Window.LUT.Inversion;

					if(inversion)
						ddy=-ddy;
				}
				// Moves the start point forward, so each tick sends only the motion made since the
				// previous tick.
				StartPoint=CurrentPoint;
                if (BrightnessContrastChanged != null)
				    BrightnessContrastChanged(ddy, ddx, null, inversion);
				needUpdate=false;
			}
		}

		void BackAllMenus()
		{
			// Stopping and clearing UpdateTimer and emptying the dictionary ends IsDraging, which
			// releases the mouse lock.
			if(UpdateTimer!=null)
			{
				UpdateTimer.Stop();
				UpdateTimer.Dispose();
				UpdateTimer=null;
			}
			foreach(ILutControlledWnd Window in mRemovedMenusDict.Keys)
			{
				if(Window is Control)
				{
					Control control=Window as Control;
					control.ContextMenuStrip=mRemovedMenusDict[Window];
					control.Cursor=Cursors.Default;
				}
			}
			mRemovedMenusDict.Clear();
		}

		void window_MouseDown(object sender, MouseEventArgs e)
		{
			var window=sender as ILutControlledWnd;
			if(!window.Active)
				return;

			if((Controller.ControllerLockFlags(window, true) & ControllerLockType.Mouse) != 0)
				return;

			// A new press is ignored while a drag is still in progress.
			if(mRemovedMenusDict.Count>0)
				return;

			ContextTimer.Tag=window;
			ContextTimer.Start();
			StartPoint=new Point(e.X, e.Y);
			CurrentPoint=StartPoint;
		}

		void window_MouseUp(object sender, MouseEventArgs e)
		{
			var window=sender as ILutControlledWnd;
			 // The cleanup is posted to the current synchronization context, so it runs after the
			 // current mouse-up dispatch finishes rather than inside it.
			 SynchronizationContext.Current.Post(a=>{
				BackAllMenus();
				if(window!=null)
					OperationWnd.FinishOperationMode(window);
			}, null);
		}
		public void Dispose()
		{
			// Detaches every window event the constructor and window_ActiveChanged attached,
			// including LockFlagsChanged.
			ContextTimer.Stop();
			Window.MouseDown-=new MouseEventHandler(window_MouseDown);
			Window.MouseUp-=new MouseEventHandler(window_MouseUp);
			Window.MouseMove-=new MouseEventHandler(window_MouseMove);
			Window.ActiveChanged-=new EventHandler(window_ActiveChanged);
			Window.LockFlagsChanged-=new EventHandler(window_LockFlagsChanged);
		}
	}
}
