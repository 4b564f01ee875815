/*
 * Draws a two-handle range slider into a bitmap that a docked PictureBox shows. Handle positions
 * are pixels. LowValue and HighValue convert them on each read through ToValue and ToPosition,
 * which map the pixels Margin to Margin + TrackWidth linearly onto Minimum to Maximum. UpdateImage
 * clamps the handles and repaints on resize and range changes. While m_Updating is set,
 * UpdateImage returns at once. PositionChanged from either handle is passed on as ValuesChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Welsario.Windows.Controls
{
	/// <summary>
	/// A track bar with two handles that mark a range [LowValue, HighValue] within
	/// [Minimum, Maximum].
	/// </summary>
	public class TwoSidedTrackBar : UserControl
	{
		internal PictureBox pictureBox;
		private HDragger m_Low;
		private HDragger m_High;
		private int m_Minimum = 0;
		private int m_Maximum = 100;
		private bool m_Updating;

		public event EventHandler ValuesChanged;

		public TwoSidedTrackBar()
		{
			pictureBox = new PictureBox();
			pictureBox.Dock = DockStyle.Fill;
			Controls.Add(pictureBox);
			Size = new Size(150, 20);
			m_Updating = true;
			m_Low = new HDragger(this);
			m_High = new HDragger(this);
			m_Low.Position = Margin;
			// With Width 150, the high handle starts at 146, the right end of the 142-pixel track.
			m_High.Position = Width - Margin;
			m_Updating = false;
			m_Low.PositionChanged += new EventHandler(Dragger_PositionChanged);
			m_High.PositionChanged += new EventHandler(Dragger_PositionChanged);
			UpdateImage();
		}

		/// <summary>
		/// This hides Control.Margin with a fixed 4-pixel inset at each end; every Margin in this
		/// class means this constant.
		/// </summary>
		private new const int Margin = 4;

		private int TrackWidth
		{
			// The value is at least 1, so ToValue and ToPosition never divide by zero when the
			// control is 8 pixels wide or less.
			get { return Math.Max(1, Width - 2 * Margin); }
		}

		public int Minimum
		{
			get { return m_Minimum; }
			set { m_Minimum = value; UpdateImage(); }
		}

		public int Maximum
		{
			get { return m_Maximum; }
			set { m_Maximum = value; UpdateImage(); }
		}

		private int ToValue(int position)
		{
			if (m_Maximum == m_Minimum)
				return m_Minimum;
			// Example: Width 150, range 0 to 100, position 75 gives 0 + round(71 * 100 / 142) =
			// 50. The result is then clamped into the range.
			int value = m_Minimum + (int)Math.Round((double)(position - Margin) * (m_Maximum - m_Minimum) / TrackWidth);
			return Math.Min(m_Maximum, Math.Max(m_Minimum, value));
		}

		private int ToPosition(int value)
		{
			if (m_Maximum == m_Minimum)
				return Margin;
			return Margin + (int)Math.Round((double)(value - m_Minimum) * TrackWidth / (m_Maximum - m_Minimum));
		}

		public int LowValue
		{
			get { return ToValue(m_Low.Position); }
			// The value is clamped between Minimum and the current HighValue, so the low handle
			// cannot pass the high one. When moving the range upward, set HighValue first.
			set { m_Low.Position = ToPosition(Math.Min(Math.Max(value, m_Minimum), HighValue)); }
		}

		public int HighValue
		{
			get { return ToValue(m_High.Position); }
			set { m_High.Position = ToPosition(Math.Max(Math.Min(value, m_Maximum), LowValue)); }
		}

		private void Dragger_PositionChanged(object sender, EventArgs e)
		{
			if (ValuesChanged != null)
				ValuesChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Keeps both handles on the track and in order, then redraws.
		/// </summary>
		internal void UpdateImage()
		{
			if (m_Updating || m_Low == null || m_High == null || Width <= 0 || Height <= 0)
				return;
			m_Updating = true;
			int right = Margin + TrackWidth;
			if (m_Low.Position < Margin) m_Low.Position = Margin;
			if (m_High.Position > right) m_High.Position = right;
			// Both ends are clamped to the track before the low handle is pulled back to the high
			// one, so the handles stay in order.
			if (m_Low.Position > m_High.Position) m_Low.Position = m_High.Position;
			m_Updating = false;

			Bitmap bitmap = new Bitmap(Width, Height);
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				g.Clear(BackColor);
				int y = Height / 2;
				g.DrawLine(SystemPens.ControlDark, Margin, y, right, y);
				g.FillRectangle(SystemBrushes.Highlight, m_Low.Position, y - 2, m_High.Position - m_Low.Position, 4);
				m_Low.Draw(g);
				m_High.Draw(g);
			}
			// The old bitmap is disposed only after the new one is assigned, so the PictureBox
			// never shows a disposed image.
			Image old = pictureBox.Image;
			pictureBox.Image = bitmap;
			if (old != null)
				old.Dispose();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			UpdateImage();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				m_Low.Dispose();
				m_High.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
