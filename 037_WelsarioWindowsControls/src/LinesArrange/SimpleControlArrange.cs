/*
 * Lays out the lines of an ILinesView as fixed-height rows inside a UserControl, left to right and
 * top to bottom with margins between. For each line item, an optional header label of fixed width
 * is placed, then the item's state-view control, which PutControl sizes to the item's share of the
 * client width. Arrange returns the state views for the caller to dispose and records the total
 * height in LastArrangeInfo, which stays null until the first call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Welsario.Windows.Controls.LinesArrange.Base;


namespace Welsario.Windows.Controls.LinesArrange
{
	public class SimpleControlArrange : ILinesControlArrange
	{
		private readonly int headerWidth;

		private LastArrangeState lastArrangeInfo;

		public LastArrangeState LastArrangeInfo
		{
			get{ return lastArrangeInfo; }
		}

		private int MARGIN = 4;
		private int ROWHEIGHT = 24;

		public SimpleControlArrange(int headerWidth)
		{
			this.headerWidth = headerWidth;
		}

		public IDisposable[] Arrange(UserControl control, ILinesView view)
		{
			List<IDisposable> disposables = new List<IDisposable>();
			int colHeight = MARGIN;

			foreach (ILine line in view.Lines)
			{
				int colWidth = MARGIN;
				IStateView lastStateView = null;
				foreach (ILineItem lineItem in line.LineItems)
				{
					if (headerWidth != 0)
					{
						var	lbl = new Label { TextAlign = ContentAlignment.MiddleLeft, Text = lineItem.Header, Height = ROWHEIGHT, Width = headerWidth };
						lbl.Location = new Point(colWidth, colHeight);
						control.Controls.Add(lbl);
						colWidth += lbl.Width;
						colWidth += MARGIN;
					}
					IStateView stateView = lineItem.StateView;
					
					PutControl(control, colWidth, colHeight, lineItem, stateView);

					colWidth += stateView.Control.Width + MARGIN;
					disposables.Add(stateView);
					lastStateView = stateView;
				}
				// The last control in each row is also anchored right, so it stretches when the
				// host widens.
				if (lastStateView != null)
					lastStateView.Control.Anchor |= AnchorStyles.Right;
				colHeight += ROWHEIGHT + MARGIN;
			}

			// Adds a bottom margin; two lines give 4 + 2 * (24 + 4) + 4 = 64 pixels.
			colHeight += MARGIN;

			lastArrangeInfo = new LastArrangeState {Height = colHeight};

			return disposables.ToArray();
		}

		private void PutControl(UserControl control, int x, int y, ILineItem item, IStateView stateView)
		{
			Size controlSize = control.ClientSize;
			int stretchWidth = controlSize.Width - 2 * MARGIN;
			// Space is the item's fraction of the usable width, less the header and one margin.
			// With client width 408, Space 0.5 and header 100, the width is 0.5 * 400 - 100 - 4 =
			// 96; a negative result is clamped to 0.
			int width = (int)(item.Space * stretchWidth) - headerWidth - MARGIN;
			stateView.Control.Width = Math.Max(0, width);
			int controlHeight = stateView.Control.PreferredSize.Height;
			// Centres the control vertically in the row using its preferred height.
			int controlY = y + (ROWHEIGHT - controlHeight) / 2;
			stateView.Control.Location = new Point(x, controlY);
			stateView.Control.Anchor = AnchorStyles.Left | AnchorStyles.Top;
			control.Controls.Add(stateView.Control);
		}

		public class LastArrangeState
		{
			public int Height { get; set; }
		}
	}
}
