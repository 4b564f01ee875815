/*
 * Lays out a lines view as a fixed tool window. Each line becomes one row, and each item in it
 * becomes a header label followed by its state view control. An OK and Cancel pair sits
 * right-aligned below the rows. The client height is computed from the line count before any
 * control is placed, because control widths and the button positions are derived from the form's
 * client size. Every state view, both button binders and a commit handler are returned, so the
 * host form can dispose them when it closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welsario.Windows.Controls.LinesArrange.Base;
using System.Windows.Forms;
using System.Drawing;
using Welsario.Windows.Controls.ActionCommands.Bindings;
using Welsario.Windows.Controls.ControlExtension;
using Welsario.Windows.Controls.LinesArrange;
using Welsario.Windows.Forms.LinesForm.Base;

namespace Welsario.Windows.Forms.LinesForm
{
    public class SimpleArrange : ILinesFormArrange
    {
        private readonly int headerWidth;
        public int HeaderWidth
        {
            get { return headerWidth; }
        }

        private readonly int width;
        public int Width
        {
            get { return width; }
        }

        private readonly ICommitState commitState;

        /// <summary>
        /// Pixel spacing and row height used by all layout arithmetic below.
        /// </summary>
        private int MARGIN = 4;
        private int ROWHEIGHT = 24;

        public SimpleArrange(int width, int headerWidth, ICommitState commitState)
        {
            this.headerWidth = headerWidth;
            this.width = width;
            this.commitState = commitState;
        }

        public IDisposable[] Arrange(Form form, ILinesView view)
        {
            List<IDisposable> result = new List<IDisposable>();

            form.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            // Top margin, one row plus gap per line, the button row, and the bottom margin; with 6
            // lines this is 8 + 6*28 + 24 + 4 = 204.
            form.ClientSize = new Size(width, 
                2 * MARGIN + view.Lines.Count() * (MARGIN + ROWHEIGHT) + ROWHEIGHT + MARGIN);

            int y = MARGIN;
            int x;
            foreach (ILine line in view.Lines)
            {
                x = MARGIN;
                // Within a row, x advances past each label and control plus a margin, so items sit
                // left to right.
                foreach (ILineItem item in line.LineItems)
                {
                    Label header = new Label()
                    {
                        TextAlign = ContentAlignment.MiddleLeft,
                        Text = item.Header,
                        Height = ROWHEIGHT,
                        Width = headerWidth
                    };
                    header.Location = new Point(x, y);
                    form.Controls.Add(header);
                    x += header.Width;
                    x += MARGIN;

                    var stateView = item.StateView;

                    PutControl(form, x, y, item, stateView);

                    x += stateView.Control.Width + MARGIN;

                    // State views are returned so the host disposes them on close.
                    result.Add(stateView);
                }
                y += ROWHEIGHT + MARGIN;
            }
            // The extra margin separates the last row from the buttons; with 6 lines the buttons
            // land at y = 4 + 6*28 + 4 = 176.
            y += MARGIN;

            AcceptButtonsArrange(form, y, out Button button_ok, out Button button_cancel);

            result.Add(new ButtonCommandBinder(button_ok, commitState.CommitAction));
            result.Add(new ButtonCommandBinder(button_cancel, commitState.CancelAction));
            // Commit handler turns the model's Commited event into DialogResult.OK, and must be
            // disposed to unsubscribe.
            result.Add(new CommitHandler(form, commitState));

            return result.ToArray();
        }

        private void AcceptButtonsArrange(Form form, int y, out Button button_ok, out Button button_cancel)
        {
            const int btnWidth = 100;

            button_ok = new Button()
            {
                Width = btnWidth,
                Text = "OK",
            };

            button_cancel = new Button()
            {
                Width = btnWidth,
                Text = "Cancel"
            };

            // Right-aligns both buttons with a margin after each; at width 480 OK starts at 272,
            // and Cancel starts at 376 and ends at 476.
            int x = form.ClientRectangle.Width - MARGIN - button_ok.Width - MARGIN - button_cancel.Width;
            button_ok.Location = new Point(x, y);
            x += button_ok.Width;
            x += MARGIN;
            button_cancel.Location = new Point(x, y);

            form.Controls.Add(button_ok);
            form.Controls.Add(button_cancel);
            // Esc clicks Cancel and Enter clicks OK through these form properties.
            form.CancelButton = button_cancel;
            form.AcceptButton = button_ok;
        }

        private void PutControl(Form form, int x, int y, ILineItem item, IStateView stateView)
        {
            int w = form.ClientSize.Width - 2 * MARGIN;
            // Space is the item's share of the usable width, minus its label and gap; at width
            // 480, header 120 and Space 1, the result is 472 - 120 - 4 = 348, and a negative
            // result is clamped to zero.
            int width_control = (int)(item.Space * w) - headerWidth - MARGIN;
            stateView.Control.Width = Math.Max(0, width_control);

            int h = stateView.Control.PreferredSize.Height;
            // Centers the control vertically in the row; a preferred height of 20 gives an offset
            // of 2.
            int y_control = y + (ROWHEIGHT - h) / 2;
            stateView.Control.Location = new Point(x, y_control);
            form.Controls.Add(stateView.Control);
        }

        /// <summary>
        /// Bridges the commit event to the form for the lifetime of the layout.
        /// </summary>
        private class CommitHandler : IDisposable
        {
            private readonly ICommitState commitState;
            private readonly Form form;

            public CommitHandler(Form form, ICommitState commitState)
            {
                this.commitState = commitState;
                this.form = form;
                commitState.Commited += new EventHandler(commitState_Commited);
            }

            void commitState_Commited(object sender, EventArgs e)
            {
                // Setting DialogResult on a modal form closes it with OK.
                form.DialogResult = DialogResult.OK;
            }

            public void Dispose()
            {
                commitState.Commited -= new EventHandler(commitState_Commited);
            }
        }
    }
}
