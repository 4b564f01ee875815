/*
 * Keeps a parent control's height equal to the summed height of a set of child controls. Each
 * child's SizeChanged recomputes the total and assigns it to the parent, and each child's Disposed
 * removes both handlers from that child.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Welsario.MultiVox.BaseControllers
{
	public class ControlAutoResizer
	{
		Control parentControl;
		Control[] controls;

		/// <summary>
		/// Each child adds its display height plus vertical padding and margin; for example, two
		/// children of height 20 with padding 2+2 and margin 3+3 give 30 + 30 = 60.
		/// </summary>
		int RHeight
		{
			get
			{
				if (controls == null)
					return 0;

				return controls
					.Select(w => w.DisplayRectangle.Height + w.Padding.Vertical + w.Margin.Vertical)
					.Sum();
			}
		}


		public ControlAutoResizer(Control parentControl, Control control)
			: this(parentControl, new Control[] { control })
		{
		}

		public ControlAutoResizer(Control parentControl, params Control[] controls)
		{
			this.parentControl = parentControl;
			this.controls = controls;

			foreach (var c in controls)
			{
				c.SizeChanged += control_SizeChanged;
				c.Disposed += control_Disposed;
			}
		}

		void control_Disposed(object sender, EventArgs e)
		{
			Control slider = (Control)sender;
			slider.SizeChanged -= control_SizeChanged;
			slider.Disposed -= control_Disposed;
		}

		void control_SizeChanged(object sender, EventArgs e)
		{
			parentControl.Height = RHeight;
		}
	}
}
