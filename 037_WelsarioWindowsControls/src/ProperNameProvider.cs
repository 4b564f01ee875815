/*
 * Extender provider that gives TextBox, ComboBox and IEditable controls an Enabled property in the
 * designer. Enabling a control subscribes to its TextChanged event and records it in a dictionary
 * used as a set; disabling unsubscribes and removes it. On each text change the text is recased so
 * each run of letters and apostrophes starts upper case and continues lower case. The new text is
 * written back only when it differs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace Welsario.Windows.Controls
{
	[ToolboxBitmap(typeof(ProperNameProvider), "ToolboxBitmaps.ProperNameProvider.bmp")]
	[ProvideProperty("Enabled", typeof(Control))]
	public class ProperNameProvider : Component, System.ComponentModel.IExtenderProvider
	{
		private System.ComponentModel.Container components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		#region Fields

		/// <summary>
		/// List of controls
		/// </summary>
		private Dictionary<Control, Object> m_Controls = new Dictionary<Control, Object>();

		#endregion

		public ProperNameProvider(IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}

		public ProperNameProvider()
		{
			InitializeComponent();
		}

		#region Overridable Extender Provider Methods
		[Category("Behavior"), Description("Indicates whether the control text should be modified to the proper-name form.")]
		[DefaultValue(false)]
		public virtual bool GetEnabled(Control control)
		{
			return m_Controls.ContainsKey(control);
		}

		public virtual void SetEnabled(Control control, bool value)
		{
			if (value)
			{
				// Enabling an already enabled control does nothing, so the handler is attached at
				// most once.
				if (!m_Controls.ContainsKey(control))
				{
					// For an IEditable control, its own TextChanged event is used rather than the
					// Control one.
					if (control is IEditable)
						((IEditable)control).TextChanged += new EventHandler(control_TextChanged);
					else
						control.TextChanged += new EventHandler(control_TextChanged);

					m_Controls.Add(control, null);
				}
			}
			else if (m_Controls.ContainsKey(control))
			{
				if (control is IEditable)
					((IEditable)control).TextChanged -= control_TextChanged;
				else
					control.TextChanged -= control_TextChanged;

				m_Controls.Remove(control);
			}
		}
		#endregion

		void control_TextChanged(object sender, EventArgs e)
		{
			Control control = (Control)sender;

			StringBuilder sb = new StringBuilder(control.Text);

			bool bBegin = false;

			for (int i = 0; i < sb.Length; i++)
			{
				char ch = sb[i];

				// "o'brien-smith" becomes "O'brien-Smith": the apostrophe continues a word, and
				// the hyphen starts a new one.
				if (char.IsLetter(ch) || ch == '\'')
				{
					sb[i] = !bBegin ? char.ToUpper(ch) : char.ToLower(ch);
					bBegin = true;
				}
				else
					bBegin = false;
			}

			String newText = sb.ToString();

			// Setting Text raises TextChanged again; on that pass the text already matches, so
			// this check ends the repeat.
			if (control.Text != newText)
			{
				if (control is TextBox)
				{
					TextBox tb = (TextBox)control;

					// Setting Text moves the caret, so the selection is saved and restored.
					// Recasing keeps the length, so the old positions stay valid.
					int oldSelectionStart = tb.SelectionStart;
					int oldSelectionLength = tb.SelectionLength;

					control.Text = newText;

					tb.SelectionStart = Math.Max(0, oldSelectionStart);
					tb.SelectionLength = Math.Max(0, oldSelectionLength);
				}
				else if (control is ComboBox)
				{
					ComboBox cb = (ComboBox)control;

					int oldSelectionStart = cb.SelectionStart;
					int oldSelectionLength = cb.SelectionLength;
					
					control.Text = newText;

					cb.SelectionStart = oldSelectionStart;
					cb.SelectionLength = oldSelectionLength;
				}
				else
					control.Text = newText;
			}
		}

		#region IExtenderProvider Members

		public virtual bool CanExtend(object extendee)
		{
			return extendee is TextBox || extendee is ComboBox || extendee is IEditable;
		}

		#endregion
	}
}
