/*
 * A list box that owner-draws each item into an offscreen bitmap, then copies that item's
 * rectangle to the screen. Curve items show their legend text above a drawing of the curve, Graph
 * items are drawn whole, and any other item is drawn as vertically centered ToString text. A
 * selected item has its curves' line colors set to the foreground color for the draw, then
 * restored.
 */
#region imports

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

using Welsario.Windows.Controls;

#endregion

namespace Welsario.Graph.Windows
{
	/// <summary>
	/// Inherits from ListBox and displays Curve objects.
	/// </summary>
	[System.Drawing.ToolboxBitmap(typeof(CurveListBox), "ToolboxBitmaps.CurveListBox.bmp")]
	public class CurveListBox : System.Windows.Forms.ListBox
	{
		static StringFormat			m_StringFormat;

		#region construction
		static CurveListBox()
		{
			// Shared by all instances; centering the line keeps plain text in the middle of the
			// item's height.
			m_StringFormat = StringFormat.GenericDefault;
			m_StringFormat.LineAlignment = StringAlignment.Center;
		}

		/// <summary>
		/// Starts at 16x16, so the first OnDrawItem replaces it with a client-sized bitmap.
		/// </summary>
		Bitmap						m_Bitmap = new Bitmap(16, 16);

		/// <summary>
		/// Creates a new CurveListBox instance.
		/// </summary>
		public CurveListBox()
		{
			// Opaque skips background painting, since each item paints its own background.
			SetStyle(ControlStyles.Opaque, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			base.DrawMode = DrawMode.OwnerDrawFixed;
		}
		#endregion

		#region DrawMode
		/// <summary>
		/// Gets or sets the draw mode.
		/// </summary>
		[Browsable(false)]
		[DefaultValue(DrawMode.OwnerDrawFixed)]
		public override System.Windows.Forms.DrawMode DrawMode
		{
			get { return base.DrawMode; }
			// Ignoring the value keeps the mode at OwnerDrawFixed, which OnDrawItem needs in order
			// to be called for each item.
			set {}
		}
		#endregion

		#region drawing
		/// <summary>
		/// Raises the DrawItem event and double buffers the item drawing.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			// The old bitmap is disposed before a new client-sized one replaces it.
			if (m_Bitmap.Size != ClientSize)
			{
				m_Bitmap.Dispose();
				m_Bitmap = new Bitmap(ClientSize.Width, ClientSize.Height);
			}

			using (Graphics g = Graphics.FromImage(m_Bitmap))
			{
				DrawItemEventArgs	buffer_e = new DrawItemEventArgs(g, e.Font, e.Bounds, e.Index, e.State, e.ForeColor, e.BackColor);

				_OnDrawItem(buffer_e);
			}

			e.Graphics.DrawImage(m_Bitmap, e.Bounds.X, e.Bounds.Y, e.Bounds, GraphicsUnit.Pixel);
		}

		/// <summary>
		/// Draws a Curve, Graph, or string object.
		/// </summary>
		/// <param name="e"></param>
		void _OnDrawItem(DrawItemEventArgs e)
		{
			// An index out of range, such as -1 on an empty list, draws nothing, but the event
			// below is still raised.
			if ((e.Index >= 0) && (e.Index < this.Items.Count))
			{
				e.DrawBackground();

				RectangleF		rectBounds = e.Bounds;
				object			item = this.Items[e.Index];

				if (item is Curve)
				{
					Curve	curve = (Curve)item;

					// Paint the legend for the curve.
					if (curve.Legend != null)
					{
						using (Brush brush = new SolidBrush(e.ForeColor))
						{
							e.Graphics.DrawString(curve.Legend, e.Font, brush, rectBounds);
						}

						// The curve gets the space under the legend: a 13-pixel legend in a
						// 30-pixel item leaves 17 pixels.
						SizeF		sz = e.Graphics.MeasureString(curve.Legend, e.Font);

						rectBounds.Y += sz.Height;
						rectBounds.Height -= sz.Height;
					}

					// Paint the curve.
					if ((e.State & DrawItemState.Selected) != 0)
					{
						Color		color = curve.LineProperties.Color;

						curve.LineProperties.Color = e.ForeColor;
						curve.Draw(e.Graphics, rectBounds);
						curve.LineProperties.Color = color;
					}
					else
					{
						curve.Draw(e.Graphics, rectBounds);
					}
				}
				else if (item is Graph)
				{
					Graph		graph = (Graph)item;

					if ((e.State & DrawItemState.Selected) != 0)
					{
						// Each color is saved by index so the loop after Draw can restore it.
						Color[]		aColors = new Color[graph.Curves.Count];

						for (int i = 0; i < graph.Curves.Count; i++)
						{
							Curve	curve = graph.Curves[i];

							aColors[i] = curve.LineProperties.Color;
							curve.LineProperties.Color = e.ForeColor;
						}

						graph.Draw(e.Graphics, rectBounds);

						for (int i = 0; i < graph.Curves.Count; i++)
						{
							Curve	curve = graph.Curves[i];

							curve.LineProperties.Color = aColors[i];
						}
					}
					else
					{
						graph.Draw(e.Graphics, rectBounds);
					}
				}
				else
				{
					using (Brush brush = new SolidBrush(e.ForeColor))
					{
						e.Graphics.DrawString(item.ToString(), e.Font, brush, rectBounds, m_StringFormat);
					}
				}

				using (Pen pen = new Pen(e.ForeColor))
				{
					// Bottom - 1 keeps the separator inside the item's bounds.
					e.Graphics.DrawLine(pen, rectBounds.Left, rectBounds.Bottom - 1, rectBounds.Right, rectBounds.Bottom - 1);
				}

				if ((e.State & DrawItemState.Focus) != 0)
				{
					e.DrawFocusRectangle();
				}
			}

			// Handlers receive the buffered arguments, so whatever they draw goes into the bitmap
			// before it is copied.
			base.OnDrawItem(e);
		}
		#endregion
	}
}
