/*
 * Draws and drags a vertical splitter handle on a TwoSidedTrackBar's picture box. The mouse
 * handlers hit-test an 8-pixel band centred on Position and switch the cursor while it hovers
 * there. During a press they add each horizontal mouse delta to Position, whose setter asks the
 * parent to redraw. PositionChanged fires at most once per 30 ms timer tick while dragging, and
 * once more on release.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Welsario.Windows.Controls
{
	class HDragger
	{
		private TwoSidedTrackBar Parent;
		private int mPosition;
		private bool bHovered = false;
		private bool bDown = false;
		private Point StartPoint;
		bool bPositionChanged = false;
		public event EventHandler PositionChanged;
		Timer DragTimer;

		public int Position
		{
			get
			{
				return mPosition;
			}

			set
			{
				mPosition = value;
				if (bDown)
				{
					// When Position is set during a drag, the anchor moves to the new value so
					// later deltas are measured from it; the mouse handlers then overwrite the
					// anchor with the cursor point.
					StartPoint.X = mPosition;
				}
				Parent.UpdateImage();
			}      
		}
		

		public HDragger(TwoSidedTrackBar parent)
		{
			Parent = parent;
			Parent.pictureBox.MouseMove += new MouseEventHandler(Parent_MouseMove);
			Parent.pictureBox.MouseDown += new MouseEventHandler(Parent_MouseDown);
			Parent.pictureBox.MouseUp += new MouseEventHandler(Parent_MouseUp);
			Parent.pictureBox.MouseLeave += new EventHandler(Parent_MouseLeave);
			DragTimer = new Timer();
			DragTimer.Interval = 30;
			DragTimer.Tick += new EventHandler(DragTimer_Tick);
		}

		public void Dispose()
		{
			// Removing a freshly created delegate works because delegates compare equal by target
			// and method.
			Parent.pictureBox.MouseMove -= new MouseEventHandler(Parent_MouseMove);
			Parent.pictureBox.MouseDown -= new MouseEventHandler(Parent_MouseDown);
			Parent.pictureBox.MouseUp -= new MouseEventHandler(Parent_MouseUp);
			Parent.pictureBox.MouseLeave -= new EventHandler(Parent_MouseLeave);
		}

		public void Draw(Graphics graphics)
		{
			graphics.FillRectangle(SystemBrushes.Control, Position - 4, 0, 8, Parent.Height);
			graphics.DrawLine(SystemPens.ControlDark, Position, 2, Position, Parent.Height - 2);
		}


		#region EventHandlers

		private void Parent_MouseMove(object sender, MouseEventArgs args)
		{
			Rectangle bounds = new Rectangle(Position - 4, 0, 8, Parent.Height);
			Point mouse = new Point(args.X, args.Y);
			if (bounds.Contains(mouse))
			{
				if (!bHovered)
				{
					bHovered = true;
					Parent.pictureBox.Cursor = Cursors.VSplit;
				}
			}
			else
			{
				if (bHovered)
				{
					bHovered = false;
					Parent.pictureBox.Cursor = Cursors.Default;
				}
			}
			if (bDown)
			{
				// Example: with Position 100, a press at x 102 and a move to x 110, Position
				// becomes 108 and the anchor becomes x 110, so the handle keeps its 2-pixel offset
				// from the cursor.
				Position += mouse.X - StartPoint.X;
				StartPoint = mouse;
				// Only a flag is set here; DragTimer_Tick turns it into one PositionChanged event,
				// so rapid moves are coalesced.
				bPositionChanged = true;
			}
		}

		private void Parent_MouseDown(object sender, MouseEventArgs args)
		{
			Rectangle bounds = new Rectangle(Position - 4, 0, 8, Parent.Height);
			Point mouse = new Point(args.X, args.Y);

			if (bounds.Contains(mouse))
			{
				bDown = true;
				StartPoint = mouse;
				DragTimer.Start();
			}
		}

		private void Parent_MouseUp(object sender, MouseEventArgs args)
		{
			if (bDown)
			{
				bDown = false;
				DragTimer.Stop();
				Position += args.X - StartPoint.X;
				StartPoint = new Point(args.X, args.Y);
				if (PositionChanged != null)
				{
					PositionChanged(this, EventArgs.Empty);
				}
			}
		}

		private void Parent_MouseLeave(object sender, EventArgs args)
		{
			if (bHovered)
			{
				bHovered = false;
				Parent.pictureBox.Cursor = Cursors.Default;
			}
		}

		private void DragTimer_Tick(object sender, EventArgs args)
		{
			if (bPositionChanged)
			{
				if (PositionChanged != null)
				{
					PositionChanged(this, EventArgs.Empty);
				}
				bPositionChanged = false;
			}
		}
		#endregion
	}
}
