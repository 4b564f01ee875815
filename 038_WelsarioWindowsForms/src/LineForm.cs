/*
 * Modal one-line text prompt with a description label, OK and Cancel buttons, and a Validator. The
 * validator's Validating event is raised again as this form's Validating event. Closing with any
 * result other than Cancel runs the validator over the form and keeps the form open if validation
 * fails. ErrorText reads and sets the validator's error on the text box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Welsario.Windows.Controls;

namespace Welsario.Windows.Forms
{
    public class LineForm : Form
    {
        private Label label_LineDescription;
        private TextBox textBox_Line;
        private Button button_OK;
        private Button button_Cancel;
        
        private System.ComponentModel.Container components = null;        
        private Welsario.Windows.Controls.Validator validator;
        
        /// <summary>
        /// Gets or set the text line.
        /// </summary>
        public string Line
        {
            get
            {
                return this.textBox_Line.Text;
            }
            set
            {
                this.textBox_Line.Text = value;
            }
        }

        /// <summary>
        /// Gets or set the text line description.
        /// </summary>
        public string Description
        {
            get
            {
                return this.label_LineDescription.Text;
            }
            set
            {
                this.label_LineDescription.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the password input mode.
        /// </summary>
        public bool PasswordMode
        {
            get
            {
                return this.textBox_Line.UseSystemPasswordChar;
            }
            set
            {
                this.textBox_Line.UseSystemPasswordChar = value;
            }
        }

        public LineForm()
        {
            // The validator is created in InitializeComponent, so the forwarding handler can only
            // be attached after that call.
            InitializeComponent();
            
            // Hook up our own validating.
            this.validator.Validating += new EventHandler<Validator.ValidatingEventArgs>(validator_Validating);
        }

        private void validator_Validating(object sender, Validator.ValidatingEventArgs e)
        {
            // Forward the validation to the subscribers of this form
            if (this.Validating != null)
            {
                // Subscribers get this form as the sender, and the validator's args object is
                // passed through as it is.
                this.Validating(this, e);
            }
        }

        /// <summary>
        /// Occurs when a text line is validated.
        /// </summary>
        [Category("Focus"), 
        Description("Occurs when a text line is validated.")]
        public event EventHandler<Validator.ValidatingEventArgs> Validating = null;

        /// <summary>
        /// Gets or sets the a text that describe the validation error, within the <see cref="Control"/>.
        /// </summary>
        public string ErrorText
        {
            get
            {
                return this.validator.GetError(this.textBox_Line);
            }
            set
            {
                this.validator.SetError(this.textBox_Line, value);
            }
        }

        private void LineForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel, including Esc through CancelButton, closes without validating.
            if (this.DialogResult == DialogResult.Cancel)
            {
                return;
            }
            if (this.ErrorText != null)
            {
                // A false result from ValidateControls keeps the form open, so OK or Enter closes
                // only once the text passes.
                e.Cancel = !this.validator.ValidateControls(this);
            }
        }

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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LineForm));
            this.label_LineDescription = new System.Windows.Forms.Label();
            this.textBox_Line = new System.Windows.Forms.TextBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.validator = new Welsario.Windows.Controls.Validator();
            this.validator.BeginInit();
            this.SuspendLayout();
            // 
            // label_LineDescription
            // 
            resources.ApplyResources(this.label_LineDescription, "label_LineDescription");
            this.label_LineDescription.Name = "label_LineDescription";
            // 
            // textBox_Line
            // 
            resources.ApplyResources(this.textBox_Line, "textBox_Line");
            this.textBox_Line.Name = "textBox_Line";
            // 
            // button_OK
            // 
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Name = "button_OK";
            // 
            // button_Cancel
            // 
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Name = "button_Cancel";
            // 
            // validator
            // 
            this.validator.ContainerControl = this;
            // 
            // LineForm
            // 
            this.AcceptButton = this.button_OK;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.button_Cancel;
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.textBox_Line);
            this.Controls.Add(this.label_LineDescription);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LineForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LineForm_FormClosing);
            this.validator.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
