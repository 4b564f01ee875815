/*
 * Shows a rows-by-columns grid of OrientationItem cells and lets the user double-click a cell to
 * change its two letters through a dialog. Each cell is drawn with its letters centred in it. The
 * Rows and Columns setters resize the shared items array and repaint. A double-click maps the
 * click point to a row-major index and opens a create or edit dialog, depending on EditMode. On OK
 * it writes the letters back, raises ItemChanged and repaints. Items must match rows*columns in
 * length, so set Rows and Columns before assigning Items.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Welsario.MultiVox.Configuration;

namespace Welsario.MultiVox.BaseControllers.SettingsTabs {
    public class LayoutProfileControl : Control {
        /// <summary>
        /// When true, a double-click opens OrientationDialogEdit with the cell's letters as source
        /// values; when false, it opens OrientationDialogCreate prefilled with them.
        /// </summary>
        public bool EditMode { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public OrientationItem[] Items
        {
            get { return items; }
            set
            {
                // A null assignment is ignored and the current array stays in place.
                if (value == null)
                {
                    return;
                }
                // Checked against the current Rows and Columns: for example, 2 rows and 3 columns
                // need exactly 6 items, stored row by row.
                if(value.Length != rows * columns) {
                    throw new ArgumentException("Length must be rows*columns");
                }
                // The array is kept by reference, so edits made through the dialogs change the
                // caller's OrientationItem objects.
                items = value;
            }
        }

        public int Rows
        {
            get { return rows; }
            set
            {
                rows = value;
                UpdateItems();
                Invalidate();
            }
        }

        /// <summary>
        /// Starts empty although the grid starts at 1 by 1. Painting and hit-testing check the
        /// index against Length, so no label is drawn until Rows, Columns or Items fills it.
        /// </summary>
        private OrientationItem[] items = new OrientationItem[] { };
        int rows = 1;
        int columns = 1;

        /// <summary>
        /// Array.Resize keeps the first elements at their flat indices and pads with nulls. The
        /// loop fills every null slot with a new ("A","F") item, so after a Rows or Columns change
        /// the array holds rows*columns non-null items. Because indices are row-major, changing
        /// Columns shifts which cell each kept item appears in.
        /// </summary>
        private void UpdateItems()
        {
            if (items == null)
            {
                items = new OrientationItem[rows*columns];
            }
            else
            {
                Array.Resize(ref items, rows*columns);
            }

            for (int i = 0; i < items.Length; i++)
            {
                if (items[i] == null)
                {
                    items[i] = new OrientationItem("A","F");
                }
            }
        }

        public int Columns
        {
            get { return columns; }
            set
            {
                columns = value;
                UpdateItems();
                Invalidate();
            }
        }

        public LayoutProfileControl()
        {
            // Opaque skips the background erase; OnPaint fills the whole client area itself.
            this.SetStyle(ControlStyles.Opaque, true);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            if (Enabled)
            {
                float itemHeight = (float) ClientRectangle.Height/rows;
                float itemWidth = (float) ClientRectangle.Width/columns;

                // For example, a 200-pixel-high control with 4 rows has 50-pixel rows, so a click
                // at Y=120 maps to row 2; the flat index is then row*columns+column.
                int row = (int) (e.Y/itemHeight);
                int column = (int) (e.X/itemWidth);

                if ((row < rows) && (column < columns) && (row*columns + column < this.items.Length))
                {
                    int orderIndex = row*columns + column;
                    OrientationItem layoutOrientation = this.items[orderIndex];

                    // Both branches write the dialog's letters into the same item object, notify
                    // listeners and repaint. Cancel leaves the item unchanged and raises nothing.
                    if (!EditMode)
                    {
                        using (var orientationDialog = new OrientationDialogCreate())
                        {
                            orientationDialog.XLetter = layoutOrientation.XLetter;
                            orientationDialog.YLetter = layoutOrientation.YLetter;
                            if (orientationDialog.ShowDialog(this) == DialogResult.OK)
                            {
                                layoutOrientation.XLetter = orientationDialog.XLetter;
                                layoutOrientation.YLetter = orientationDialog.YLetter;
                                if (ItemChanged != null)
                                {
                                    ItemChanged(layoutOrientation);
                                }
                                Invalidate();
                                return;
                            }
                        }
                    }
                    else
                    {
                        var editDialog = new OrientationDialogEdit();
                        using (editDialog)
                        {
                            editDialog.SourceXLetter = layoutOrientation.XLetter;
                            editDialog.SourceYLetter = layoutOrientation.YLetter;
                            if (editDialog.ShowDialog(this) == DialogResult.OK)
                            {
                                layoutOrientation.XLetter = editDialog.XLetter;
                                layoutOrientation.YLetter = editDialog.YLetter;
                                if (ItemChanged != null)
                                {
                                    ItemChanged(layoutOrientation);
                                }
                                Invalidate();
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Raised with the edited item after a dialog returns OK, before the repaint.
        /// </summary>
        public event ItemChanged ItemChanged;
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.FillRectangle(
                SystemBrushes.ControlDark,
                this.ClientRectangle
                );

            float itemHeight = (float)ClientRectangle.Height / rows;
            float itemWidth = (float)ClientRectangle.Width / columns;
            // Only inner separators are drawn because i starts at 1, so 3 rows give 2 horizontal
            // lines.
            for (int i = 1; i < rows; i++)
            {
                e.Graphics.DrawLine(
                SystemPens.ControlLightLight,
                    0f, i*itemHeight,
                    this.ClientRectangle.Width, i*itemHeight
                    );
            }
            for (int i = 1; i < columns; i++)
            {
                e.Graphics.DrawLine(
                    SystemPens.ControlLightLight,
                    i*itemWidth, 0,
                    i*itemWidth, this.ClientRectangle.Height
                    );
            }
            for (int j = 0; j < columns; j++)
            {
                for (int i = 0; i < rows; i++)
                {
                    float x = j*itemWidth;
                    float y = i*itemHeight;

                    int index = i*columns + j;
                    if (index < this.items.Length)
                    {
                        // Each label is measured in the caption font and offset by half the
                        // leftover width and height, which centres it in its cell.
                        string str = string.Format("{0},{1}", this.items[index].XLetter, this.items[index].YLetter);
                        SizeF stringSize = e.Graphics.MeasureString(str, SystemFonts.CaptionFont);
                        e.Graphics.DrawString(
                            str,
                            SystemFonts.CaptionFont,
                            SystemBrushes.ControlText,
                            x + (itemWidth - stringSize.Width)/2,
                            y + (itemHeight - stringSize.Height)/2
                            );
                    }
                }
            }
        }
    }
}
