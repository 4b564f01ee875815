/*
 * A color picker control draws a hue ring around a triangle in which position picks the mix of
 * white, black and the pure hue. The ring bitmap depends only on the control size, while the
 * triangle bitmap is rebuilt whenever the hue changes. A left press chooses which part is being
 * dragged. Each mouse move stores the pointer and starts a short timer, and the tick applies the
 * latest stored position for that drag mode. The hue (m_Hue, 0–255), the cursor (m_X, m_Y) and the
 * triangle corners are shared by painting, hit-testing and color lookup, so the corners must be
 * computed before either bitmap or any color is derived.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace Welsario.Windows.Controls
{
	public partial class ColorSelector : UserControl
	{
		#region Constructor
		public ColorSelector()
		{
			// Must run first because it creates the timer that OnMouseMove starts.
			InitializeComponent();
			
			// The corners set the size of the square drawing area and of the triangle, which both
			// bitmaps and CurrentColor depend on.
			ComputeTriangleCorners();
			
			// cache hue colors
			HueColors = GenerateHueBitmap();
			
			// set default color
			this.m_Hue = 0;
			// At column p3.X the triangle shows the pure hue, so the default color is the full
			// color for hue 0, which HSLColor makes red.
			this.m_X = this.m_p3.X;
			this.m_Y = this.m_p3.Y;
			
			MakeSaturationColors(this.m_Hue);
			
			// Remembered so OnResize can place the same color again in the resized triangle.
			this.m_Color = CurrentColor();
			
			this.mode = Mode.None;
			this.m_MousePosition = new Point(0, 0);
		}
		#endregion 
		
		#region Properties 
		/// <summary>
		/// The getter reads the color under the cursor each time, not the remembered m_Color.
		/// </summary>
		public Color Color
		{
			get
			{
				return CurrentColor();
			}
			set
			{
				SetColor(value);
			}
		}
		
		int Hue
		{
			get
			{
				return m_Hue;
			}
			set
			{
				// The triangle bitmap must be rebuilt for the new hue before the repaint that
				// OnColorMoved requests.
				m_Hue = value;
				MakeSaturationColors(m_Hue);
				OnColorMoved();
			}
		}
		#endregion 
		
		#region Variables 
		// number of 'steps' in the Hue circle
		int m_Hue;
		/// <summary>
		/// Cursor position in control pixels, kept inside the triangle by clicks, drags and
		/// resizing.
		/// </summary>
		float m_X;
		float m_Y;
		/// <summary>
		/// Side of the square drawing area, the smaller of width and height.
		/// </summary>
		int m_Size;
		/// <summary>
		/// p1 is the top-left corner and p2 the bottom-left corner, sharing one x, and p3 is the
		/// right tip.
		/// </summary>
		Point m_p1;
		Point m_p2;
		Point m_p3;
		/// <summary>
		/// Last color committed by a press or drag, used by OnResize to place the cursor again.
		/// </summary>
		Color m_Color;
		Mode mode;
		Point m_MousePosition;
		Bitmap HueColors;        // circular hue color picker
		Bitmap SaturationColors;
		#endregion 
		
		#region Private Methods 
		/// <summary>
		/// Maps a color to a hue step and a triangle point. For example, white gives min 255 and
		/// diffRatio 0, so the cursor goes near p1; black gives min 0 and ratio 0, so it goes near
		/// p2; the pure hue color gives ratio 1, so it goes to the p3 column.
		/// </summary>
		void SetColor(Color color)
		{
			// GetHue returns degrees, so 120 degrees (green) becomes step 85.
			m_Hue = (int)(color.GetHue() * 255f / 360f);
			
			// this color gives us min=0, max=R-G-B
			Color middle = HSLColor(m_Hue, 255, 128);
			
			// denote z direction, base = 1
			int min = System.Math.Min(color.R, System.Math.Min(color.G, color.B));
			
			// 'd030' - base length
			double baseLength = Length(middle.R, middle.G, middle.B);
			
			// 'd'
			double diffLength = Length(color.R - min, color.G - min, color.B - min);
			
			// we know 'd' and 'd030', so just can proceed with ratio
			double diffRatio = diffLength / baseLength;
			
			// height of virtual isosceles triangle
			int len = this.m_p2.Y - this.m_p1.Y + 1;
			
			// d0 - x=0
			// d3 - x=size-1
			double d = len - 1;
			
			// diffRatio moves the cursor right from the left edge toward p3, in proportion to how
			// far the color is from gray.
			m_X = (int)(this.m_p1.X + (m_p3.X - m_p1.X) * diffRatio + 1);
			// Starting from the bottom edge, the ratio lifts the point toward the middle, and the
			// gray part (min) lifts it toward the top; this matches the white-top, black-bottom
			// layout of MakeSaturationColors.
			m_Y = (int)(m_p2.Y - d * diffRatio / 2 - d * min / 255);
			
			MakeSaturationColors(m_Hue);
			this.Invalidate();
		}
		
		/// <summary>
		/// Raises ColorChanged before repainting, so handlers can read Color at once.
		/// </summary>
		void OnColorMoved()
		{
			if (ColorChanged != null)
				ColorChanged(this, EventArgs.Empty);
			this.Invalidate();
		}
		#endregion 
		
		#region Events 
		public event EventHandler ColorChanged;
		
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			
			// Half the drawing area, which is both the ring's radius and its center coordinate.
			double r = m_Size / 2.0f;
			
			// hue
			e.Graphics.DrawImage(this.HueColors, 0, 0, m_Size, m_Size);
			
			// saturation
			e.Graphics.DrawImage(this.SaturationColors, this.m_p1.X, this.m_p1.Y, SaturationColors.Width, SaturationColors.Height);
			// saturation cursor
			
			// hue cursor
			// convert hue value to radian angle
			double rad = m_Hue * Math.PI / 128.0f;
			// The sine and cosine match the Atan2(dx, dy) used for input, so step 0 points
			// straight down and the angle grows toward +x.
			float xUnit = (float)Math.Sin(rad);
			float yUnit = (float)Math.Cos(rad);
			// Four short ticks form a cross around the triangle cursor, with a gap of 4 px at its
			// center.
			e.Graphics.DrawLine(Pens.Black, this.m_X, this.m_Y - 4, this.m_X, this.m_Y - 8);
			e.Graphics.DrawLine(Pens.Black, this.m_X, this.m_Y + 4, this.m_X, this.m_Y + 8);
			e.Graphics.DrawLine(Pens.Black, this.m_X - 4, this.m_Y, this.m_X - 8, this.m_Y);
			e.Graphics.DrawLine(Pens.Black, this.m_X + 4, this.m_Y, this.m_X + 8, this.m_Y);
			
			// cursors
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			// Radial marker across the 15 px wide ring at the current hue angle.
			e.Graphics.DrawLine(Pens.Black,
			                    (int)(r + xUnit * r),
			                    (int)(r + yUnit * r),
			                    (int)(r + xUnit * (r - 15)),
			                    (int)(r + yUnit * (r - 15))
			                   );
			
			e.Graphics.DrawEllipse(Pens.Black, this.m_X - 3, this.m_Y - 3, 6, 6);
			
			// outline
			using(Pen pen = new Pen(Color.Black, 1.5f)) {
				// Outer edge of the ring; the 1 px less keeps the stroke inside the bitmap.
				e.Graphics.DrawEllipse(pen, 0, 0, this.m_Size - 1, this.m_Size - 1);
				// Inner edge of the ring, inset 15 px on each side to match the ring width used in
				// hit-testing.
				e.Graphics.DrawEllipse(pen, 15, 15, this.m_Size - 31, this.m_Size - 31);
				// The small offsets line the strokes up with the pixel edges of the triangle
				// bitmap.
				e.Graphics.DrawLine(pen, this.m_p1.X - 0.4f, this.m_p1.Y - 0.5f, this.m_p2.X - 0.4f, this.m_p2.Y + 0.5f);
				e.Graphics.DrawLine(pen, this.m_p1.X - 0.4f, this.m_p1.Y - 0.5f, this.m_p3.X + 0.9f, this.m_p3.Y);
				e.Graphics.DrawLine(pen, this.m_p2.X - 0.4f, this.m_p2.Y + 0.5f, this.m_p3.X + 0.9f, this.m_p3.Y);
			}
		}
		
		/// <summary>
		/// The drawing area and the triangle scale with the control, so the cursor and both bitmaps
		/// must be derived again.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			
			ComputeTriangleCorners();
			
			// Uses the setter, so SetColor places the remembered color in the new triangle and
			// rebuilds the triangle bitmap.
			Color = m_Color;
			// move dot if outside
			if(!InTriangle(m_X, m_Y)) {
				// Rounding in SetColor can leave the point just outside the edges, so it is pulled
				// onto the nearest edge.
				PointF pt = NearestToTriangle(m_X, m_Y);
				m_X = pt.X;
				m_Y = pt.Y;
			}
			
			// and update bitmap
			HueColors = GenerateHueBitmap();
			MakeSaturationColors(m_Hue);
			this.Invalidate();
		}
		
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			
			// Only the left button starts a drag.
			if(e.Button != MouseButtons.Left)
				return;
			
			// hue circle
			double r = m_Size / 2.0f;
			double dx = e.X - r;
			double dy = e.Y - r;
			double dist = Math.Sqrt(dx * dx + dy * dy);
			
			// A hit only within the 15 px ring selects hue.
			if(dist >= r - 15 && dist <= r) {
				double angle = Math.Atan2(dx, dy);
				
				if(angle < 0) angle += Math.PI * 2.0f;
				
				// Maps 0..2π onto 0..256; for example, a press to the right of the center gives
				// π/2 and step 64.
				Hue = (int)(angle * 128.0f / Math.PI);
				
				mode = Mode.HueSelection;
				m_Color = CurrentColor();
			}
			
			// saturation selector
			if(InTriangle(e.X, e.Y)) {
				m_X = e.X;
				m_Y = e.Y;
				mode = Mode.SaturationSelection;
				OnColorMoved();
				m_Color = CurrentColor();
			}
		}
		#endregion 
		
		#region Draw Hue Color Bitmap 
		/// <summary>
		/// Builds a square ARGB bitmap in which only pixels within the ring get a color; all others
		/// stay 0, which is fully transparent.
		/// </summary>
		Bitmap GenerateHueBitmap()
		{
			// Bitmap is required to draw image with resize or rotation
			Bitmap bitmap = new Bitmap(this.m_Size, this.m_Size);
			
			// create pixel array, 4-byte (ARGB) per each pixel
			int[] hueColors = new int[this.m_Size * this.m_Size];
			
			// Hue: the basics - from red(0deg) to green(120deg) to blue(240deg)
			int[] rList = new int[256];
			// Lookup tables for the 256 hue steps at full saturation and middle lightness, so the
			// pixel loop makes no HSL calls.
			int[] gList = new int[256];
			int[] bList = new int[256];
			
			for(int h = 0; h < 256; h++) {
				Color color = HSLColor(h, 255, 128);
				rList[h] = color.R;
				gList[h] = color.G;
				bList[h] = color.B;
			}
			
			// circle center 'r' and squared radius for inner ellipse
			double r = (m_Size - 1) / 2.0;
			double r2 = (r - 15) * (r - 15);
			double r3 = r * r;
			
			// p is the row and q the column, and idx advances for every pixel, outside the ring as
			// well, so it stays in row-major order.
			int p = 0, idx = 0;
			
			// iterate all pixels
			for(; p < this.m_Size; p++)
				for(int q = 0; q < this.m_Size; q++) {
				double dx = q - r;
				double dy = p - r;
				
				// get squared distance from the center
				double rr = dx * dx + dy * dy;
				
				// generate color only for inside area
				if(rr >= r2 && rr < r3) {
					// Same angle convention as OnMouseDown and OnPaint, so colors match the
					// marker.
					double angle = Math.Atan2(dx, dy);
					
					if(angle < 0) angle += Math.PI * 2.0f;
					
					// normalize hue value to [0, 255]
					int hue = (int)(angle * 128.0f / Math.PI);
					
					// An angle at or just under 2π can produce 256, so the step is clamped into
					// the table range.
					if(hue < 0) hue = 0;
					
					if(hue > 255) hue = 255;
					
					// note - Color.FromArgb() is way too slow...
					hueColors[idx] = unchecked((int)0xFF000000) | (rList[hue] << 16) | (gList[hue] << 8) | bList[hue];
				}
				
				idx++;
			}
			
			// With 32 bits per pixel each row takes exactly m_Size*4 bytes, so the int array is
			// copied as one block.
			System.Drawing.Imaging.BitmapData bitmapData =
				bitmap.LockBits(new System.Drawing.Rectangle(0, 0, m_Size, m_Size),
				                System.Drawing.Imaging.ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
			IntPtr scan0 = bitmapData.Scan0;
			// copy pixel array into bitmapData
			System.Runtime.InteropServices.Marshal.Copy(hueColors, 0, scan0, m_Size * m_Size);
			bitmap.UnlockBits(bitmapData);
			
			return bitmap;
		}
		#endregion 
		
		#region Triangle 
		/// <summary>
		/// Tests the vertical left edge first, then which side of the edges p1–p3 and p2–p3 the
		/// point lies on, using cross products; points on an edge count as inside.
		/// </summary>
		bool InTriangle(float x, float y)
		{
			if(x < this.m_p1.X)
				return false;
			
			if(x * (this.m_p3.Y - this.m_p1.Y) - y * (this.m_p3.X - this.m_p1.X) >
			        this.m_p1.X * (this.m_p3.Y - this.m_p1.Y) -
			        this.m_p1.Y * (this.m_p3.X - this.m_p1.X))
				return false;
			
			if(x * (this.m_p3.Y - this.m_p2.Y) - y * (this.m_p3.X - this.m_p2.X) <
			        this.m_p2.X * (this.m_p3.Y - this.m_p2.Y) -
			        this.m_p2.Y * (this.m_p3.X - this.m_p2.X))
				return false;
			
			return true;
		}
		
		/// <summary>
		/// Distance between two points in the plane.
		/// </summary>
		double Length(float x1, float y1, float x2, float y2)
		{
			return Math.Sqrt((x1 - x2) * (x1 - x2) + (y1 - y2) * (y1 - y2));
		}
		
		/// <summary>
		/// Length of a color treated as an (R, G, B) vector.
		/// </summary>
		double Length(int x, int y, int z)
		{
			return Math.Sqrt(((double)x) * x + ((double)y) * y + ((double)z) * z);
		}
		
		Point Projection(int x, int y, int a, int b, int c)
		{
			PointF pt = Projection((float)x, (float)y, (float)a, (float)b, (float)c);
			
			if(pt.X < 48 || pt.X > 129 || pt.Y < 28 || pt.Y > 122)
				return new Point(int.MaxValue, int.MaxValue);
			
			return new Point((int)pt.X, (int)pt.Y);
		}
		
		// projection point to line, return value : [(x1, y1) - (x2, y2)]
		PointF Projection(float x, float y, int x1, int y1, int x2, int y2)
		{
			int a = x2 - x1, b = y2 - y1;
			float a1 = x - x1, b1 = y - y1;
			
			double s = (double)(a * a1 + b * b1) / (double)(a * a + b * b);
			
			if(s < 0)
				s = 0;
			
			if(s > 1)
				s = 1;
			
			return new PointF((float)(x1 + a * s), (float)(y1 + b * s));
		}
		
		// projection point to line
		PointF Projection(float x, float y, float a, float b, float c)
		{
			float t = a * a + b * b;
			float d1 = a * y - b * x;
			float x1 = -(a * c + b * d1) / t;
			float y1 = (a * d1 - b * c) / t;
			
			return new PointF(x1, y1);
		}
		
		/// <summary>
		/// Projects the point onto each of the three edges and keeps the closest result; on a tie
		/// the earlier edge wins.
		/// </summary>
		PointF NearestToTriangle(float x, float y)
		{
			PointF pt = Projection(x, y, this.m_p1.X, this.m_p1.Y, this.m_p2.X, this.m_p2.Y);
			double d, dist = d = Length(x, y, pt.X, pt.Y);
			PointF res = pt;
			
			pt = Projection(x, y, this.m_p1.X, this.m_p1.Y, this.m_p3.X, this.m_p3.Y);
			dist = Length(x, y, pt.X, pt.Y);
			
			if(dist < d) {
				d = dist;
				res = pt;
			}
			
			pt = Projection(x, y, this.m_p2.X, this.m_p2.Y, this.m_p3.X, this.m_p3.Y);
			dist = Length(x, y, pt.X, pt.Y);
			
			if(dist < d) {
				d = dist;
				res = pt;
			}
			
			return res;
		}
		#endregion 
		
		#region General Methods 
		/// <summary>
		/// Releasing the left button ends the drag, so later ticks change nothing.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			
			if(e.Button != MouseButtons.Left)
				return;
			
			this.mode = Mode.None;
		}
		
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			
			// Only the latest position is kept, so a burst of moves gives one update per tick.
			m_MousePosition = e.Location;
			
			this.timer.Start();
		}
		
		
		// make triangle of Saturation
		void MakeSaturationColors(int hue)
		{
			// size of saturation triangle
			int sizeX = this.m_p3.X - this.m_p1.X + 1, sizeY = this.m_p2.Y - this.m_p1.Y + 1;
			
			// Integer division happens before the conversion, so a height of 101 gives 50.
			double halfSizeY = sizeY / 2;
			
			int sizeX1 = sizeX - 1;
			
			// triangle base color
			Color baseColor = HSLColor(hue, 255, 128);
			int r1 = baseColor.R, g1 = baseColor.G, b1 = baseColor.B;
			
			// pixel array
			int[] pixel = new int[sizeX * sizeY];
			
			// iterate triangle
			for(int i = 0; i < sizeX; i++) {
				int dr = Trim(r1 * i / sizeX1, 0, 255);
				int dg = Trim(g1 * i / sizeX1, 0, 255);
				int db = Trim(b1 * i / sizeX1, 0, 255);
				
				int ur = Trim(255 - (255 - r1) * i / sizeX1, 0, 255);
				int ug = Trim(255 - (255 - g1) * i / sizeX1, 0, 255);
				int ub = Trim(255 - (255 - b1) * i / sizeX1, 0, 255);
				
				// Row where column i meets the top edge; for example, with sizeY 101 and sizeX 80,
				// column 79 starts at row 50.
				int yPosition = (int)(i * halfSizeY / (sizeX - 1));
				
				int yDel = sizeY - 1 - yPosition;
				// Number of steps between the top and bottom edges in this column; it is 0 at the
				// tip, where the single pixel takes the bottom color.
				int z = yDel - yPosition;
				
				int j = 0, idx = i + yPosition * sizeX;
				
				while(j <= z) {
					if(z > 0) {
						int d = z - j;
						int nr = Trim((ur * d + dr * j) / z, 0, 255);
						int ng = Trim((ug * d + dg * j) / z, 0, 255);
						int nb = Trim((ub * d + db * j) / z, 0, 255);
						
						pixel[idx] = unchecked((int)0xFF000000) | (nr << 16) | (ng << 8) | nb;
					} else {
						pixel[idx] = unchecked((int)0xFF000000) | (dr << 16) | (dg << 8) | db;
					}
					
					j++;
					// Moves one row down in the row-major array.
					idx += sizeX;
				}
			}
			
			SaturationColors = new Bitmap(sizeX, sizeY);
			BitmapData bitmapData = SaturationColors.LockBits(new Rectangle(0, 0, sizeX, sizeY), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
			
			IntPtr scan0 = bitmapData.Scan0;
			System.Runtime.InteropServices.Marshal.Copy(pixel, 0, scan0, sizeX * sizeY);
			
			SaturationColors.UnlockBits(bitmapData);
		}
		
		/// <summary>
		/// Works out the color of the single pixel under the cursor, with the same column and row
		/// formulas as MakeSaturationColors, so the value matches the pixel drawn there.
		/// </summary>
		Color CurrentColor()
		{
			// size of saturation triangle
			int sizeX = this.m_p3.X - this.m_p1.X + 1, sizeY = this.m_p2.Y - this.m_p1.Y + 1;
			
			double halfSizeY = sizeY / 2;
			
			int sizeX1 = sizeX - 1;
			
			// triangle base color
			Color baseColor = HSLColor(this.m_Hue, 255, 128);
			int r1 = baseColor.R, g1 = baseColor.G, b1 = baseColor.B;
			
			// column inside the triangle
			int i = (int)(m_X - this.m_p1.X);
			
			// get color
			int dr = Trim(r1 * i / sizeX1, 0, 255);
			int dg = Trim(g1 * i / sizeX1, 0, 255);
			int db = Trim(b1 * i / sizeX1, 0, 255);
			
			int ur = Trim(255 - (255 - r1) * i / sizeX1, 0, 255);
			int ug = Trim(255 - (255 - g1) * i / sizeX1, 0, 255);
			int ub = Trim(255 - (255 - b1) * i / sizeX1, 0, 255);
			
			int yPosition = (int)(i * halfSizeY / (sizeX - 1));
			
			// Same span as z in MakeSaturationColors, written as twice the top offset.
			int yDel = sizeY - 1 - (yPosition << 1);
			// Row of the cursor counted from the top edge of its column; Trim keeps the blended
			// channels in range if the cursor lies slightly outside it.
			int j = (int)(m_Y - this.m_p1.Y - yPosition);
			
			if(yDel > 0) {
				int d = yDel - j;
				int nr = Trim((ur * d + dr * j) / yDel, 0, 255);
				int ng = Trim((ug * d + dg * j) / yDel, 0, 255);
				int nb = Trim((ub * d + db * j) / yDel, 0, 255);
				
				return Color.FromArgb(nr, ng, nb);
			}
			
			return Color.FromArgb(dr, dg, db);
		}
		
		/// <summary>
		/// Standard HSL to RGB conversion with every input on a 0–255 scale; for example, hue 0 at
		/// saturation 255 and lightness 128 gives red 255, with green and blue near 0.
		/// </summary>
		Color HSLColor(int Hue, int Saturation, int Lightness)
		{
			// normalize input values
			float h = ((float)Hue) / 255;
			float s = ((float)Saturation) / 255;
			float l = ((float)Lightness) / 255;
			
			// compute temp values
			float temp1 = l < 0.5 ? l * (s + 1) : l + s - l * s;
			// temp1 and temp2 are the upper and lower channel levels between which each channel
			// moves as the hue changes.
			float temp2 = 2 * l - temp1;
			
			// add 1/3 for Red
			// add 0 for Green
			// Substract 1/3 for Blue
			float tempRed = (h + 1f / 3) % 1;
			float tempGreen = (h + 0) % 1;
			float tempBlue = (h - 1f / 3) % 1;
			
			// % keeps the sign of its left operand, so a negative remainder is moved into [0, 1).
			if(tempRed < 0) tempRed++;
			
			if(tempGreen < 0) tempGreen++;
			
			if(tempBlue < 0) tempBlue++;
			
			// compute each color component with temp results
			float r = tempRed < 1f / 6 ? temp2 + (temp1 - temp2) * 6 * tempRed :
			          tempRed < 1f / 2 ? temp1 :
			          tempRed < 2f / 3 ? temp2 + (temp1 - temp2) * 6 * (2f / 3 - tempRed) :
			          temp2;
			
			float g = tempGreen < 1f / 6 ? temp2 + (temp1 - temp2) * 6 * tempGreen :
			          tempGreen < 1f / 2 ? temp1 :
			          tempGreen < 2f / 3 ? temp2 + (temp1 - temp2) * 6 * (2f / 3 - tempGreen) :
			          temp2;
			
			float b = tempBlue < 1f / 6 ? temp2 + (temp1 - temp2) * 6 * tempBlue :
			          tempBlue < 1f / 2 ? temp1 :
			          tempBlue < 2f / 3 ? temp2 + (temp1 - temp2) * 6 * (2f / 3 - tempBlue) :
			          temp2;
			
			return Color.FromArgb(Trim((int)(r * 255), 0, 255), Trim((int)(g * 255), 0, 255), Trim((int)(b * 255), 0, 255));
		}
		
		// Corners of the color triangle, inscribed in a circle of radius r2 = r - 20
		// around the control center (r, r), where r is half the control size:
		// p3 = (r + r2, r)
		// p1 = (r - r2 / 2, r - r2 * sin(60deg))
		// p2 = (r - r2 / 2, r + r2 * sin(60deg))
		void ComputeTriangleCorners()
		{
			// The drawing uses a square of the smaller dimension, anchored at the top-left corner.
			m_Size = Math.Min(this.Width, this.Height);
			
			double r = m_Size / 2.0f;
			double r2 = r - 20;
			
			this.m_p3 = new Point((int)(r + r2), (int)r);
			this.m_p1 = new Point((int)(r - r2 / 2), (int)(r - r2 * 0.866));
			this.m_p2 = new Point((int)(r - r2 / 2), (int)(r + r2 * 0.866));
		}
		
		/// <summary>
		/// Clamps a value to [min, max].
		/// </summary>
		int Trim(int element, int min, int max)
		{
			if(element < min)
				return min;
			
			if(element > max)
				return max;
			
			return element;
		}
		#endregion 
		
		#region Timer Event 
		/// <summary>
		/// Stops itself at once so that each burst of mouse moves is applied once, using the last
		/// stored position.
		/// </summary>
		void timer_Tick(object sender, EventArgs e)
		{
			timer.Stop();
			
			double r = m_Size / 2.0f;
			
			// While dragging hue, only the angle counts, so the pointer may leave the ring.
			if(mode == Mode.HueSelection) {
				double dx = m_MousePosition.X - r;
				double dy = m_MousePosition.Y - r;
				
				double angle = Math.Atan2(dx, dy);

				if(angle < 0) angle += Math.PI * 2.0f;

				Hue = (int)(angle * 128.0f / Math.PI);

				m_Color = CurrentColor();
			}
			
			if(mode == Mode.SaturationSelection) {
				// saturation selector
				if(InTriangle(m_MousePosition.X, m_MousePosition.Y)) {
					m_X = m_MousePosition.X;
					m_Y = m_MousePosition.Y;
					OnColorMoved();
					m_Color = CurrentColor();
				} else {
					PointF pt = NearestToTriangle(m_MousePosition.X, m_MousePosition.Y);
					m_X = pt.X;
					m_Y = pt.Y;
					OnColorMoved();
					m_Color = CurrentColor();
				}
			}
		}
		
		/// <summary>
		/// Which part of the control the current left-button drag is adjusting.
		/// </summary>
		enum Mode
		{
			None,
			HueSelection,
			SaturationSelection
		};
		#endregion 
	}
}
