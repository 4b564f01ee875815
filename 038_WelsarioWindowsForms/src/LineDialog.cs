using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using static Welsario.Windows.Controls.Validator;

namespace Welsario.Windows.Forms
{
	/// <summary>
	/// Machinery script line entry form with validation support.
	/// </summary>
	[ToolboxItem(true)]
	[DefaultProperty("Description")]
	[ToolboxBitmap(typeof(LineDialog), "ToolboxBitmaps.LineDialog.bmp")]
	public class LineDialog : DialogComponent
	{
		/// <summary>
		/// Error message passed to the entry form.
		/// </summary>
		string m_ErrorText;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Value of machining script entry form line.
		/// </summary>
		private string m_Line = "";

		/// <summary>
		/// Machining script entry form line label value.
		/// </summary>
		private string m_Description = "";

		/// <summary>
		/// In password input mode entered characters are displayed as asterics.
		/// </summary>
		private bool m_PasswordMode = false;

		/// <summary>
		/// Machine script entry form line value type.
		/// </summary>
		private Type m_ValueType = typeof(String);

		/// <summary>
		/// Value and ValueType are only stored here; ShowDialog neither passes them to the form nor
		/// reads them back.
		/// </summary>
		private object m_Value = null;

		/// <summary>
		/// Constructor which is used for components construction using a toolbox.
		/// </summary>
		/// <param name="container">Container (parent object)</param>
		public LineDialog(System.ComponentModel.IContainer container)
		{
			// Registering with the container lets the designer dispose this component with its
			// owner.
			container.Add(this);
			InitializeComponent();
		}

		/// <summary>
		/// Simple constructor used in case a component has been added directly to the code.
		/// </summary>
		public LineDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Copies settings into a fresh LineForm each call and copies the edited line back even
		/// when the dialog is cancelled.
		/// </summary>
		public DialogResult ShowDialog()
		{
			using (LineForm form = new LineForm())
			{
				form.Line = Line;
				form.Description = Description;
				form.PasswordMode = PasswordMode;
				form.ErrorText = ErrorText;
				// Validation events from the form are forwarded to this component's subscribers
				// with the form as sender.
				form.Validating += new EventHandler<ValidatingEventArgs>(form_Validating);

				DialogResult result = ShowDialog(form);

				Line = form.Line;

				return result;
			}			
		}

		private void form_Validating(object sender, ValidatingEventArgs e)
		{
			if (Validating != null)
				Validating(sender, e);
		}

		/// <summary>
		/// String shown in the text field of the line entry form.
		/// </summary>
		[Category("Appearance")]
		[Localizable(true)]
		[DefaultValue("")]
		[Description("The string that is displayed in the text box control.")]
		public string Line
		{
			get { return m_Line; }
			set { m_Line = value; }
		}

		/// <summary>
		/// Value of the line.
		/// </summary>
		[Browsable(false)]
		public object Value
		{
			get { return m_Value; }
			set { m_Value = value; }
		}

		/// <summary>
		/// Type of the line value.
		/// </summary>
		[Browsable(false)]
		public Type ValueType
		{
			get { return m_ValueType; }
			set { m_ValueType = value; }
		}

		/// <summary>
		/// There may be a string written near number entry field (machine script) of linear text editor form.
		/// </summary>
		[Category("Appearance")]
		[Localizable(true)]
		[DefaultValue("")]
		[Description("The string that is displayed above the text box control.")]
		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}

		/// <summary>
		/// Hide typed text for password input.
		/// </summary>
		[Category("Appearance")]
		[Localizable(true)]
		[DefaultValue("")]
		[Description("Hide typed text for password input.")]
		public bool PasswordMode
		{
			get { return m_PasswordMode; }
			set { m_PasswordMode = value; }
		}

		/// <summary>
		/// Occurs when a machine script (NC) text editor text line is validated.
		/// </summary>
		[Category("Focus")]
		[Description("Occurs when a text line is validated.")]
		public event EventHandler<ValidatingEventArgs> Validating;

		/// <summary>
		/// Property defining value of an error, which will be occurred in case of invalid parameters value.
		/// </summary>
		public string ErrorText
		{
			get { return m_ErrorText; }
			set { m_ErrorText = value; }
		}

		/// <summary>
		/// Clear the resources being used.
		/// </summary>
		/// <param name="disposing">true to release managed resources.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

	}
}
