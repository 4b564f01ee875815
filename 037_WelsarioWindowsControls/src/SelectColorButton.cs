using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Welsario.Windows.Controls
{
	/// <summary>
	/// Button showing a colour as its BackColor; a click opens a ColorDialog and the chosen colour
	/// becomes the new BackColor (read back by the caller).
	/// </summary>
	[DefaultEvent("ColorChanged")]
	public class SelectColorButton : Button
	{
		public event EventHandler ColorChanged;

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			using (ColorDialog dialog = new ColorDialog())
			{
				dialog.Color = this.BackColor;
				dialog.FullOpen = true;
				if (dialog.ShowDialog(this) != DialogResult.OK || dialog.Color == this.BackColor)
					return;
				this.BackColor = dialog.Color;
			}
			if (ColorChanged != null)
				ColorChanged(this, EventArgs.Empty);
		}
	}
}
