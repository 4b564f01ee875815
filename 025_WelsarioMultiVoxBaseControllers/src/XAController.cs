/*
 * Drives X-ray angiography subtraction over four image windows: the source series, a mask frame,
 * the subtracted series and an accumulated series built from the subtracted frames. When the
 * source series changes, the controller resets its state and moves the other windows to the new
 * series' first frame. It then rebuilds the subtraction series, and after it the accumulation
 * series, out of lazily restored proxy buffers. Settings changes, shift changes and mask changes
 * rebuild the same chain in that order, because accumulation reads the subtraction series. Two
 * lock flags stop the frame and series events fired by these rebuilds from starting new rebuilds.
 * Separate paths calibrate pixel scale from the width of a traced line and snapshot the active
 * window into a new secondary-capture series.
 */
using System;
using Welsario.Imaging.Windows;
using System.Collections.Generic;
using Welsario.Imaging;
using System.Windows.Forms;
using Welsario.MultiVox.Base;
using Welsario.Framework;
using Welsario.Math;
using System.Drawing;
using Welsario.Imaging.Overlay;
using Welsario.MultiVox.Info;
using Welsario.MultiVox.Dilators;
using System.Linq;
using Welsario.Imaging.Base;
using Welsario.Graph;
using Welsario.MultiVox.Dialogs;
using Welsario.MultiVox.Utils;
using Welsario.MultiVox.Base.LAMath;
using Welsario.MultiVox.Base.LAMath.Native;
using Welsario.MultiVox.Measurements;
using Welsario.Dicom.Lib;
using Welsario.Windows.Forms;
using Welsario.MultiVox.BaseControllers.FilterBox.CoreFilters;
using Image = Welsario.Imaging.Image;
using Rectangle = System.Drawing.Rectangle;
using Curve = Welsario.Graph.Curve;

namespace Welsario.MultiVox.BaseControllers
{
	/// <summary>
	/// The window role of an event sender is found by comparing it by reference with the mask,
	/// subtraction and accumulation window fields, so one handler can serve all four windows.
	/// </summary>
	public class XAController : GroupController<IImageSeriesContainer>, IDisposable
    {
		/// <summary>
		/// Shared by all instances and read only by the static Random(PointF) jitter helper.
		/// </summary>
		private static Random __random = new Random();

        /// <summary>
        /// Wraps a PointF so that vertices compare and hash by coordinate value; LINQ Contains and
        /// hashed collections then treat equal points as the same vertex.
        /// </summary>
        public class Vertex
        {
            public PointF P;
            /// <summary>
            /// Returns the squared distance with no square root, so callers compare it against
            /// squared thresholds; (0,0) and (3,4) give 25.
            /// </summary>
            public static float L2(PointF p1, PointF p2)
            {
                float dx = p2.X - p1.X;
                float dy = p2.Y - p1.Y;
                return dx * dx + dy * dy;
            }
            /// <summary>
            /// Equality is by point value only, and the argument must be a Vertex for the cast to
            /// succeed.
            /// </summary>
            public override bool Equals(object obj)
            {
                Vertex vx = (Vertex)obj;
                return this.P.Equals(vx.P);
            }
            public override int GetHashCode()
            {
                return this.P.GetHashCode();
            }
        }

        public class Triangle
        {
            public Vertex V1;
            public Vertex V2;
            public Vertex V3;

            /// <summary>
            /// Sum of the three squared edge lengths; for (0,0), (3,0), (0,4) this is 9 + 25 + 16 =
            /// 50.
            /// </summary>
            public float L2
            {
                get
                {
                    double a = System.Math.Pow((V2.P.X - V1.P.X), 2) + System.Math.Pow((V2.P.Y - V1.P.Y), 2);
                    double b = System.Math.Pow((V3.P.X - V2.P.X), 2) + System.Math.Pow((V3.P.Y - V2.P.Y), 2);
                    double c = System.Math.Pow((V3.P.X - V1.P.X), 2) + System.Math.Pow((V3.P.Y - V1.P.Y), 2);
                    return (float)(a + b + c);
                }
            }

            /// <summary>
            /// Shoelace formula taken as an absolute value, so winding order does not matter;
            /// (0,0), (3,0), (0,4) gives |0 + 3*4 + 0| / 2 = 6.
            /// </summary>
            public float Area
            {
                get
                {
                    return System.Math.Abs(
                        V1.P.X * (V2.P.Y - V3.P.Y) +
                        V2.P.X * (V3.P.Y - V1.P.Y) +
                        V3.P.X * (V1.P.Y - V2.P.Y)) / 2;
                }
            }

            /// <summary>
            /// Signed side test of point t against the directed line a to b, zero when t is
            /// collinear; with a=(0,0) and b=(1,0), t=(0,1) gives -1 and t=(0,-1) gives +1.
            /// </summary>
            private static float Q(System.Drawing.PointF a, System.Drawing.PointF b, System.Drawing.PointF t)
            {
                return t.X * (b.Y - a.Y) + t.Y * (a.X - b.X) + a.Y * b.X - a.X * b.Y;
            }


            /// <summary>
            /// A point is inside when it lies on the same side of all three edges, whichever way
            /// the triangle winds; for (0,0), (1,0), (0,1) and point (0.2,0.2) the three Q values
            /// are -0.2, -0.6 and -0.2, all negative, so it returns true.
            /// </summary>
            public bool Contains(PointF point)
            {

                float Q1 = Q(V1.P, V2.P, point);
                float Q2 = Q(V2.P, V3.P, point);
                float Q3 = Q(V3.P, V1.P, point);
                int QS1 = Q1 > 0 ? 1 : Q1 < 0 ? -1 : 0;
                int QS2 = Q2 > 0 ? 1 : Q2 < 0 ? -1 : 0;
                int QS3 = Q3 > 0 ? 1 : Q3 < 0 ? -1 : 0;

                // The zero cases accept points on an edge (one sign zero) or on a vertex (two
                // signs zero); three zeros fall into the first test.
                if (QS1 == QS2 && QS2 == QS3) return true;
                if (QS1 == QS2 && QS3 == 0) return true;
                if (QS1 == QS3 && QS2 == 0) return true;
                if (QS2 == QS3 && QS1 == 0) return true;
                if (QS1 == 0 && QS2 == 0) return true;
                if (QS2 == 0 && QS3 == 0) return true;
                if (QS3 == 0 && QS1 == 0) return true;

                return false;
            }

            public override string ToString()
            {
                return string.Format("{0} {1} {2}", V1.P, V2.P, V3.P);
            }

            /// <summary>
            /// Reports only a proper crossing: both products must be strictly negative, so segments
            /// that merely touch at an endpoint or lie collinear return false.
            /// </summary>
            public bool NodeIntersect(Vertex P1, Vertex P2, Vertex Q1, Vertex Q2)
            {
                return
                    Q(P1.P, P2.P, Q1.P) * Q(P1.P, P2.P, Q2.P) < 0 &&
                    Q(Q1.P, Q2.P, P1.P) * Q(Q1.P, Q2.P, P2.P) < 0;
            }

            /// <summary>
            /// Tests every edge of this triangle against every edge of the other; a triangle lying
            /// wholly inside another has no crossing edges and returns false.
            /// </summary>
            public bool Intersect(Triangle tr)
            {

                var nodes1 = new Vertex[][] {new Vertex[]{V1, V2},
                                            new Vertex[]{V2, V3},
                                            new Vertex[]{V3, V1}};

                var nodes2 = new Vertex[][] {new Vertex[]{tr.V1, tr.V2},
                                            new Vertex[]{tr.V2, tr.V3},
                                            new Vertex[]{tr.V3, tr.V1}};

                // The SelectMany cross join yields all 3 x 3 = 9 edge pairs.
                foreach (var a in nodes1.SelectMany(p=> nodes2, (p, q) => new { p, q }))
                {
                    if (NodeIntersect(a.p[0], a.p[1], a.q[0], a.q[1]))
                        return true;
                }
                return false;
            }

            /// <summary>
            /// Order-independent: it checks that each vertex of this triangle is found among the
            /// other triangle's vertices, using Vertex.Equals.
            /// </summary>
            public override bool Equals(object obj)
            {
                Triangle tr = (Triangle)obj;
                var thisnodes = new[] { this.V1, this.V2, this.V3 };
                var trnodes = new[] { tr.V1, tr.V2, tr.V3 };
                foreach (var v in thisnodes)
                {
                    if (! trnodes.Contains(v))
                        return false;
                }
                return true;
            }

            public override int GetHashCode()
            {
                // OR-combining the vertex hashes makes the hash independent of vertex order,
                // matching the order-free Equals.
                return this.V1.GetHashCode() | this.V2.GetHashCode() | this.V3.GetHashCode();
            }
        }

		/// <summary>
		/// Stays -1 until an accumulation series is built; window_SeriesChanged resets it to -1,
		/// and the settings handlers skip the accumulation rebuild while it is -1.
		/// </summary>
		public int AccumulationStartFrame { get { return accumulationStartFrame; } }
        public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
        {
            get
            {
                return null;
            }
        }
		/// <summary>
		/// Null when there is no source window; the rebuild methods treat a null Series as "nothing
		/// to build".
		/// </summary>
		public ImageSeries Series
        {
            get {
				if (realImageWnd == null)
					return null;
				return realImageWnd.Series;
            }
        }
        ImageSeries SubtractSeries
        {
            get
            {
				if (subtractImageWnd == null)
					return null;
				return subtractImageWnd.Series;
            }
        }

		/// <summary>
		/// Combined image of all source frames produced by ImageSubtract.Middle, used instead of
		/// the mask window's frame when UseMiddleSubtraction is on; null until PrepareMiddleBuff
		/// succeeds, and cleared on every source series change.
		/// </summary>
		Image middleImage;

		XAControl control;
		MeasurementsController measurementsController;

		public event EventHandler SeriesChanged;

		#region Can snapshot
		/// <summary>
		/// True only when the subtraction or the accumulation window is active and showing a frame;
		/// the source and mask windows never enable snapshots.
		/// </summary>
		public bool CanSnapshot
		{
			get
			{
				bool result = false;
				if (SubtractImageWnd != null && SubtractImageWnd.Active && SubtractImageWnd.Frame != null)
					result = true;
				if (AccImageWnd != null && AccImageWnd.Active && AccImageWnd.Frame != null)
					result = true;
				return result;
			}
		}
		public event EventHandler CanSnapshotChanged;
		#endregion

