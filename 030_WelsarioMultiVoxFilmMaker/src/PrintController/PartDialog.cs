using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.FilmMaker.Properties;

namespace Welsario.MultiVox.FilmMaker.PrintController
{
	/// <summary>
	/// Asks which part of the paper a print goes to: one option per part template, named by its
	/// place in the grid (part, rows x columns).
	/// </summary>
	public class PartDialog : Form
	{
		private readonly Dictionary<PartTemplate, RadioButton> buttons = new Dictionary<PartTemplate, RadioButton>();

		public PartDialog()
		{
			Text = Resources.String_PrintOnPaperTempl;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = MaximizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;

			var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Dock = DockStyle.Fill };
			Add(panel, PartTemplate.H_1_1x2, Resources.String_PTH_1_1x2);
			Add(panel, PartTemplate.H_2_1x2, Resources.String_PTH_2_1x2);
			Add(panel, PartTemplate.H_1_1x3, Resources.String_PTH_1_1x3);
			Add(panel, PartTemplate.H_3_1x3, Resources.String_PTH_3_1x3);
			Add(panel, PartTemplate.H_1_2x3, Resources.String_PTH_1_2x3);
			Add(panel, PartTemplate.H_2_2x3, Resources.String_PTH_2_2x3);

			var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
			var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			var buttonsPanel = new FlowLayoutPanel { AutoSize = true };
			buttonsPanel.Controls.AddRange(new Control[] { ok, cancel });
			panel.Controls.Add(buttonsPanel);
			Controls.Add(panel);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		private void Add(FlowLayoutPanel panel, PartTemplate template, string text)
		{
			var button = new RadioButton { Text = text, AutoSize = true };
			buttons[template] = button;
			panel.Controls.Add(button);
		}

		/// <summary>
		/// A template with no option of its own (the whole image) selects none; reading then gives
		/// the first option.
		/// </summary>
		public PartTemplate Template
		{
			get
			{
				var selected = buttons.FirstOrDefault(b => b.Value.Checked);
				return selected.Value != null ? selected.Key : buttons.Keys.First();
			}
			set
			{
				foreach (var b in buttons)
					b.Value.Checked = b.Key == value;
			}
		}
	}
}
