/*
 * A user control that shows the current font's name and point size in a label and opens a font
 * dialog from a button to pick a new one. The dialog also stores the color and whether a color
 * choice is offered. The label's text follows the control's Font through FontChanged, and its
 * color follows the dialog only when the color choice is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Welsario.Windows.Controls
{
	[ToolboxBitmap(typeof(SelectFontBox), @"ToolboxBitmaps.SelectFontBox.bmp")]
	public class SelectFontBox : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Button button_Select;
		private System.Windows.Forms.Label label_Sample;
		private System.Windows.Forms.FontDialog fontDialog;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Designer generated code
		private void InitializeComponent()
		{
			this.button_Select = new Button();
			this.label_Sample = new Label();
			this.fontDialog = new FontDialog();
			this.SuspendLayout();
			// 
			// button_Select
			// 
			this.button_Select.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.button_Select.Image = global::Welsario.Windows.Controls.Properties.Resources.Image_Select;
			this.button_Select.Location = new Point(168, 0);
			this.button_Select.Name = "button_Select";
			this.button_Select.Size = new Size(24, 24);
			this.button_Select.TabIndex = 0;
			this.button_Select.Click += new EventHandler(this.button_Select_Click);
			// 
			// label_Sample
			// 
			this.label_Sample.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.label_Sample.Location = new Point(0, 0);
			this.label_Sample.Name = "label_Sample";
			this.label_Sample.Size = new Size(168, 48);
			this.label_Sample.TabIndex = 1;
			this.label_Sample.TextAlign = ContentAlignment.TopCenter;
			// 
			// SelectFontBox
			// 
			this.Controls.Add(this.label_Sample);
			this.Controls.Add(this.button_Select);
			this.Name = "SelectFontBox";
			this.Size = new Size(192, 48);
			this.FontChanged += new EventHandler(this.SelectFontBox_FontChanged);
			this.ResumeLayout(false);
		}
		#endregion

		public SelectFontBox()
		{
			InitializeComponent();
			Color = Color.Black;
			// Run once here, because otherwise the label text only changes when FontChanged fires.
			SelectFontBox_FontChanged(this, EventArgs.Empty);
		}

		[Category("Misc")]
		[DefaultValue(false)]
		[Description("Controls whether to show a color choice.")]
		public bool ShowColor
		{
			get
			{
				return fontDialog.ShowColor;
			}
			set
			{
				fontDialog.ShowColor = value;
				UpdateSampleColor();
			}
		}

		[Category("Misc")]
		[Description("The color selected in the dialog.")]
		public Color Color 
		{
			get
			{
				return fontDialog.Color;
			}
			set
			{
				fontDialog.Color = value; 
				UpdateSampleColor();
			}
		}

		private void SelectFontBox_FontChanged(object sender, System.EventArgs e)
		{
			label_Sample.Text = string.Format("{0}; {1}pt", Font.Name, Font.SizeInPoints);
		}


		private void button_Select_Click(object sender, System.EventArgs e)
		{
			// Seed the dialog so it opens on the current font.
			fontDialog.Font = Font;

			if (fontDialog.ShowDialog() == DialogResult.OK)
			{
				Font font = fontDialog.Font;

				// Round the size to a whole number, halves to even, so 10.5 becomes 10 and 11.5
				// becomes 12. Setting Font raises FontChanged, which rewrites the label.
				Font = new Font(font.Name, (float)Math.Round(font.Size), font.Style, font.Unit, font.GdiCharSet, font.GdiVerticalFont);
				UpdateSampleColor();
			}
		}

		private void UpdateSampleColor()
		{
			// With the color choice hidden, the sample stays black whatever color is stored.
			label_Sample.ForeColor = this.ShowColor ? fontDialog.Color : Color.Black;
		}
	}
}