        /// <summary>
        /// One XAScaleSyncItem per registered window, created in RegisterWindow and disposed in
        /// UnRegisterWindow.
        /// </summary>
        Dictionary<ImageWnd, XAScaleSyncItem> m_Dict = new Dictionary<ImageWnd, XAScaleSyncItem>();

		int accumulationStartFrame = -1;

		ImageWnd realImageWnd;
		ImageWnd accImageWnd;
		ImageSeries accImageSeries;
        /// <summary>
        /// Set while a subtraction or accumulation series is rebuilt or a new source series is
        /// spread to the windows, so that the Series and Frame changes this raises are not handled
        /// as user actions.
        /// </summary>
        bool __lockSeriesChaged;
		/// <summary>
		/// Set while window_FrameChanged copies one frame index to the other windows, so the
		/// FrameChanged events those assignments raise return at once.
		/// </summary>
		bool __lockFrameChanged;

		ImageBuffer[] sourceSeriesBuffers; 
		/// <summary>
		/// Number of sampled frames that BuildAverageAutoLut averages.
		/// </summary>
		private const int ACCALC_COUNT = 3;

        /// <summary>
        /// The settings singleton keeps references to these handlers until IDisposable.Dispose
        /// removes them, so the controller stays reachable from the settings until it is disposed.
        /// </summary>
        public XAController(MeasurementsController measurementsController)
        {
			this.measurementsController = measurementsController;
            control = new XAControl(this);
            SerializableSettings<XASettings>.Instance.UseMiddleSubtractionChanged += new EventHandler(Instance_UseMiddleSubtractionChanged);
            SerializableSettings<XASettings>.Instance.SynchronizeIndicesChanged += new EventHandler(Instance_SynchronizeIndicesChanged);
            SerializableSettings<XASettings>.Instance.UseThresholdChanged += new EventHandler(Instance_UseThresholdChanged);
			SerializableSettings<XASettings>.Instance.UseFiltrationChanged += new EventHandler(Instance_UseMedianChanged);
			SerializableSettings<XASettings>.Instance.UseHQAccumulationChanged += new EventHandler(Instance_UseHQAccumulationChanged);
			SerializableSettings<XASettings>.Instance.AddMaskToAccumulationChanged += new EventHandler(Instance_AddMaskToAccumulationChanged);
			SerializableSettings<XASettings>.Instance.UseOnlyNegativeValuesChanged += new EventHandler(Instance_UseOnlyNegativeValuesChanged);
			SerializableSettings<XASettings>.Instance.UseFrameAutoLUTChanged += Instance_UseFrameAutoLUTChanged;
			control.ShiftChanged += new EventHandler(control_ShiftChanged);
        }

		/// <summary>
		/// Subtraction is rebuilt before accumulation because the accumulation proxies read the new
		/// SubtractSeries frames.
		/// </summary>
		void control_ShiftChanged(object sender, EventArgs e)
		{
			UpdateSubtractSeries();
			if (accumulationStartFrame != -1)
				UpdateAccumulationSeries(accumulationStartFrame);
		}

		void Instance_UseFrameAutoLUTChanged(object sender, EventArgs e)
		{
			UpdateSubtractSeries();
			if (accumulationStartFrame != -1)
				UpdateAccumulationSeries(accumulationStartFrame);
		}

		void Instance_UseMedianChanged(object sender, EventArgs e)
		{
			UpdateSubtractSeries();
			if (accumulationStartFrame != -1)
				UpdateAccumulationSeries(accumulationStartFrame);
		}

		void Instance_UseOnlyNegativeValuesChanged(object sender, EventArgs e)
		{
			UpdateSubtractSeries();
			if (accumulationStartFrame != -1)
				UpdateAccumulationSeries(accumulationStartFrame);
		}

		void Instance_UseMotionCorrectionChanged(object sender, EventArgs e)
		{
			UpdateSubtractSeries();
			if (accumulationStartFrame != -1)
				UpdateAccumulationSeries(accumulationStartFrame);
		}

		/// <summary>
		/// Adding the mask changes only accumulated frames, so the subtraction series is left as it
		/// is.
		/// </summary>
		void Instance_AddMaskToAccumulationChanged(object sender, EventArgs e)
		{
			if (accumulationStartFrame != -1)
				UpdateAccumulationSeries(accumulationStartFrame);
		}

		/// <summary>
		/// The HQ flag only changes Middle mode accumulation, so Minimum mode needs no rebuild.
		/// </summary>
		void Instance_UseHQAccumulationChanged(object sender, EventArgs e)
		{
			if (accumulationStartFrame != -1 && SerializableSettings<XASettings>.Instance.AccumulateMode == AccumulateMode.Middle)
					UpdateAccumulationSeries(accumulationStartFrame);
		}

		void Instance_UseThresholdChanged(object sender, EventArgs e)
		{
			UpdateSubtractSeries();
			if (accumulationStartFrame != -1)
				UpdateAccumulationSeries(accumulationStartFrame);
		}

		/// <summary>
		/// On enabling sync, the source window jumps to the subtraction window's current index;
		/// this reads subtractImageWnd.Frame, which must be set.
		/// </summary>
		void Instance_SynchronizeIndicesChanged(object sender, EventArgs e)
		{
			if (SerializableSettings<XASettings>.Instance.SynchronizeIndices)
				if (Series != null)
					realImageWnd.Frame = realImageWnd.Series[subtractImageWnd.Frame.FrameIndex];	
		}

		/// <summary>
		/// The middle image is built once per source series and reused while non-null.
		/// </summary>
		void Instance_UseMiddleSubtractionChanged(object sender, EventArgs e)
		{

			if (middleImage == null && SerializableSettings<XASettings>.Instance.UseMiddleSubtraction)
				PrepareMiddleBuff();
			UpdateSubtractSeries();
			if (accumulationStartFrame != -1)
				UpdateAccumulationSeries(accumulationStartFrame);
		}

		/// <summary>
		/// Builds middleImage on a background process with a non-cancellable progress form; any
		/// exception is swallowed, so middleImage then stays null.
		/// </summary>
		private void PrepareMiddleBuff()
		{
			if (Series != null)
				using (ProgressForm progressForm = new ProgressForm())
				{
					progressForm.CanCancel = false;
                    BackProgressProcess bpr = new BackProgressProcess(progressForm);
                    bpr.Process((r) =>
                    {
						try
						{
							// Only the series in slot 0 of the argument array is read; the
							// progress object is reached through bpr directly.
							object[] rr = (object[])r;
							ImageSeries series = (ImageSeries)rr[0];
							System.Collections.Generic.List<IImageBuffer> bufs = new System.Collections.Generic.List<IImageBuffer>();
							foreach (var q in series) bufs.Add(q.Data);
							// The output buffer takes its size and format from the center frame,
							// so all frames are expected to share those dimensions.
							ImageBuffer b = new ImageBuffer(series.CenterFrame.Width, series.CenterFrame.Height, series.CenterFrame.Format);
                            Welsario.Math.MV3DMath.ImageSubtract.Middle(bufs.ToArray(), b, bpr.SynchronizedProgress);
							middleImage = new Image(b);
						}
						catch (CancelException)
						{ }
						catch
						{ }
					}, new object[] { Series, bpr.SynchronizedProgress }, MultiVoxInstance.MainForm);
				}
		}



		/// <summary>
		/// Moves a point by a value in [-5, 5) on each axis: NextDouble is in [0,1), minus 0.5
		/// gives [-0.5,0.5), times 10.
		/// </summary>
		internal static PointF Random(PointF p)
		{
			return new PointF(p.X + (float)((__random.NextDouble() - 0.5) * 10), p.Y + (float)((__random.NextDouble() - 0.5) * 10));
		}

        
        public ImageWnd RealImageWnd
        {
            get {
				return realImageWnd;
            }
            // Moves the shared series, frame, active and paint handlers from the old source window
            // to the new one.
            set {
				if (realImageWnd != null)
				{
					CommonWindowUnRegister(realImageWnd);                    
				}

				realImageWnd = value;

				if (realImageWnd != null)
				{
					CommonWindowRegister(realImageWnd);
				}
			}
        }

		/// <summary>
		/// While either rebuild lock is set, only the AutoFrameSync and IrisChanged bits of the
		/// base flags survive the mask; all other lock bits are reported as clear.
		/// </summary>
		public override ControllerLockType GetLockFlags(IControllerWindow window)
		{
			if (__lockFrameChanged || __lockSeriesChaged)
				return base.GetLockFlags(window) & (ControllerLockType.AutoFrameSync | ControllerLockType.IrisChanged);
			else
				return base.GetLockFlags(window);
		}

		public ImageWnd AccImageWnd
        {
			get {
				return accImageWnd;
			}
			// Besides the shared handlers, the accumulation window gets a series handler that
			// unbinds measurement shapes from the series it replaces.
			set
			{
				if (accImageWnd != null)
				{
					CommonWindowUnRegister(accImageWnd);
					accImageWnd.SeriesChanged -= new EventHandler(accImageWnd_SeriesChanged);
				}

				accImageWnd = value;

				if (accImageWnd != null)
				{
					CommonWindowRegister(accImageWnd);
					accImageWnd.SeriesChanged += new EventHandler(accImageWnd_SeriesChanged);
				}
			}
        }

		/// <summary>
		/// Each image of the outgoing series was bound to a source frame's measurements in
		/// UpdateAccumulationSeries, so the binding is reset before the field moves to the new
		/// series.
		/// </summary>
		void accImageWnd_SeriesChanged(object sender, EventArgs e)
		{
			if (accImageSeries != null)
			{
				foreach (Image img in accImageSeries)
					img.ResetShapeCollection();
			}
			accImageSeries = accImageWnd.Series;
		}

		/// <summary>
		/// Must mirror CommonWindowRegister; removing a freshly created delegate works because
		/// delegate equality compares target and method.
		/// </summary>
		void CommonWindowUnRegister(ImageWnd window)
		{
			window.SeriesChanged -= new EventHandler(window_SeriesChanged);
			window.FrameChanged -= new EventHandler(window_FrameChanged);
			window.ActiveChanged -= new EventHandler(window_ActiveChanged);
			window.PaintGraphicsOverlays -= new PaintEventHandler(XAController_PaintGraphicsOverlays);
			window.PaintWindowOverlays -= new PaintEventHandler(XAController_PaintWindowOverlays);
		}

