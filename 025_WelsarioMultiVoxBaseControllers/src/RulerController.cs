/*
 * Draws metric rulers over image windows. The controller handles each window's
 * PaintGraphicsOverlays event. When the ShowRulers setting is on and the window has a frame, it
 * sizes two axis objects from the window's client-to-metric transform and draws them from the
 * bottom-left corner of the client area. One menu item toggles the setting, which is saved and
 * pushed back to the menu and to every window through ShowRulersChanged. Ruler parameter changes
 * rebuild the axes. The static DrawRulers uses none of this state and frames a rectangle with
 * ticks, labels and an optional grid on all four sides.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Welsario.Imaging;
using Welsario.Imaging.Windows;
using Welsario.Imaging.Base;
using Welsario.Graph;
using Welsario.Framework;
using Welsario.MultiVox.Base;
using LocalSettings = Welsario.MultiVox.Configuration.LocalSettings;
using Overlay = Welsario.Imaging.Overlay;

namespace Welsario.MultiVox.BaseControllers {
	using Math = System.Math;
	/// <summary>
	/// Контроллер, к ведающий показом линеек в снимке
	/// </summary>
	public class RulerController : GroupController<IMeasureHandlerWnd> {

		/// <summary>
		/// Axis that never draws major labels, so only the line and ticks appear.
		/// </summary>
		private class HorizontalRuler : HorizontalAxis {
			protected override bool CanDrawMajorLabel(float labelValue) {
				return false;
			}
		}

		/// <summary>
		/// Vertical counterpart with the same label suppression.
		/// </summary>
		private class VerticalRuler : VerticalAxis {
			protected override bool CanDrawMajorLabel(float labelValue) {
				return false;
			}
		}

		/// <summary>
		/// Конструктор
		/// </summary>
		public RulerController() {
			m_Menu = new ToolStripMenuItem();
			m_MenuItem_ShowRulers = (ToolStripMenuItem)m_Menu.DropDownItems.Add(Properties.Resources.String_RulerController_Rulers, null, OnShowRulers);

            // The axes must exist before the first paint, since the paint handler reads m_XRuler's
            // label font.
            InitRulers();
			SerializableSettings<ControllersSettings>.Instance.RulerParametersChanged += Instance_RulerParametersChanged;

			m_MenuItem_ShowRulers.Checked = SerializableSettings<ControllersSettings>.Instance.ShowRulers;
			// Keeps the menu check in step when the setting is changed elsewhere.
			SerializableSettings<ControllersSettings>.Instance.ShowRulersChanged += (a, b) =>
			{
				m_MenuItem_ShowRulers.Checked = SerializableSettings<ControllersSettings>.Instance.ShowRulers;
			};
			// Writes the check back to the setting and saves it; OnShowRulers relies on this to
			// change what the paint handler reads.
			m_MenuItem_ShowRulers.CheckedChanged += (a,b) =>
			{
				SerializableSettings<ControllersSettings>.Instance.ShowRulers = m_MenuItem_ShowRulers.Checked;
				SerializableSettings<ControllersSettings>.Instance.Save();
			};
			// Repaints overlays on every window, not only the active ones, whenever the setting
			// changes.
			SerializableSettings<ControllersSettings>.Instance.ShowRulersChanged += (a, b) =>
			{
				foreach (IControllerWindow window in Windows)
				{
					((IUpdateOverlaysContainer)(IPaintViewSheetWindow)window).UpdateOverlays(true);
				}
			};
		}

		/// <summary>
		/// Rebuilds both axes so a new tick length or color takes effect, then repaints every
		/// window.
		/// </summary>
		void Instance_RulerParametersChanged(object sender, EventArgs e) {
			InitRulers();
			foreach (IControllerWindow window in Windows) {
				((IUpdateOverlaysContainer)(IPaintViewSheetWindow)window).UpdateOverlays(true);
			}
		}

		/// <summary>
		/// New axis instances replace the old ones rather than being updated in place.
		/// </summary>
		private void InitRulers() {
			m_XRuler = new HorizontalRuler { ShowLabel = false, ShowLegend = false };
			m_YRuler = new VerticalRuler { ShowLabel = false, ShowLegend = false };

			InitRuler(m_XRuler);
			InitRuler(m_YRuler);
		}

        /// <summary>
        /// Applies the settings shared by both axes; spacing and range are set on each paint in
        /// DrawRuler.
        /// </summary>
        private static void InitRuler(Axis ruler) {
			ruler.MajorTickFirst = 0;
			ruler.MajorTickProperties.Length = SerializableSettings<ControllersSettings>.Instance.RulerTickLength;
			ruler.MajorTickProperties.Location = Alignment.Middle;
			ruler.MajorTickProperties.LabelLocation = Alignment.Middle;
			ruler.LineProperties.Color = SerializableSettings<ControllersSettings>.Instance.RulerColor;
        }

		/// <summary>
		/// Свойство, позволяющее получить и установить окно смотрения снимков.
		/// </summary>
		public ISheetView SheetView {
			get {
				return m_SheetView;
			}
			set {
				m_SheetView = value;
			}
		}

		/// <summary>
		/// Flipping the check fires CheckedChanged, which stores and saves ShowRulers. The loop
		/// then repaints only the active windows and records the new state per window in
		/// LocalSettings, keyed by window index.
		/// </summary>
		private void OnShowRulers(object sender, EventArgs e) {
			m_MenuItem_ShowRulers.Checked = !m_MenuItem_ShowRulers.Checked;

			foreach (IMeasureHandlerWnd window in ActiveWindows) {
				((IUpdateOverlaysContainer)window).UpdateOverlays(true);
				SerializableSettings<LocalSettings>.Instance.WindowInfo[window.Index].ShowRulers = m_MenuItem_ShowRulers.Checked;
			}
		}

		/// <summary>
		/// Подключает окно, работаем с его событием PaintGraphicOverlays
		/// </summary>
		/// <param name="window">Окно</param>
		protected override void RegisterWindow(IMeasureHandlerWnd window) {
			((IPaintGraphicsOverlays)window).PaintGraphicsOverlays += new PaintEventHandler(window_PaintGraphicsOverlays);
		}

		/// <summary>
		/// Отключает окно, отключаемся от его события PaintGraphicOverlays
		/// </summary>
		/// <param name="window">Окно</param>
		protected override void UnRegisterWindow(IMeasureHandlerWnd window) {
			((IPaintGraphicsOverlays)window).PaintGraphicsOverlays -= new PaintEventHandler(window_PaintGraphicsOverlays);
		}

		/// <summary>
		/// Обрабатывает событие PaintGraphicsOverlays.
		/// Выводим линейки
		/// </summary>
		/// <param name="sender">Окно</param>
		/// <param name="e"></param>
		private void window_PaintGraphicsOverlays(object sender, PaintEventArgs e) {
			IMeasureHandlerWnd window = (IMeasureHandlerWnd)sender;

			// Nothing is drawn when rulers are off or the window has no frame.
			if (SerializableSettings<ControllersSettings>.Instance.ShowRulers && window.Frame != null) {
				// Transforming a one-pixel horizontal vector gives pixSize, the metric length of
				// one client pixel; both axes use this horizontal value.
				Overlay.Vector pixelSize = new Overlay.Vector(1, 0);
				pixelSize.Transform(window.TransformClientMetric);
				float pixSize = pixelSize.Scalar;

				// numsNum is the metric width of four-digit text in the label font, the room one
				// label would need.
				pixelSize = new Overlay.Vector(e.Graphics.MeasureString("0000", m_XRuler.MajorTickProperties.LabelFont).Width, 0);
				pixelSize.Transform(window.TransformClientMetric);
				float numsNum = pixelSize.Scalar;

				// tickSpacing is the smallest power of ten not below the metric length of ten
				// pixels, so major ticks are at least ten pixels apart. For example, pixSize 0.3
				// gives log10(3) ≈ 0.48, ceiling 1, spacing 10.
				float tickSpacing = (float)Math.Pow(10, Math.Ceiling(Math.Log10(pixSize * 10)));

				// Counts how many ticks one label needs, then snaps the count: above 20 becomes
				// 25, 3 to 20 becomes 5, and 1 or 2 stay. For example, numsNum 8.4 with spacing 1
				// gives 9, then 5.
				int labelFreq = (int)Math.Ceiling(numsNum / tickSpacing);
				if (labelFreq > 20)
					labelFreq = 25;
				else if (labelFreq > 2)
					labelFreq = 5;

				// The client area is inset by the border width on every side; the extra -1 keeps
				// the right and bottom edges inside the window.
				int borderWidth = SerializableSettings<ControllersSettings>.Instance.BorderWidth;
				Rectangle clRect = new Rectangle(
					borderWidth,
					borderWidth,
					window.Width - borderWidth * 2 - 1,
					window.Height - borderWidth * 2 - 1);

				// Both rulers start at the bottom-left corner; the horizontal one spans the width
				// and the vertical one the height.
				Point loc = new Point(clRect.Left, clRect.Bottom);
				DrawRuler(m_XRuler, e.Graphics, loc, clRect.Width, pixSize, tickSpacing, labelFreq);
				DrawRuler(m_YRuler, e.Graphics, loc, clRect.Height, pixSize, tickSpacing, labelFreq);
			}
		}

		/// <summary>
		/// Turns the pixel length into a metric length and configures the axis for that range
		/// before drawing it from 0 to logicSize.
		/// </summary>
		private static void DrawRuler(Axis ruler, Graphics g, Point location, int length, float pixSize, float tickSpacing, int labelFrequency) {
            float logicSize = length * pixSize;

			ruler.MinorTickProperties.Location = Alignment.Middle;
			ruler.MajorTickSpacing = tickSpacing;
			ruler.MajorTickProperties.Length = SerializableSettings<ControllersSettings>.Instance.RulerTickLength;
			// The last major tick is the metric length rounded up to a multiple of ten; for
			// example, 512 pixels at 0.3 gives 153.6, then 160.
			ruler.MajorTickLast = (float)Math.Ceiling(logicSize / 10) * 10;
			ruler.MajorTickProperties.LabelFrequency = labelFrequency;
			// Minor ticks are half as long as major ticks, with five divisions between majors.
			ruler.MinorTickProperties.Length = SerializableSettings<ControllersSettings>.Instance.RulerTickLength / 2;
			ruler.MinorTickDivisions = 5;

			ruler.Draw(g, location, length, 0, logicSize);
		}

        /// <summary>
        /// Paints a white frame on rectangle, with ticks and numeric labels on all four edges. When
        /// drawGrid is set, faint grid lines run from the top and left major ticks. The
        /// metric-to-graphics transform sets the scale, and labels count metric units from the left
        /// or top edge.
        /// </summary>
        public static void DrawRulers(Graphics gr, Rectangle rectangle, Matrix2D transformMetricToGraphics, float tickSize, bool drawGrid)
        {
            // Ticks are scaled down to 70%, and the label font uses half of the scaled size.
            tickSize *= 0.7f;

            // pS1 and pS2 are 0.1 and 1 metric unit along each axis; after the transform, their
            // Scalar is that length in graphics pixels.
            Overlay.Vector pS1_0 = new Overlay.Vector(0.1f, 0);
            Overlay.Vector pS2_0 = new Overlay.Vector(1.0f, 0);

            pS2_0.Transform(transformMetricToGraphics);
            pS1_0.Transform(transformMetricToGraphics);

            Overlay.Vector pS1_90 = new Overlay.Vector(0, 0.1f);
            Overlay.Vector pS2_90 = new Overlay.Vector(0, 1.0f);
            pS2_90.Transform(transformMetricToGraphics);
            pS1_90.Transform(transformMetricToGraphics);
            int ii = 0;
            float pixSizeMetric_0 = 1;
            float pixSizeMetric_90 = 1;
            // Sets the step factor. If a tenth of a unit already spans more than 50 pixels, the
            // factor drops once to 0.1. It then grows tenfold until a minor step is at least 5
            // pixels. For example, 0.1 unit = 2 pixels gives factor 10, minor steps of 20 pixels,
            // major steps of 200 pixels and labels 10, 20 and so on.
            if (pixSizeMetric_0*pS1_0.Scalar > 50)
            {
                pixSizeMetric_0 = pixSizeMetric_0 * 0.1f;
            }
            if (pixSizeMetric_90 * pS1_90.Scalar > 50)
            {
                pixSizeMetric_90 = pixSizeMetric_90 * 0.1f;
            }

            while (pixSizeMetric_0 * pS1_0.Scalar < 5 )
            {
                pixSizeMetric_0 = pixSizeMetric_0 * 10.0f;
            }
            while (pixSizeMetric_90 * pS1_90.Scalar < 5)
            {
                pixSizeMetric_90 = pixSizeMetric_90 * 10.0f;
            }

            // The font, brush and pens are disposed when drawing ends.
            using (Font f = new Font(SystemFonts.DefaultFont.FontFamily, tickSize / 2.0f))
            {
                using (Brush b = new SolidBrush(Color.White))
                {
                    // The grid pen is white with alpha 20 of 255, so grid lines stay faint.
                    using (Pen bgrayPen = new Pen(Color.FromArgb(20, 255, 255, 255)))
                    {

                        using (Pen p = new Pen(Color.White, 1))
                        {


                            // Frame lines; the right and bottom edges are drawn one pixel inside
                            // the rectangle.
                            gr.DrawLine(p, rectangle.Left, rectangle.Top, rectangle.Right, rectangle.Top);
                            gr.DrawLine(p, rectangle.Left, rectangle.Top, rectangle.Left, rectangle.Bottom);
                            gr.DrawLine(p, rectangle.Right - 1, rectangle.Top, rectangle.Right - 1, rectangle.Bottom);
                            gr.DrawLine(p, rectangle.Left, rectangle.Bottom - 1, rectangle.Right, rectangle.Bottom - 1);





                            ii = 0;
                            // Top-edge minor ticks; every fifth one, counted from the left edge,
                            // is longer (0.7 against 0.5 of tickSize).
                            for (float x = rectangle.Left; x < rectangle.Right; x = x + pixSizeMetric_0 * pS1_0.Scalar, ii++)
                            {
                                if (ii % 5 == 0)
                                {
                                    gr.DrawLine(p, x, rectangle.Top, x, rectangle.Top + tickSize * 0.7f);
                                }
                                else
                                {
                                    gr.DrawLine(p, x, rectangle.Top, x, rectangle.Top + tickSize * 0.5f);
                                }
                            }
                            // Major ticks at full tickSize, with labels below them. Each value is
                            // the pixel offset divided by pixels per unit, rounded and formatted
                            // to one decimal when the factor is below 1, otherwise to a whole
                            // number. The zero at the origin is skipped by txt > 0.
                            for (float x = rectangle.Left; x < rectangle.Right; x = x + pixSizeMetric_0 * pS2_0.Scalar)
                            {
                                gr.DrawLine(p, x, rectangle.Top, x, rectangle.Top + tickSize);
                                if (drawGrid)
                                {
                                    gr.DrawLine(bgrayPen, x, rectangle.Top, x, rectangle.Bottom);
                                }
                                float txt = (x - rectangle.Left) / pS2_0.Scalar;
                                txt = (float)Math.Round(txt, pixSizeMetric_0 < 1 ? 1 : 0);
                                if (txt > 0)
                                {
                                    SizeF size = gr.MeasureString(txt.ToString(pixSizeMetric_0 < 1 ? "n1" : "n0"), f);
                                    gr.DrawString(txt.ToString(pixSizeMetric_0 < 1 ? "n1" : "n0"), f, b, x - size.Width / 2.0f, rectangle.Top + tickSize * 1.1f);
                                }

                            }
                            ii = 0;
                            // The bottom edge repeats the top ticks pointing upward, with labels
                            // above them and no grid.
                            for (float x = rectangle.Left; x < rectangle.Right; x = x + pixSizeMetric_0 * pS1_0.Scalar, ii++)
                            {
                                if (ii % 5 == 0)
                                {
                                    gr.DrawLine(p, x, (rectangle.Bottom - tickSize * 0.7f), x, rectangle.Bottom);
                                }
                                else
                                {
                                    gr.DrawLine(p, x, (rectangle.Bottom - tickSize * 0.5f), x, rectangle.Bottom);
                                }
                            }
                            for (float x = rectangle.Left; x < rectangle.Right; x = x + pixSizeMetric_0 * pS2_0.Scalar)
                            {

                                gr.DrawLine(p, x, (rectangle.Bottom - tickSize), x, rectangle.Bottom);

                                float txt = (x - rectangle.Left) / pS2_0.Scalar;
                                txt = (float)Math.Round(txt, pixSizeMetric_0 < 1 ? 1 : 0);
                                if (txt > 0)
                                {
                                    SizeF size = gr.MeasureString(txt.ToString(pixSizeMetric_0 < 1 ? "n1" : "n0"), f);
                                    gr.DrawString(txt.ToString(pixSizeMetric_0 < 1 ? "n1" : "n0"), f, b, x - size.Width / 2.0f, rectangle.Bottom - tickSize * 1.1f - size.Height);
                                }

                            }

                            ii = 0;
                            // The left edge uses the vertical vectors and factor, measuring
                            // downward from the top.
                            for (float x = rectangle.Top; x < rectangle.Bottom; x = x + pixSizeMetric_90 * pS1_90.Scalar, ii++)
                            {
                                if (ii % 5 == 0)
                                {
                                    gr.DrawLine(p, rectangle.Left, x, rectangle.Left + tickSize * 0.7f, x);
                                }
                                else
                                {
                                    gr.DrawLine(p, rectangle.Left, x, rectangle.Left + tickSize * 0.5f, x);
                                }
                            }
                            // Draws the left frame line again over the ticks.
                            gr.DrawLine(p, rectangle.Left, rectangle.Top, rectangle.Left, rectangle.Bottom);
                            for (float x = rectangle.Top; x < rectangle.Bottom; x = x + pixSizeMetric_90 * pS2_90.Scalar)
                            {
                                gr.DrawLine(p, rectangle.Left, x, rectangle.Left + tickSize, x);
                                if (drawGrid)
                                {
                                    gr.DrawLine(bgrayPen, rectangle.Left, x, rectangle.Right, x);
                                }
                                float txt = (x - rectangle.Top) / pS2_90.Scalar;
                                txt = (float)Math.Round(txt, pixSizeMetric_90 < 1 ? 1 : 0);
                                if (txt > 0)
                                {
                                    SizeF size = gr.MeasureString(txt.ToString(pixSizeMetric_90 < 1 ? "n1" : "n0"), f);
                                    gr.DrawString(txt.ToString(pixSizeMetric_90 < 1 ? "n1" : "n0"), f, b, rectangle.Left + tickSize * 1.1f, x - size.Height / 2.0f);
                                }

                            }
                            ii = 0;
                            // Right-edge ticks point inward, with labels placed to their left.
                            for (float x = rectangle.Top; x < rectangle.Bottom; x = x + pixSizeMetric_90 * pS1_90.Scalar, ii++)
                            {
                                if (ii % 5 == 0)
                                {
                                    gr.DrawLine(p, rectangle.Right - tickSize * 0.7f, x, rectangle.Right, x);
                                }
                                else
                                {
                                    gr.DrawLine(p, rectangle.Right - tickSize * 0.5f, x, rectangle.Right, x);
                                }

                            }
                            for (float y = rectangle.Top; y < rectangle.Bottom; y = y + pixSizeMetric_90 * pS2_90.Scalar)
                            {

                                gr.DrawLine(p, rectangle.Right - tickSize, y, rectangle.Right, y);

                                float txt = (y - rectangle.Top) / pS2_90.Scalar;

                                txt = (float)Math.Round(txt, pixSizeMetric_90 < 1 ? 1 : 0);
                                if (txt > 0)
                                {
                                    SizeF size = gr.MeasureString(txt.ToString(pixSizeMetric_90 < 1 ? "n1" : "n0"), f);
                                    gr.DrawString(txt.ToString(pixSizeMetric_90 < 1 ? "n1" : "n0"), f, b, rectangle.Right - tickSize * 1.1f - size.Width, y - size.Height / 2.0f);
                                }

                            }


                        }
                    }
                }
            }
        }


		/// <summary>
		/// Свойство, возвращающее список пунктов меню для главного окна программы
		/// </summary>
		public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems {
			// Builds a new dictionary on each call, exposing the drop-down items of the hidden
			// root item under ViewOptions.
			get { return new Dictionary<MenuCategory, ToolStripItemCollection>() { { MenuCategory.ViewOptions, m_Menu.DropDownItems } }; }
		}

		/// <summary>
		/// Свойство, возвращающее пользоватльский компонент для окна с двумя вкладками
		/// </summary>
		public override UserControl UserControl {
			get { return null; }
		}

		#region поля

		/// <summary>
		/// Never shown itself; it only holds the drop-down items.
		/// </summary>
		private ToolStripMenuItem m_Menu;
		private ToolStripMenuItem m_MenuItem_ShowRulers;
		/// <summary>
		/// Only stored and returned by SheetView; nothing here reads it.
		/// </summary>
		private ISheetView m_SheetView;

		/// <summary>
		/// Replaced by InitRulers whenever the ruler parameters change.
		/// </summary>
		private HorizontalRuler m_XRuler;
		private VerticalRuler m_YRuler;

		#endregion

	}
}