		/// <summary>
		/// Copies the sender's frame index to every other window except the mask window, whose
		/// frame selects the mask and must not follow playback; for example, moving the subtraction
		/// window to index 7 shows frame 7 of the source and accumulation series.
		/// </summary>
		void window_FrameChanged(object sender, EventArgs e)
		{
			if (__lockSeriesChaged)
				return;
			if (__lockFrameChanged)
				return;
			if (maskImageWnd == sender)
				return;
			else if (Series == null)
				return;
			else if (! SerializableSettings<XASettings>.Instance.SynchronizeIndices)
				return;
			// Setting Frame on the other windows raises their FrameChanged, which returns early
			// while this flag is set, so the propagation does not recurse.
			__lockFrameChanged = true;
			foreach (IImageSeriesContainer window in Windows)
			{
				if (window != maskImageWnd && window != sender && window.Series != null && ((IImageSeriesContainer)sender).Frame != null)
				{
					window.Frame = window.Series[((IImageSeriesContainer)sender).Frame.FrameIndex];
				}
			}
			__lockFrameChanged = false;
		}

        private void CommonWindowRegister(ImageWnd window)
        {
			window.SeriesChanged += new EventHandler(window_SeriesChanged);
			window.FrameChanged += new EventHandler(window_FrameChanged);
			window.ActiveChanged += new EventHandler(window_ActiveChanged);
			window.PaintGraphicsOverlays += new PaintEventHandler(XAController_PaintGraphicsOverlays);
			window.PaintWindowOverlays += new PaintEventHandler(XAController_PaintWindowOverlays);
		}

		void window_ActiveChanged(object sender, EventArgs e)
		{
			if (CanSnapshotChanged != null)
				CanSnapshotChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// While the mask slice is being moved, every window except the mask window shows a
		/// centered warning in 20 pt text; the font is created and disposed on each paint.
		/// </summary>
		void XAController_PaintWindowOverlays(object sender, PaintEventArgs e)
		{
			Control wnd = (Control)sender;
			
			if (sliceChanging && wnd != maskImageWnd)
			{
				using (Font textFont = new Font(SystemFonts.DefaultFont.FontFamily, 20))
				{
					string str = Properties.Resources.String_MaskChanging;
					SizeF strSize = e.Graphics.MeasureString(str, textFont);
					e.Graphics.DrawString(str, textFont, System.Drawing.Brushes.LightCoral, new PointF((wnd.Width - strSize.Width) / 2, (wnd.Height - strSize.Height) / 2));
				}
			}
		}

        /// <summary>
        /// Labels the mask, subtraction and accumulation windows; the source window gets no label.
        /// The text is drawn twice, black one pixel down and right under white, as a shadow.
        /// </summary>
        void XAController_PaintGraphicsOverlays(object sender, PaintEventArgs e)
        {
            Control wnd = (Control)sender;
            string str = null;
			if (sender == maskImageWnd) str = "MASK";
			if (sender == subtractImageWnd) str = "SUB";
			if (sender == accImageWnd) str = "ACC";
            if (str == null)
                return;
            Font textFont = SystemFonts.DefaultFont;
            SizeF strSize = e.Graphics.MeasureString(str, textFont);
            e.Graphics.DrawString(str, textFont, System.Drawing.Brushes.Black, (wnd.Width - strSize.Width) / 2 + 1, 11);
            e.Graphics.DrawString(str, textFont, System.Drawing.Brushes.White, (wnd.Width - strSize.Width) / 2, 10);
        }

        /// <summary>
        /// A source series change resets middle image, accumulation start and shift, spreads the
        /// new series to the plain windows, then rebuilds subtraction and accumulation. The lock
        /// flag keeps the Series and Frame events raised by these steps from re-entering here or in
        /// the frame handlers.
        /// </summary>
        void window_SeriesChanged(object sender, EventArgs e)
        {
            if (__lockSeriesChaged)
                return;

			middleImage = null;
			accumulationStartFrame = -1;
			control.ShiftX = control.ShiftY = 0;

            __lockSeriesChaged = true;

            ImageSeries series = ((IImageSeriesContainer)sender).Series;
			foreach (IImageSeriesContainer window in Windows)
            {
				// The subtraction and accumulation windows are skipped because they get rebuilt
				// series below rather than the source series.
				if (window != subtractImageWnd && 
					window != accImageWnd &&
					window.Series != series)
                {
                    if (series == null)
						window.Frame = null;
                    else
						window.Frame = series[0];
                }
            }
			if (series != null)
				PlayButtonsController.PreloadImages(series.ToArray());
			if (middleImage == null && SerializableSettings<XASettings>.Instance.UseMiddleSubtraction)
				PrepareMiddleBuff();
			UpdateSubtractSeries();
			// Accumulation starts at frame 1 when there are more than two frames, otherwise at
			// frame 0; a 3-frame series starts at 1, a 2-frame one at 0.
			if (Series != null && Series.Count > 2)
				UpdateAccumulationSeries(1);
			else
				UpdateAccumulationSeries(0);
			if (SeriesChanged != null)
				SeriesChanged(this, EventArgs.Empty);
			if (CanSnapshotChanged != null)
				CanSnapshotChanged(this, EventArgs.Empty);

            __lockSeriesChaged = false;
        }

		/// <summary>
		/// Builds one image per subtracted frame. Frames before startFrame are blank, the start
		/// frame is the subtracted frame itself (optionally plus the mask), and each later frame is
		/// a proxy combining the previous accumulated image with the current subtracted frame.
		/// Needs the accumulation and mask windows to be set.
		/// </summary>
		public void UpdateAccumulationSeries(int startFrame)
		{
			if (Series == null || SubtractSeries == null)
			{
				accImageWnd.Series = null;
				return;
			}
			accumulationStartFrame = startFrame;
			var oldSeries = accImageWnd.Series;
			ImageBuffer bufferMask = null;
			List<Image> imageList = new List<Image>();
			// Same mask choice as UpdateSubtractSeries: the mask window's frame, or the middle
			// image when middle subtraction is on.
			Image useMask = maskImageWnd.Frame;
			if (SerializableSettings<XASettings>.Instance.UseMiddleSubtraction)
				useMask = middleImage;
			var sourceMaskList = new List<IImageBuffer>();
			var hqMiddleImages = new List<ImageBuffer>();
			for (int i = 0; i < SubtractSeries.Count; i++)
			{
				Image newImg = null;
				if (i < startFrame)
				{
					// All frames before the start share a single zero-filled sY2 buffer, allocated
					// once.
					if (bufferMask == null)
					{
						bufferMask = new ImageBuffer(Series.CenterFrame.Width, Series.CenterFrame.Height, PixelFormat.sY2);
						bufferMask.Initialize(0);
					}
					newImg = new Image(bufferMask);
				}
				else if (i == startFrame)
				{
					if (SerializableSettings<XASettings>.Instance.AddMaskToAccumulation) {
						// The subtracted frame is copied first so that AddImage writes into the
						// copy and not into the subtraction series' own data.
						var addedFrame = new ImageBuffer(SubtractSeries[i].Width, SubtractSeries[i].Height, SubtractSeries[i].Data.Format);
						using (var t2 = DirectImageBufferProxy.GetBufferScope(SubtractSeries[i].Data))
							ImageBuffer.Copy(t2.Buffer, addedFrame);
						Math.MV3DMath.ImageSubtract.AddImage(useMask.Data, addedFrame);
						newImg = new Image(addedFrame);
					} else {
						newImg = new Image(SubtractSeries[i].Data);
					}
				}
				else {
					IImageBuffer buff = null;
					switch (SerializableSettings<XASettings>.Instance.AccumulateMode)
						{
					case AccumulateMode.Middle:
						if (SerializableSettings<XASettings>.Instance.UseHQAccumulation == false) {
							// Each proxy holds the previous Image in imageList, so restoring frame
							// k can pull in every frame back to startFrame. n counts frames from
							// the start: startFrame 2 and i 5 give n = 4.
							buff = new DirectImageBufferProxy(Series.CenterFrame.Width, Series.CenterFrame.Height, PixelFormat.sY2, 
														  new AccumulationMiddleProxy(imageList[imageList.Count - 1],
																					  SubtractSeries[i],
																					  i - startFrame + 1,
																					  useMask));
						} else {
							// In HQ mode each later frame only records its source buffer and gets
							// an empty output buffer; both lists keep the same frame order, and
							// BuildMiddleSeries fills the outputs after the loop.
							if (SerializableSettings<XASettings>.Instance.AddMaskToAccumulation)
							{
								if (SerializableSettings<XASettings>.Instance.UseMiddleSubtraction)
								{
									// With middle subtraction the mask is re-added lazily as
									// subtracted frame plus middle image; without it the raw
									// source frame is used.
									var add = new DirectImageBufferProxy(Series[i].Width, Series[i].Height, PixelFormat.sY2,
																	 new AddImageProxy(SubtractSeries[i],
																	 middleImage));
									sourceMaskList.Add(add);
								}
								else
								{
									sourceMaskList.Add(Series[i].Data);
								}
							} 
							else 
							{
								sourceMaskList.Add(SubtractSeries[i].Data);
							}
							buff = new ImageBuffer(Series.CenterFrame.Width, Series.CenterFrame.Height, PixelFormat.sY2);
							hqMiddleImages.Add((ImageBuffer)buff);
						}
						break;
					case AccumulateMode.Minimum:
							// Minimum mode needs no frame count: each proxy keeps the per-pixel
							// minimum of the previous result and the current frame.
							buff = new DirectImageBufferProxy(Series.CenterFrame.Width, Series.CenterFrame.Height, PixelFormat.sY2,
														  new AccumulationMinProxy(imageList[imageList.Count - 1],
																				   SubtractSeries[i],
																					useMask));
						break;
					default: throw new ArgumentException();
				}
					newImg = new Image(buff);
				}
                // Every accumulated image shares the source frame's measurement collection, so
                // shapes drawn on one window appear on the matching frame of the others.
                newImg.Scale = SubtractSeries[i].Scale;
				newImg.Lut.Params = SubtractSeries[i].Lut.Params;
				newImg.BindShapeCollection(Series[i].Measurements);
				// With the mask added back, pixel values include the mask, so the source modality
				// LUT and the mask window's LUT parameters replace the subtraction LUT.
				if (SerializableSettings<XASettings>.Instance.AddMaskToAccumulation) {
					newImg.Lut.ModalityLut = Series[i].Lut.ModalityLut;
					newImg.Lut.Params = maskImageWnd.Frame.Lut.Params;
				}
				imageList.Add(newImg);
			}

			// The HQ pass runs after all output buffers exist; exceptions are swallowed and leave
			// the buffers as allocated.
			if (SerializableSettings<XASettings>.Instance.AccumulateMode == AccumulateMode.Middle && SerializableSettings<XASettings>.Instance.UseHQAccumulation)
			{
				using (ProgressForm progressForm = new ProgressForm())
				{
					progressForm.CanCancel = false;
					BackProgressProcess bpr = new BackProgressProcess(progressForm);
					bpr.Process((r) =>
					{
						try
						{
							Welsario.Math.MV3DMath.ImageSubtract.BuildMiddleSeries(sourceMaskList.ToArray(), hqMiddleImages.ToArray(), bpr.SynchronizedProgress);
                        } catch (CancelException) {
						} catch {
						}
					}, new object[] { Series, bpr.SynchronizedProgress }, MultiVoxInstance.MainForm);
				}
			}
                // The previous lock value is restored rather than cleared, so a call made from
                // inside window_SeriesChanged does not release that method's lock early.
                bool oldLock = __lockSeriesChaged;
                if (!oldLock)
                    __lockSeriesChaged = true;
            int frameIndex = -1;
            if (accImageWnd.Frame != null)
                frameIndex = accImageWnd.Frame.FrameIndex;
            var newSeries = new ImageSeries(imageList.ToArray());
            newSeries.InfoEx = new Information() { Modality = "XA" };
            // The current index is kept when it exists in the new series; frames before it are
            // preloaded first because each depends on its predecessor. Otherwise the window jumps
            // to startFrame.
            if (frameIndex >= 0 && frameIndex < newSeries.Count)
            {
                PreLoadSeries(newSeries, frameIndex);
                accImageWnd.Frame = newSeries[frameIndex];
            }
            else
                accImageWnd.Frame = newSeries[startFrame];
            // The old series' cached buffers are dropped only after the window has switched to the
            // new series.
            if (oldSeries != null)
				DirectImageBufferProxy.RemoveSeriesFromCache(oldSeries);
            if (!oldLock)
                __lockSeriesChaged = false;
        }

        /// <summary>
        /// For indices above 10, reads Data.Pointer of every frame before index under a progress
        /// form; the value is discarded, so only the access matters, and it happens in order from
        /// frame 0.
        /// </summary>
        private void PreLoadSeries(ImageSeries series, int index)
        {
            if (index > 10)
            {
                using (ProgressForm progressForm = new ProgressForm())
                {
                    progressForm.CanCancel = false;
                    BackProgressProcess bpr = new BackProgressProcess(progressForm);
                    bpr.Process((r) =>
                    {
                        bpr.SynchronizedProgress.Maximum = index;
                        bpr.SynchronizedProgress.Value = 0;
                        for (int i = 0; i < index; i++)
                        {
                            IntPtr ptr = series[i].Data.Pointer;
                            bpr.SynchronizedProgress.Value += 1;
                        }
                    }, null, MultiVoxInstance.MainForm);
                }

            }
        }

		/// <summary>
		/// Each subtracted frame is a lazy SubtractProxy that captures the shift, threshold and
		/// filtration values current at build time, which is why every change of these settings
		/// must rebuild the series. Output frames take their size from the mask.
		/// </summary>
		void UpdateSubtractSeries()
		{
			if (Series == null)
			{
				subtractImageWnd.Series = null;
				return;
			}

			var oldSeries = subtractImageWnd.Series;

			Image newUseMask = maskImageWnd.Frame;

			if (SerializableSettings<XASettings>.Instance.UseMiddleSubtraction)
				newUseMask = middleImage;			

			List<Image> newImages = new List<Image>();
			for (int i = 0; i < Series.Count; i++)
			{
				Image srcFrame = Series[i];
				Image newFrame = new Image(new DirectImageBufferProxy(newUseMask.Width, newUseMask.Height, PixelFormat.sY2,
				                                                      new SubtractProxy(srcFrame, newUseMask, control.ShiftX, control.ShiftY,
				                                                                        SerializableSettings<XASettings>.Instance.UseThreshold,
				                                                                        SerializableSettings<XASettings>.Instance.UseFiltration)));
                newFrame.Scale = srcFrame.Scale;
                newFrame.BindShapeCollection(Series[i].Measurements);

	            newFrame.InfoEx = new ImageOverlayInfo(newFrame, Series.InfoEx);

				newImages.Add(newFrame);
			}

            bool oldLock = __lockSeriesChaged;
            if (!oldLock)
                __lockSeriesChaged = true;
            // Keeps the viewed index when it is still valid, otherwise shows the center frame.
            int frameIndex = -1;
            if (subtractImageWnd.Frame != null)
                frameIndex = subtractImageWnd.Frame.FrameIndex;
            var newSeries = new ImageSeries(newImages.ToArray());
            // The LUT is computed either per frame or once from sampled frames; both read pixel
            // data and so restore the proxies they touch.
            if (SerializableSettings<XASettings>.Instance.UseFrameAutoLUT)
				BuildFrameAutoLut(newSeries, SerializableSettings<XASettings>.Instance.UseFiltration);
			else
				BuildAverageAutoLut(newSeries, SerializableSettings<XASettings>.Instance.UseFiltration);
            newSeries.InfoEx = new Information() { Modality = "XA" };
            if (frameIndex >= 0 && frameIndex < newSeries.Count)
                subtractImageWnd.Frame = newSeries[frameIndex];
            else
                subtractImageWnd.Frame = newSeries.CenterFrame;
			
            if (oldSeries != null)
                DirectImageBufferProxy.RemoveSeriesFromCache(oldSeries);

            if (!oldLock)
                __lockSeriesChaged = false;
        }

        /// <summary>
        /// Computes average and dispersion of every frame in the background, then sets each frame's
        /// LUT: width 8 * sqrt(dispersion), halved with filtration, centred on the average;
        /// dispersion 25 gives width 40, or 20 with filtration.
        /// </summary>
        private void BuildFrameAutoLut(ImageSeries newSeries, bool useFiltration)
        {
            KeyValuePair<float, float>[] luts = new KeyValuePair<float, float>[newSeries.Count];
            using (ProgressForm progressForm = new ProgressForm())
            {
                progressForm.CanCancel = false;
                BackProgressProcess bpr = new BackProgressProcess(progressForm);
                bpr.Process((r) =>
                {
                    bpr.SynchronizedProgress.Maximum = luts.Length;
                    bpr.SynchronizedProgress.Value = 0;
                    for (int i = 0; i < luts.Length; i++)
                    {
                        float avg = 0, disp = 0;
                        using (DirectBufferScope bufferScope = DirectImageBufferProxy.GetBufferScope(newSeries[i].Data))
                        {
                            Welsario.Imaging.Native.StatMethods.BufferAverageDispersion(bufferScope.Buffer, null, ref avg, ref disp);
                        }
                        bpr.SynchronizedProgress.Increment(1);
                        luts[i] = new KeyValuePair<float, float>(avg, disp);
                    }
                }, null, MultiVoxInstance.MainForm);
            }

            for (int i = 0; i < luts.Length; i++)
            {
                float w = 8 * (float)System.Math.Sqrt(luts[i].Value);
                if (useFiltration)
                    w /= 2;
                newSeries[i].Lut.Params = new LutParams(w, luts[i].Key) { Shape = LutShape.Linear, Power = 2 };
            }
        }

        /// <summary>
        /// Samples three frames at 1 + i * (Count - 1) / 3, for 10 frames indices 1, 4 and 7, and
        /// applies one shared LUT from their mean statistics. With fewer than five frames nothing
        /// is sampled, disp stays 0, and the fixed width 100, level 0 LUT is used.
        /// </summary>
        private static void BuildAverageAutoLut(ImageSeries newSeries, bool useFiltration)
        {
            float avg = 0;
            float disp = 0;
            if (newSeries.Count - 1 > ACCALC_COUNT)
            {
                for (int i = 0; i < ACCALC_COUNT; i++)
                {
                    float ld = 0, la = 0;
                    int index = 1 + i * (newSeries.Count - 1) / ACCALC_COUNT;
                    using (DirectBufferScope bufferScope = DirectImageBufferProxy.GetBufferScope(newSeries[index].Data))
                    {
                        Welsario.Imaging.Native.StatMethods.BufferAverageDispersion(bufferScope.Buffer, null, ref la, ref ld);
                    }
                    avg += la;
                    disp += ld;
                }
                avg /= ACCALC_COUNT;
                disp /= ACCALC_COUNT;
            }
            // Dispersion at or below 1 is treated as a flat image and gets the fixed fallback LUT
            // instead of a near-zero window.
            if (disp > 1)
            {
                foreach (Image img in newSeries)
                {
                    float w = 8 * (float)System.Math.Sqrt(disp);
                    if (useFiltration)
                        w /= 2;
                    img.Lut.Params = new LutParams(w, avg) { Shape = LutShape.Linear, Power = 2 };
                }
            }
            else
            {
                foreach (Image img in newSeries)
                {
                    img.Lut.Params = new LutParams(100, 0) { Shape = LutShape.Linear };
                }
            }
        }


		/// <summary>
		/// Tracks the vertices from the mask frame through each later frame, keeping a snapshot of
		/// their positions per frame. For each vertex it takes the squared distance to vertex 0 in
		/// every snapshot, then keeps only vertices whose distance dispersion is below the mean
		/// dispersion.
		/// </summary>
		Vertex[] FilterVerticesByMotion(Vertex[] vertexList, ImageSeries Series)
		{
			List<PointF[]> points = new List<PointF[]>();
			IImageBuffer baseImg = maskImageWnd.Frame.Data;
			PointF[] vertPoints = vertexList.Select(w => w.P).ToArray();
			for (int i = maskImageWnd.Frame.FrameIndex + 1; i < Series.Count; i++)
			{
				IImageBuffer motion = Series[i].Data;
				MoveVertices(baseImg, motion, vertPoints);
				// MoveVertices works on the same vertPoints array each time, so positions carry
				// over from frame to frame and a clone records each step.
				points.Add((PointF[])vertPoints.Clone());
			}

			float[][] lst = new float[vertexList.Length][];
			{
				int i = 0;
				while (i < vertexList.Length)
				{
					lst[i] = points.Select(q => Vertex.L2(q[0], q[i])).ToArray();
					i++;
				}
			}

			float[] res = lst.Select(q => GetDispersion(q)).ToArray();
			float middle = res.Sum() / res.Length;

			List<Vertex> newList = new List<Vertex>();
			for (int q = 0; q < res.Length; q++)
			{
				if (res[q] < middle)
					newList.Add(vertexList[q]);
			}
			return newList.ToArray();
		}

		/// <summary>
		/// Population variance: {1, 3} has mean 2 and returns (1 + 1) / 2 = 1; an empty sequence
		/// gives NaN from 0 / 0.
		/// </summary>
		private float GetDispersion(IEnumerable<float> q)
		{
			float middle = q.Sum() / q.Count();
			return q.Sum(w => (w - middle) * (w - middle)) / q.Count();
		}

		/// <summary>
		/// Reads a 32-bit float at (x, y), using Pitch as the row stride in bytes; there is no
		/// bounds check, so the buffer must hold floats and the coordinates must be in range.
		/// </summary>
		private unsafe float GetPoint(ImageBuffer tb, int x, int y)
		{
			byte* tb_ptr_b = (byte*)tb.Pointer.ToPointer();
			float* tb_ptr = (float*)(tb_ptr_b + y * tb.Pitch);
			return tb_ptr[x];
		}

		/// <summary>
		/// Orders candidates by squared distance from the origin, takes up to two points beyond
		/// each grid corner spaced width / 10 apart, then thins them so that no two kept points are
		/// closer than that spacing; a 512-wide frame gives spacing 51 and squared threshold 2601.
		/// </summary>
		Vertex[] GetVertices(List<Point> tempvertices)
		{
			int hv = Series.CenterFrame.Width;
			hv /= 10; // расстояние между вершинами
			PointF zp = new PointF(0, 0);
			Point[] temp = tempvertices
				.OrderBy(q => Vertex.L2(q, zp)).ToArray();
			List<Point> fintemp = new List<Point>();
			for (int y = 0; y < Series.CenterFrame.Height; y += hv)
				for (int x = 0; x < Series.CenterFrame.Height; x += hv)
				{
					PointF dp = new PointF(x, y);
					fintemp.AddRange(temp.Where(q => q.X > dp.X && q.Y > dp.Y).Take(2));
				}

			// Squared here because Vertex.L2 returns squared distances.
			hv *= hv;

			List<PointF> ms = new List<PointF>();
			foreach (var q in fintemp)
			{
				if (ms.Where(w => Vertex.L2(w, q) < hv).Take(1).Count() <= 0)
					ms.Add(q);
			}

			return ms.Select(q => new Vertex { P = q }).ToArray();
		}

		/// <summary>
		/// Scans a one-byte-per-pixel buffer row by row with Pitch as stride and adds (column, row)
		/// for every byte equal to 255.
		/// </summary>
		private unsafe void GenerateVertices(List<Point> vertexList, ImageBuffer image)
		{
			int height = image.Height;
			int width = image.Width;
			int pitch = image.Pitch;
			byte* ptr = (byte*)image.Pointer.ToPointer();
			for (int i = 0; i < height; i++)
			{
				byte* line_start = ptr + i * pitch;
				for (int j = 0; j < width; j++)
				{
					if (line_start[0] == 255)
						vertexList.Add(new Point(j, i));
					line_start++;
				}
			}
		}


		/// <summary>
		/// Converts both images to float YF buffers and hands them and vertPoints to MotionCalc; dX
		/// and dY are scratch buffers that are disposed on exit.
		/// </summary>
		private void MoveVertices(
			IImageBuffer prevImage,
			IImageBuffer motionImage,
			PointF[] vertPoints)
		{
			using (var buffPrev = new ImageBuffer(prevImage.Width, prevImage.Height, PixelFormat.YF))
			using (var buffMotion = new ImageBuffer(motionImage.Width, motionImage.Height, PixelFormat.YF))
			using (var dX = new ImageBuffer(motionImage.Width, motionImage.Height, PixelFormat.YF))
			using (var dY = new ImageBuffer(motionImage.Width, motionImage.Height, PixelFormat.YF))
			{
				using (var prevScope = DirectImageBufferProxy.GetBufferScope(prevImage))
				using (var motionScope = DirectImageBufferProxy.GetBufferScope(motionImage))
				{
					ImageConverters.Convert(prevScope.Buffer, buffPrev);
					ImageConverters.Convert(motionScope.Buffer, buffMotion);
				}
				Math.MV3DMath.ImageSubtract.MotionCalc(buffPrev, buffMotion, dX, dY, vertPoints);
			}
		}




		/// <summary>
		/// Returns the five frames before index, with negative positions clamped to frame 0; index
		/// 2 gives frames 0, 0, 0, 0, 1.
		/// </summary>
		private IImageBuffer[] GetDynamicImages(int index)
		{
			var list = new System.Collections.Generic.List<IImageBuffer>(5);
			for (int i = index - 5; i < index; i++)
			{
				if (i < 0)
					list.Add(Series[0].Data);
				else
					list.Add(Series[i].Data);
			}

			return list.ToArray();
		}

		ImageWnd maskImageWnd;
        public ImageWnd MaskImageWnd
        {
            get {
                return maskImageWnd;
			}
			// The mask window also listens to its frame and lock flag changes, which drive
			// subtraction rebuilds and the slice-changing warning.
			set
			{
				if (maskImageWnd != null)
				{
					maskImageWnd.FrameChanged -= new EventHandler(maskImageWnd_FrameChanged);
					maskImageWnd.LockFlagsChanged -= new EventHandler(maskImageWnd_LockFlagsChanged);
					CommonWindowUnRegister(maskImageWnd);
				}
				maskImageWnd = value;
				if (maskImageWnd != null)
				{
					maskImageWnd.FrameChanged += new EventHandler(maskImageWnd_FrameChanged);
					maskImageWnd.LockFlagsChanged += new EventHandler(maskImageWnd_LockFlagsChanged);
					CommonWindowRegister(maskImageWnd);
				}
			}
        }

		public bool SliceChanging
		{
			get
			{
				return sliceChanging;
			}
			// When the slice drag ends, subtraction is rebuilt once unless frames are being synced
			// or middle subtraction ignores the mask window; all windows are then repainted to
			// show or hide the warning.
			private set
            {
                if (sliceChanging == value) return;
                
				sliceChanging = value;
				if (!sliceChanging && !__lockFrameChanged && !SerializableSettings<XASettings>.Instance.UseMiddleSubtraction)
					UpdateSubtractSeries();

				foreach (Control q in WindowList)
					q.Invalidate(true);
			}
		}
		bool sliceChanging;

		/// <summary>
		/// The slice counts as changing while the mask window's lock flags include PositionChanged.
		/// </summary>
		void maskImageWnd_LockFlagsChanged(object sender, EventArgs e)
		{
			SliceChanging = ((ControllerLockFlags(maskImageWnd, true) & ControllerLockType.PositionChanged) != 0);
		}

		/// <summary>
		/// While the slice is being dragged no rebuild happens; the single rebuild happens when
		/// SliceChanging turns false.
		/// </summary>
		void maskImageWnd_FrameChanged(object sender, EventArgs e)
        {
            if (__lockSeriesChaged)
                return;
			if ((ControllerLockFlags(maskImageWnd, true) & ControllerLockType.PositionChanged) != 0 )
				return;
			if (!SerializableSettings<XASettings>.Instance.UseMiddleSubtraction)
				UpdateSubtractSeries();
        }

		ImageWnd subtractImageWnd;
        public ImageWnd SubtractImageWnd
        {
			get
			{
				return subtractImageWnd;
			}
			set
			{
				if (subtractImageWnd != null)
				{
					CommonWindowUnRegister(subtractImageWnd);
					subtractImageWnd.SeriesChanged -= subtractImageWnd_SeriesChanged;
					subtractImageWnd.LutObjectChanged -= new EventHandler(subtractImageWnd_LutObjectChanged);
				}
				subtractImageWnd = value;
				if (subtractImageWnd != null)
				{
					CommonWindowRegister(subtractImageWnd);
					subtractImageWnd.SeriesChanged += subtractImageWnd_SeriesChanged;
					subtractImageWnd.LutObjectChanged += new EventHandler(subtractImageWnd_LutObjectChanged);
				}
			}
        }
        ImageSeries subtractSeries = null;
        /// <summary>
        /// Unbinds measurement shapes from the previous subtraction series, as
        /// accImageWnd_SeriesChanged does for the accumulation series.
        /// </summary>
        void subtractImageWnd_SeriesChanged(object sender, EventArgs e)
        {
			if (subtractSeries != null)
			{
				foreach (Image img in subtractSeries)
					img.ResetShapeCollection();
			}
			subtractSeries = subtractImageWnd.Series;
		}

		LutF subtractLut;

		#region Subtract LUT
		public LutF SubtractLut
		{
			get
			{
				return subtractLut;
			}
			// Moves the ItemChanged subscription so that only the current LUT object drives the
			// accumulation LUT.
			private set
			{
				if (subtractLut != null)
				{
					subtractLut.ItemChanged -= subtractLut_ItemChanged;
				}
				subtractLut = value;
				if (subtractLut != null)
				{
					subtractLut.ItemChanged += subtractLut_ItemChanged;
				}
			}
		}

		/// <summary>
		/// Copies the subtraction LUT parameters to the accumulation window's frame, and to all its
		/// frames when AutoLut is on; skipped with mask addition, where the accumulation series
		/// uses the mask window's LUT.
		/// </summary>
		void subtractLut_ItemChanged(object sender, EventArgs e)
		{
			if (!SerializableSettings<XASettings>.Instance.AddMaskToAccumulation)
				if (accImageWnd.Frame != null) 
				{
					accImageWnd.Frame.Lut.Params = subtractLut.Params;
					if (SerializableSettings<ControllersSettings>.Instance.AutoLut)
					{
						foreach (Image image in accImageWnd.Series)
						{
							image.Lut.Params = subtractLut.Params;
						}
					}
				}
		}
		#endregion

		void subtractImageWnd_LutObjectChanged(object sender, EventArgs e)
		{
			SubtractLut = subtractImageWnd.LUT;
		}

		/// <summary>
		/// Assigning through the indexer puts a new sync item for the window in the map; the window
		/// must be an ImageWnd.
		/// </summary>
		protected override void RegisterWindow(IImageSeriesContainer window)
		{
			m_Dict[(ImageWnd)window] = new XAScaleSyncItem(this, (ImageWnd)window);
		}

		protected override void UnRegisterWindow(IImageSeriesContainer window)
		{
			// Throws KeyNotFoundException for a window that was never registered.
			m_Dict[(ImageWnd)window].Dispose();
			m_Dict.Remove((ImageWnd)window);
		}

		/// <summary>
		/// Restore fills the target with the per-pixel minimum of the previous accumulated frame
		/// and the current subtracted frame. AddMaskToAccumulation is read at restore time, not at
		/// construction.
		/// </summary>
		class AccumulationMinProxy : IImageBufferStore
        {
            private Image maskImage;
			Image image1;
			Image image2;
            /// <summary>
            /// Static, so the logged restore count is shared by all instances of this proxy.
            /// </summary>
            static int count = 0;

            public AccumulationMinProxy(Image image1, Image image2, Image maskBuffer)
            {
                this.maskImage = maskBuffer;
                this.image1 = image1;
                this.image2 = image2;
            }

            public void Restore(ImageBuffer buffer)
            {
                count++;
                Console.WriteLine("AccumulationMinProxy count: " + count);
				using (DirectBufferScope bufferScope1 = DirectImageBufferProxy.GetBufferScope(image1.Data))
				using (DirectBufferScope bufferScope2 = DirectImageBufferProxy.GetBufferScope(image2.Data))
				using (DirectBufferScope maskScope = DirectImageBufferProxy.GetBufferScope(maskImage.Data))
				{
					if (SerializableSettings<XASettings>.Instance.AddMaskToAccumulation)
					{
						using (ImageBuffer image3 = new ImageBuffer(image2.Width, image2.Height, image2.Format)) {
							ImageBuffer.Copy(bufferScope2.Buffer, image3);
							Math.MV3DMath.ImageSubtract.AddImage(maskScope.Buffer, image3);
							Math.MV3DMath.ImageSubtract.Min(bufferScope1.Buffer, image3, buffer);
						}
					}
					else
						Math.MV3DMath.ImageSubtract.Min(bufferScope1.Buffer, bufferScope2.Buffer, buffer);
				}
            }
        }

		class AccumulationMiddleProxy : IImageBufferStore
		{
			Image image1;
			Image image2;
            Image maskImage;
            int n;
			static int count = 0;

			public AccumulationMiddleProxy(Image image1, Image image2, int n, Image maskImage)
			{
			    this.maskImage = maskImage;
				this.image1 = image1;
				this.image2 = image2;
				this.n = n;
			}

			/// <summary>
			/// Combines the previous accumulated frame and the current one with weights 2(n-1)/n
			/// and 2/n, which always sum to 2; n = 4 gives 1.5 and 0.5, so the previous result
			/// weighs three times the new frame.
			/// </summary>
			public void Restore(ImageBuffer buffer)
			{
				count++;
				Console.WriteLine("AccumulationMiddleProxy count: " + count);
				using (DirectBufferScope bufferScope1 = DirectImageBufferProxy.GetBufferScope(image1.Data))
				using (DirectBufferScope bufferScope2 = DirectImageBufferProxy.GetBufferScope(image2.Data))
                using (DirectBufferScope maskScope = DirectImageBufferProxy.GetBufferScope(maskImage.Data))
                {
                    if (SerializableSettings<XASettings>.Instance.AddMaskToAccumulation)
                    {
                        using (ImageBuffer image3 = new ImageBuffer(image2.Width, image2.Height, image2.Format)) {
                            ImageBuffer.Copy(bufferScope2.Buffer, image3);
                            Math.MV3DMath.ImageSubtract.AddImage(maskScope.Buffer, image3);
							Math.MV3DMath.ImageSubtract.Middle(new IImageBuffer[] { bufferScope1.Buffer, image3}, buffer, new EmptyIProgress(), new[] { 2.0 * (n - 1) / n, 2.0 / n });
                        }
                    }
                    else
						Math.MV3DMath.ImageSubtract.Middle(new IImageBuffer[] { bufferScope1.Buffer, bufferScope2.Buffer}, buffer, new EmptyIProgress(), new[] { 2.0 * (n - 1) / n, 2.0 / n });
				}
			}
		}

		class AddImageProxy : IImageBufferStore
		{
			Image buff1;
			Image buff2;
			static int count = 0;

			public AddImageProxy(Image buff1, Image buff2)
			{
				this.buff1 = buff1;
				this.buff2 = buff2;
			}

			/// <summary>
			/// Zeroes the target, then adds both images into it, giving their per-pixel sum.
			/// </summary>
			public void Restore(ImageBuffer buffer)
			{
				count++;
				Console.WriteLine("AddImageProxy count: " + count);
				using (DirectBufferScope scope1 = DirectImageBufferProxy.GetBufferScope(buff1.Data))
				using (DirectBufferScope scope2 = DirectImageBufferProxy.GetBufferScope(buff2.Data))
				{
					buffer.Initialize(0);
					Math.MV3DMath.ImageSubtract.AddImage(scope1.Buffer, buffer);
					Math.MV3DMath.ImageSubtract.AddImage(scope2.Buffer, buffer);
				}
			}
		}

		class MotionCorrectionProxy : IImageBufferStore
        {
            private Image baseMask;
            private Image motionImage;
			private Welsario.Framework.Tuple<PointF[], PointF[]>[] correctionTuples;
            static int count = 0;

			public MotionCorrectionProxy(Image baseMask, Image motionImage, Welsario.Framework.Tuple<PointF[], PointF[]>[] correctionTuples)
            {
                this.correctionTuples = correctionTuples;
				this.baseMask = baseMask;
				this.motionImage = motionImage;
            }

            /// <summary>
            /// Builds coordinate maps from the correction tuples with XAMath, then remaps the base
            /// mask into the target through those maps.
            /// </summary>
            public void Restore(ImageBuffer buffer)
            {
                count++;
                Console.WriteLine("MotionCorrectionProxy count: " + count);
				using (DirectBufferScope scope1 = DirectImageBufferProxy.GetBufferScope(baseMask.Data))
				using (DirectBufferScope scope2 = DirectImageBufferProxy.GetBufferScope(motionImage.Data))
				{
					XAMath math = new XAMath(correctionTuples);
					using (ImageBuffer mapX = new ImageBuffer(buffer.Width, buffer.Height, PixelFormat.YF))
					using (ImageBuffer mapY = new ImageBuffer(buffer.Width, buffer.Height, PixelFormat.YF))
					{
						math.FillMap(mapX, mapY);
						Math.MV3DMath.ImageSubtract.RemapImage(scope1.Buffer, buffer, mapX, mapY, true);
					}
                }
            }
        }

		class SubtractProxy : IImageBufferStore
		{
            bool useThreshold;
			Image sourceImage;
			Image maskImage;
			bool useMedian;
            int shiftX, shiftY;
			static int count = 0;

			public SubtractProxy(
				Image sourceImage,
				Image maskImage,
				int shiftX,
			    int shiftY,
				bool useThreshold, 
				bool useMedian)
			{
                this.shiftX = shiftX;
                this.shiftY = shiftY;
				this.useMedian = useMedian;
                this.useThreshold = useThreshold;
                this.sourceImage = sourceImage;
				this.maskImage = maskImage;
			}

			/// <summary>
			/// Subtracts the mask from the source frame into the target, optionally with the mask
			/// shifted, then applies the sharpness filter and threshold that were captured when the
			/// proxy was built. UseOnlyNegativeValues is read from settings at restore time.
			/// </summary>
			public void Restore(ImageBuffer buffer)
			{
				count++;

				Console.WriteLine("Subtract restore count: " + count);
				using (DirectBufferScope bufferScope1 = DirectImageBufferProxy.GetBufferScope(sourceImage.Data))
				using (DirectBufferScope bufferScope2 = DirectImageBufferProxy.GetBufferScope(maskImage.Data))
				{
					if (shiftX == 0 && shiftY == 0)
					{
						Math.MV3DMath.ImageSubtract.Subtract(bufferScope2.Buffer, bufferScope1.Buffer, buffer, SerializableSettings<XASettings>.Instance.UseOnlyNegativeValues);
					}
					else
					{
						// The target is zeroed so pixels outside the overlap stay 0. For a 512x512
						// frame with shift (10, -5), the overlap is (10, 0, 502, 507), source and
						// result use that rectangle, and the mask uses (0, 5, 502, 507).
						buffer.Initialize(0);
						ImageBuffer maskNewImg = bufferScope2.Buffer;
						ImageBuffer srcNewImage = bufferScope1.Buffer;
						Rectangle intersection = new Rectangle(shiftX, shiftY, srcNewImage.Width, srcNewImage.Height);
						Rectangle clipRect = new Rectangle(0, 0, srcNewImage.Width, srcNewImage.Height);
						intersection.Intersect(clipRect);
						using (ImageBuffer maskBuffer = ImageBuffer.GetSubImageBuffer(maskNewImg, new Rectangle(intersection.X - shiftX, intersection.Y - shiftY, intersection.Width, intersection.Height)))
						using (ImageBuffer sourceBuffer = ImageBuffer.GetSubImageBuffer(srcNewImage, intersection))
						using (ImageBuffer resultBuffer = ImageBuffer.GetSubImageBuffer(buffer, intersection))
						{
							Math.MV3DMath.ImageSubtract.Subtract(maskBuffer, sourceBuffer, resultBuffer, SerializableSettings<XASettings>.Instance.UseOnlyNegativeValues);
						}
					}
				}
                // Filters a copy back into the target, using the copy's Min and Max as the value
                // range.
                if (useMedian)
                {
                    using (ImageBuffer medBuf = new ImageBuffer(buffer.Width, buffer.Height, buffer.Format))
                    {
                        ImageBuffer.Copy(buffer, medBuf);
                        Image baseImg = new Image(medBuf);
                        new MVoxSharpnessFilter.MVoxSharpSession(null, 1, 10, 0.8f, 6, 3, false).FilterImageBuffer(medBuf, buffer, baseImg.Min, baseImg.Max);
						baseImg.Detach();
                    }
                }
                if (useThreshold)
				{
					Image baseImg = new Image(buffer);
					// Threshold is a tenth of the value range: Min 0 and Max 1000 give 100.
					ushort thrVal = (ushort)((baseImg.Max - baseImg.Min) / 10);
					baseImg.Detach();
					Math.MV3DMath.ImageSubtract.Threshold(buffer, thrVal); 
                }
            }
		}

        #region IView
        public override System.Windows.Forms.UserControl UserControl
        {
            get { return control; }
		}
		#endregion

		/// <summary>
		/// Starts accumulation at the frame shown in the first active window that has a series,
		/// else at the subtraction window's frame.
		/// </summary>
		public void SetAccumulationStart()
		{
			if (Series == null)
				return;
			foreach (IImageSeriesContainer container in ActiveWindows)
			{
				if (container.Series != null)
				{
					UpdateAccumulationSeries(container.Frame.FrameIndex);
					return;
				}
			}
			if (SubtractImageWnd.Series != null)
				UpdateAccumulationSeries(SubtractImageWnd.Frame.FrameIndex);
		}

		bool __updating;
		/// <summary>
		/// Sets the scale on every image of every window's series; the flag makes a nested SetScale
		/// call return while the loop is still assigning.
		/// </summary>
		internal void SetScale(SizeF scale)
		{
			if (__updating)
				return;

			__updating = true;
			try
			{
				foreach (ImageWnd window in Windows)
					if (window.Frame != null)
						foreach (Image img in window.Frame.Series)
						{
							img.Scale = scale;
						}
			}
			finally
			{
				__updating = false;
			}
		}

		#region Snapshot
		/// <summary>
		/// Throws when no window is active. The snapshot image wraps the source frame's data,
		/// copies its LUT and scale, and gets series info from the source series plus a
		/// secondary-capture data set.
		/// </summary>
		public void SnapshotImage()
		{
            if (ActiveWindows.Length == 0)
                throw new Exception();
            Image sourceFrame = ((IImageSeriesContainer)ActiveWindows[0]).Frame;
            if (sourceFrame != null)
            {
                var snapshotFrame = new Image(sourceFrame.Data);
                var snapshotSeries = new ImageSeries(snapshotFrame);
                FillSnapshotFrameInfo(sourceFrame, snapshotFrame);
                snapshotSeries.InfoEx = FilterBox.FilterBoxForm.SameStudySeriesInfo(Series.InfoEx as Information);
                snapshotFrame.DataSet = BuildSnapshotImageDataSet(sourceFrame);
                DicomPress.PressImages(new[] { snapshotFrame });
                ImageSeriesList.Default.Add(snapshotSeries);
            }
        }

		

		/// <summary>
		/// Snapshots the active window's whole series except the frame at the mask window's index,
		/// then builds and writes a data set for every frame in the background before adding the
		/// series to the global list.
		/// </summary>
		public void SnapshotSeries()
        {
            if (ActiveWindows.Length == 0)
                throw new Exception();
            ImageSeries sourceSeries = ((IImageSeriesContainer)ActiveWindows[0]).Series;
            if (sourceSeries != null)
            {
                var snapshotFrames = sourceSeries.Select(q => new Image(q.Data)).ToArray();
                FillSnapshotSeriesInfo(sourceSeries, snapshotFrames);
                List<Image> arr = new List<Image>(snapshotFrames);
				// Removal happens after LUT and scale were copied by position, so the copied info
				// still matches each frame.
				arr.RemoveAt(maskImageWnd.Frame.FrameIndex);
                var snapshotSeries = new ImageSeries(arr.ToArray());
                snapshotSeries.InfoEx = FilterBox.FilterBoxForm.SameStudySeriesInfo(Series.InfoEx as Information);
                using (ProgressForm progressForm = new ProgressForm())
                {
                    progressForm.CanCancel = false;
                    BackProgressProcess bpr = new BackProgressProcess(progressForm);
                    bpr.Process((r) =>
                    {
                        bpr.SynchronizedProgress.Maximum = snapshotSeries.Count;
                        bpr.SynchronizedProgress.Value = 0;
                        foreach (Image snapshotFrame in snapshotSeries)
                        {
                            DicomDataSet dataSet = BuildSnapshotSeriesDataSet(sourceSeries, snapshotFrame);
                            snapshotFrame.DataSet = dataSet;
                            DicomPress.PressImages(new[] { snapshotFrame });
                            bpr.SynchronizedProgress.Increment(1);
                        }
                    }, null, MultiVoxInstance.MainForm);
                }
                ImageSeriesList.Default.Add(snapshotSeries);
            }
        }

        /// <summary>
        /// Pairs frames by position, so newFrames must hold at least as many entries as series.
        /// </summary>
        private void FillSnapshotSeriesInfo(ImageSeries series, Image[] newFrames)
        {
            for (int i = 0; i < series.Count; i++)
            {
                var newFrame = newFrames[i];
                FillSnapshotFrameInfo(series[i], newFrame);
            }
        }

        public static void FillSnapshotFrameInfo(Image sourceFrame, Image newFrame)
        {
            newFrame.Lut.Inversion = sourceFrame.Lut.Inversion;
            newFrame.Lut.Params = sourceFrame.Lut.Params;
            newFrame.Scale = sourceFrame.Scale;
        }

        /// <summary>
        /// Each frame's image number is its FrameIndex plus 1; the image snapshot below always uses
        /// 1.
        /// </summary>
        static DicomDataSet BuildSnapshotSeriesDataSet(ImageSeries sourceSeries, Image newFrame)
        {
            DicomDataSet newSet = new DicomDataSet();
            new SOPCommonModule()
            {
                SOPClassUID = DicomLib.SOPClassUID_SecondaryCaptureImageStorage,
                ImageNumber = newFrame.FrameIndex + 1,
                SOPInstanceUID = DicomLib.NewUID("1.2.643.18619941.3")
            }.UpdateDataSet(newSet);
            return newSet;
        }

		static DicomDataSet BuildSnapshotImageDataSet(Image sourceFrame)
		{
			DicomDataSet newSet = new DicomDataSet();
			new SOPCommonModule()
			{
				SOPClassUID = DicomLib.SOPClassUID_SecondaryCaptureImageStorage,
				ImageNumber = 1,
				SOPInstanceUID = DicomLib.NewUID("1.2.643.18619941.3")
			}.UpdateDataSet(newSet);
			return newSet;
		}
		#endregion



		#region Callibration
		static MetricScaleDialog metricScaleDialog;

		/// <summary>
		/// Starts a line measurement; the shape is handled and cancelled in
		/// curveMeasurement_StatusChanged, which also unsubscribes when the measurement ends.
		/// </summary>
		public void StartCallibration()
		{
			var measure = new SimpleShapeMeasurement<Welsario.Imaging.Overlay.Line>();
			measure.StatusChanged += curveMeasurement_StatusChanged;
			measurementsController.StartMeasure(measure);
		}

		/// <summary>
		/// At Begin the drawn line is traced into a width shape and the measurement is cancelled. A
		/// positive width shows the shape and posts the scale dialog to the current synchronization
		/// context; confirming sets a square scale, resets the transform and clears measurements.
		/// The shape is removed afterwards either way.
		/// </summary>
		void curveMeasurement_StatusChanged(object sender, MeasureStatusChangedArgs e)
		{
			var measure = (SimpleShapeMeasurement<Welsario.Imaging.Overlay.Line>)sender;
			if (e.Status == MeasureStatus.Begin)
			{
				var line = (Welsario.Imaging.Overlay.Line)e.Shape;
				var path = new[]
				{
					line.Begin, line.End
				}.Select(w => new Vector2 { X = w.X, Y = w.Y }).ToArray();

				if (line.End != line.Begin)
				{
					var res_shape = MakeXAShape(path, e.Window.Frame);
					if (res_shape != null && res_shape.MiddleWidth > 0)
					{
						e.Window.Frame.Measurements.Add(res_shape);
						System.Threading.SynchronizationContext.Current.Post(
							new System.Threading.SendOrPostCallback(delegate(object a)
						{
							if (metricScaleDialog == null)
								metricScaleDialog = new MetricScaleDialog();
							// MiddleWidth is in metric units, so dividing by the current scale
							// gives the measured width in pixels.
							metricScaleDialog.PixelLength = res_shape.MiddleWidth / e.Window.Frame.Scale.Width;
							metricScaleDialog.MetricScale = e.Window.Frame.Scale.Width;
							metricScaleDialog.ShowApplyToSeries = false;
							if (metricScaleDialog.ShowDialog(MultiVoxInstance.MainForm) == DialogResult.OK)
							{
								e.Window.Frame.Scale = new System.Drawing.SizeF(metricScaleDialog.MetricScale, metricScaleDialog.MetricScale);
								e.Window.Frame.Transform = new Welsario.Imaging.Matrix2D();
								e.Window.Frame.Measurements.Clear();
								e.Window.Frame.PerformMeasurementsChanged(EventArgs.Empty);
							}
							e.Window.Frame.Measurements.Remove(res_shape);
						}), null);
					}
				}
				e.Cancel = true;
			}

			if (e.Status == MeasureStatus.End)
			{
				measure.StatusChanged -= curveMeasurement_StatusChanged;
			}
		}

		/// <summary>
		/// Resamples the path to about one point per pixel of its length, builds a trace image
		/// whose rows are profiles across the path, finds each row's edge center and width, smooths
		/// both along the path, and turns them back into left and right edge points. Returns null
		/// for fewer than 3 points.
		/// </summary>
		private XATraceShape MakeXAShape(Welsario.MultiVox.Base.LAMath.Vector2[] sourcePath, Image image)
		{
			float pixtomtrScale = System.Math.Min(image.Scale.Width, image.Scale.Height);

			// Path length in metric units divided by the smaller scale gives the sample count; 10
			// mm at 0.2 mm per pixel gives 50.
			int image_width = (int)(Shape2DMath.ShapeLength(sourcePath) / pixtomtrScale);

			var path = Shape2DMath.Reshape2D(sourcePath, image_width, true);
			if (path.Length < 3)
				return null;

			Welsario.Imaging.Matrix2D[] matrices;
			List<KeyValuePair<float, float>> traces = new List<KeyValuePair<float, float>>();
			Vector2[] linesVx;
			Vector2[] firstPoints;
			// The profile half-width is 5 metric units in pixels; at scale 0.2 that is 25, so each
			// trace row is 50 pixels wide.
			Welsario.Imaging.ImageBuffer traceImage = BuildTraceImage(image, (int)(5f / pixtomtrScale), path, out matrices, out linesVx, out firstPoints);
			for (int i = 0; i < traceImage.Height; i++)
			{
				var traceCurve = CurveFromTrace(traceImage, i);
				var traceInfo = GetTraceInfo(traceCurve);
				traces.Add(traceInfo);
			}

			var leftCurve = new Curve(traces.Select(w=> w.Key).Select((w,index)=> new PointF(index, w)).ToArray());
			var rightCurve = new Curve(traces.Select(w=> w.Value).Select((w, index) => new PointF(index, w)).ToArray());

			float[] leftCurveSmoothedData = Welsario.MultiVox.Utils.Math.SmoothCurve(leftCurve, SMOOTH_KERNEL).ToArray().Select(w => w.Y).ToArray();
			float[] rightCurveSmoothedData = Welsario.MultiVox.Utils.Math.SmoothCurve(rightCurve, SMOOTH_KERNEL).ToArray().Select(w => w.Y).ToArray();

			var points = new List<KeyValuePair<PointF, PointF>>();

			for (int i = 0; i < traces.Count; i++)
			{
				// Offsets from each row's start point along its normal: center minus half width
				// for the left edge, plus half width for the right. The trailing /2 matches the
				// half-length axis vectors in BuildTraceImage's matrices.
				Welsario.MultiVox.Base.LAMath.Vector2 left = firstPoints[i] + pixtomtrScale * (leftCurveSmoothedData[i] - rightCurveSmoothedData[i] / 2) / 2 * linesVx[i];
				Welsario.MultiVox.Base.LAMath.Vector2 right = firstPoints[i] + pixtomtrScale * (leftCurveSmoothedData[i] + rightCurveSmoothedData[i] / 2) / 2 * linesVx[i];

				PointF lvx = new PointF((float)left.X, (float)left.Y);
				PointF rvx = new PointF((float)right.X, (float)right.Y);
				points.Add(new KeyValuePair<PointF, PointF>(lvx, rvx));
			}
			
			return new XATraceShape { Left = points.Select(w => w.Key).ToArray(), Right = points.Select(w => w.Value).ToArray() };
		}

		/// <summary>
		/// Symmetric 11-tap kernel peaking at 1.0 in the middle, used for both profile and edge
		/// curve smoothing.
		/// </summary>
		private static float[] SMOOTH_KERNEL = new[]{0.1f, 0.3f, 0.5f, 0.7f, 0.9f, 1.0f, 0.9f, 0.7f, 0.5f, 0.3f, 0.1f};


		/// <summary>
		/// Dispatches on pixel format; only 8-bit, unsigned 16-bit and signed 16-bit buffers are
		/// supported, others throw.
		/// </summary>
		private Welsario.Graph.Curve CurveFromTrace(Welsario.Imaging.ImageBuffer traceBuffer, int y)
		{
			if (traceBuffer.Format == Welsario.Imaging.PixelFormat.Y)
				return CurveFromTrace_Y(traceBuffer, y);

			if (traceBuffer.Format == Welsario.Imaging.PixelFormat.Y2)
				return CurveFromTrace_Y2(traceBuffer, y);

			if (traceBuffer.Format == Welsario.Imaging.PixelFormat.sY2)
				return CurveFromTrace_sY2(traceBuffer, y);

			throw new ArgumentException("Not supported format:" + traceBuffer.Format);
		}

		/// <summary>
		/// Copies row y into floats through Pitch, with x values 0 to Width - 1; the Y2 and sY2
		/// versions differ only in the element type read.
		/// </summary>
		private unsafe Welsario.Graph.Curve CurveFromTrace_Y(Welsario.Imaging.ImageBuffer traceBuffer, int y)
		{
			var traceData = new float[traceBuffer.Width];
			int rowOffset = traceBuffer.Pitch * y;
			var ptr = new IntPtr(traceBuffer.Pointer.ToInt64() + rowOffset);
			byte* ptr_val = (byte*)ptr.ToPointer();
			for (int i = 0; i < traceBuffer.Width; i++)
			{
				traceData[i] = ptr_val[i];
			}

			return new Welsario.Graph.Curve(new float[traceBuffer.Width].Select((w, index) => (float)index).ToArray(), traceData);
		}

		private unsafe Welsario.Graph.Curve CurveFromTrace_Y2(Welsario.Imaging.ImageBuffer traceBuffer, int y)
		{
			var traceData = new float[traceBuffer.Width];
			int rowOffset = traceBuffer.Pitch * y;
			var ptr = new IntPtr(traceBuffer.Pointer.ToInt64() + rowOffset);
			ushort* ptr_val = (ushort*)ptr.ToPointer();
			for (int i = 0; i < traceBuffer.Width; i++)
			{
				traceData[i] = ptr_val[i];
			}

			return new Welsario.Graph.Curve(new float[traceBuffer.Width].Select((w, index) => (float)index).ToArray(), traceData);
		}

		private unsafe Welsario.Graph.Curve CurveFromTrace_sY2(Welsario.Imaging.ImageBuffer traceBuffer, int y)
		{
			var traceData = new float[traceBuffer.Width];
			int rowOffset = traceBuffer.Pitch * y;
			var ptr = new IntPtr(traceBuffer.Pointer.ToInt64() + rowOffset);
			short* ptr_val = (short*)ptr.ToPointer();
			for (int i = 0; i < traceBuffer.Width; i++)
			{
				traceData[i] = ptr_val[i];
			}

			return new Welsario.Graph.Curve(new float[traceBuffer.Width].Select((w, index) => (float)index).ToArray(), traceData);
		}

		/// <summary>
		/// Finds the lowest point of the smoothed profile, then the steepest fall to its left and
		/// the steepest rise from it onward. Returns their midpoint and distance: edges at 8 and 20
		/// give center 14 and width 12.
		/// </summary>
		private KeyValuePair<float, float> GetTraceInfo(Welsario.Graph.Curve traceCurve)
		{
			var smoothed = Welsario.MultiVox.Utils.Math.SmoothCurve(traceCurve, SMOOTH_KERNEL);
			var diff = Welsario.MultiVox.Utils.Math.DiffCurve(smoothed).ToArray().Select(w => w.Y).ToArray();
			int firstMin = smoothed.ToArray().Select(w => w.Y).MinIndex();
			var leftSub = diff.Take(firstMin).ToArray();
			var rigthSub = diff.Skip(firstMin).Take(diff.Count() - firstMin).ToArray();

			int bLeft = leftSub.MinIndex() ;
			int bRight = firstMin + rigthSub.MaxIndex();

			return new KeyValuePair<float, float>((bLeft + bRight) / 2f, bRight - bLeft);
		}

		/// <summary>
		/// For each path point, builds an inverted matrix mapping one output row onto the line
		/// through that point along its normal, then samples that row from the image with bilinear
		/// interpolation. The output is 2 * image_width wide with one row per point, and the
		/// normals and row start points are returned for mapping back.
		/// </summary>
		private static Welsario.Imaging.ImageBuffer BuildTraceImage(Welsario.Imaging.Image image, int image_width,
		                                                 Welsario.MultiVox.Base.LAMath.Vector2[] r_Points,
		                                                 out Welsario.Imaging.Matrix2D[] matrices,
		                                                 out Welsario.MultiVox.Base.LAMath.Vector2[] vxVectors,
		                                                 out Welsario.MultiVox.Base.LAMath.Vector2[] p0pnts)
		{
			float width = image_width * System.Math.Min(image.Scale.Width, image.Scale.Height);
			var mtxs_res = new List<Welsario.Imaging.Matrix2D>(r_Points.Length);
			var retAngles = new List<Welsario.MultiVox.Base.LAMath.Vector2>();
			var shifts = new List<Welsario.MultiVox.Base.LAMath.Vector2>();
			for (int i = 0; i < r_Points.Length; i++)
			{
				Welsario.MultiVox.Base.LAMath.Vector2 pnt = r_Points[i];
				Welsario.MultiVox.Base.LAMath.Vector2 curPoint;
				Welsario.MultiVox.Base.LAMath.Vector2 prevPoint;
				// The direction runs to the next point; the last point reuses the final segment's
				// direction.
				if (i < r_Points.Length - 1)
				{
					curPoint = r_Points[i];
					prevPoint = r_Points[i + 1];
				}
				else
				{
					curPoint = r_Points[i - 1];
					prevPoint = r_Points[i];
				}
				var vx = (prevPoint - curPoint).Normalize();
				var lVxv = new Welsario.MultiVox.Base.LAMath.Vector3(vx.X, vx.Y, 0);
				var lVxz = new Welsario.MultiVox.Base.LAMath.Vector3(0, 0, 1);
				// (vx, vy, 0) crossed with (0, 0, 1) is (vy, -vx, 0), so direction (1, 0) gives
				// normal (0, -1).
				var vectorNormLine = lVxv.CrossProduct(lVxz).Normalize();
				var nvect0 = new Welsario.MultiVox.Base.LAMath.Vector2(vectorNormLine.X, vectorNormLine.Y);
				var vectorNormLine2 = (-1 * vx);
				//matrixgen
				var p0 = pnt - width / 2 * nvect0;
				retAngles.Add(nvect0);
				shifts.Add(p0);
				var matrix = new Welsario.Imaging.Matrix2D(
						(float)nvect0.X / 2, (float)nvect0.Y / 2,
						(float)vectorNormLine2.X / 2, (float)vectorNormLine2.Y / 2,
						(float)p0.X / image.Scale.Width, (float)p0.Y / image.Scale.Height);
				matrix.Invert();
				mtxs_res.Add(matrix);
			}

			matrices = mtxs_res.ToArray();
			vxVectors = retAngles.ToArray();
			p0pnts = shifts.ToArray();
			var transform = new Welsario.Math.MV3DMath.ImageTransformInterp(System.Drawing.Drawing2D.InterpolationMode.Bilinear);
			var result_image = new Welsario.Imaging.ImageBuffer(image_width * 2, r_Points.Length, image.Format);
			for (int i = 0; i < result_image.Height; i++)
			using (var subBuff = result_image.GetSubImage(new Rectangle(0, i, result_image.Width, 1)))
			{
				var mxFull = matrices[i].Clone();
				using (var dbs = DirectImageBufferProxy.GetBufferScope(image.Data))
					transform.TransformImage(dbs.Buffer, subBuff, mxFull);
			}
			return result_image;
		}
		#endregion

        #region IDisposable Members

        /// <summary>
        /// After the base Dispose, the settings handlers added in the constructor are removed, and
        /// each window property is set to null so that its setter detaches the window's handlers.
        /// </summary>
        void IDisposable.Dispose()
        {
            Dispose();
            SerializableSettings<XASettings>.Instance.UseMiddleSubtractionChanged -= new EventHandler(Instance_UseMiddleSubtractionChanged);
            SerializableSettings<XASettings>.Instance.SynchronizeIndicesChanged -= new EventHandler(Instance_SynchronizeIndicesChanged);
            SerializableSettings<XASettings>.Instance.UseThresholdChanged -= new EventHandler(Instance_UseThresholdChanged);
            SerializableSettings<XASettings>.Instance.UseFiltrationChanged -= new EventHandler(Instance_UseMedianChanged);
            SerializableSettings<XASettings>.Instance.UseHQAccumulationChanged -= new EventHandler(Instance_UseHQAccumulationChanged);
            SerializableSettings<XASettings>.Instance.AddMaskToAccumulationChanged -= new EventHandler(Instance_AddMaskToAccumulationChanged);
            SerializableSettings<XASettings>.Instance.UseOnlyNegativeValuesChanged -= new EventHandler(Instance_UseOnlyNegativeValuesChanged);
            SerializableSettings<XASettings>.Instance.UseFrameAutoLUTChanged -= Instance_UseFrameAutoLUTChanged;
            this.MaskImageWnd = null;
            this.SubtractImageWnd = null;
            this.AccImageWnd = null;
            this.RealImageWnd = null;
        }

        #endregion

		private const float ADDSCALE_FACTOR = 2;
	}
}
