/*
 * Shows progress through a float range as a whole-number percentage, using a progress bar, a
 * percent label, a separator label and a cancel button. Setting Value checks it against Minimum
 * and Maximum and turns it into a percent. The bar and label are updated only when that percent
 * changes, and ValueChanged is raised on every set. Increment clamps the new value before going
 * through the Value setter. The cancel button sets the Cancel flag and then raises CancelProgress,
 * so callers can either poll the flag or handle the event. Minimum and Maximum are stored as given
 * and do not refresh the display.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing;
using System.Drawing.Design;
using Welsario.Framework;

namespace Welsario.Windows.Controls
{
	[ToolboxBitmap( typeof( ProgressControl ), "ToolboxBitmaps.ProgressControl.bmp")]
	[DefaultProperty( "Value" )]
	[DefaultEvent( "CancelProgress" )]
	public class ProgressControl : UserControl, Welsario.Framework.IProgress
	{
		/// <summary>
		/// Bounds and current position in caller units. Value must stay inside the inclusive range
		/// [m_Minimum, m_Maximum].
		/// </summary>
		private float m_Minimum;
		private float m_Maximum = 100f;
		private float m_Value;
		/// <summary>
		/// Set to true by the cancel button. After that it changes only through the Cancel setter.
		/// </summary>
		private bool m_Cancel;

		private ProgressBar progressBar;
		private Button button_Cancel;

		#region Constructor and dispose

		public ProgressControl()
		{
			this.InitializeComponent();
		}
			
		#region Public properties
		
		[Description( "The lower bound of the range this progress bar is working with.")]
		[Category( "Behavior")]
		[DefaultValue( 0 )]
		public float Minimum
		{
			get
			{
				return this.m_Minimum;
			}
			set
			{
				this.m_Minimum = value;
			}
		}

		[Description( "The upper bound of the range this progress bar is working with.")]
		[Category( "Behavior" )]
		[DefaultValue( 100 )]
		public float Maximum
		{
			get
			{
				return this.m_Maximum;
			}
			set
			{
				this.m_Maximum = value;
			}
		}

		[Description( "The current value for the progress bar, in the range specified by the minimum and maximum properties." )]
		[Category( "Behavior" )]
		[DefaultValue( 0 )]
		public float Value
		{
			get
			{
				return this.m_Value;
			}
			set
			{
				// Both bounds are inclusive: with a range of 0..100, a value of 100 is accepted
				// and 100.5 throws.
				if( value < this.m_Minimum || value > this.m_Maximum )
				{
					throw new ArgumentOutOfRangeException( "value", "value < Minimum || value > Maximum" );
				}

				this.m_Value = value;

				// Example: Minimum 10, Maximum 60 and value 35 give (25*100/50) = 50. The int cast
				// truncates, so 33.9 becomes 33. Equal bounds give 0 instead of dividing by zero.
				int percent = m_Minimum != m_Maximum
					? (int) ( (value - m_Minimum) *100 / (m_Maximum - m_Minimum) )
					: 0;

				// Steps too small to move the whole percent cause no repaint, but ValueChanged
				// below still fires on every set.
				if( progressBar.Value != percent )
				{
					progressBar.Value = percent;
					label_Percent.Text = string.Format( "{0}%", percent );
				}

				if( this.ValueChanged != null )
				{
					this.ValueChanged( this, EventArgs.Empty );
				}
			}
		}

		#region Cancel

		[DefaultValue( false )]
		[Browsable( false )]
		public bool Cancel
		{
			get
			{
				return this.m_Cancel;
			}
			set
			{
				this.m_Cancel = value;
			}
		}

		[Description("Determines whether the 'Cancel' button is visible or hidden.")]
		[DefaultValue( true )]
		[Category( "Behavior" )]
		public bool CanCancel
		{
			get
			{
				return this.button_Cancel.Visible;
			}
			set
			{
				this.button_Cancel.Visible = value;
			}
		}

		[Description("Determines whether the percent value is visible or hidden.")]
		[DefaultValue( true )]
		[Category( "Behavior" )]
		public bool IsPercentVisible
		{
			get
			{
				return this.label_Percent.Visible;
			}
			set
			{
				this.label_Percent.Visible = value;
				// The separator is shown exactly when the percent label is hidden, so one of them
				// always holds that space.
				this.label_Separator.Visible = !value;
			}
		}

		#endregion Cancel
		#endregion
		
		#region Methods
		//Cette méthode permet d'incrémenter l'avancement de la barre de progression
		public void Increment( float d )
		{
			// Does nothing when Minimum is not below Maximum, so an empty or inverted range never
			// reaches the Value setter.
			if( this.m_Minimum < this.m_Maximum )
			{
				// The value is clamped, so Increment never throws the way a direct Value set can.
				// For example, Value 95 plus d 10 with Maximum 100 becomes 100, and a negative d
				// stops at Minimum.
				float curval = this.Value + d;

				if( curval < this.m_Minimum )
				{
					curval = this.m_Minimum;
				}

				if( curval > this.m_Maximum )
				{
					curval = this.m_Maximum;
				}

				this.Value = curval;
			}
		}

		#endregion Methods

		#region IProgress Members

		public string StatusText
		{
			set
			{
			}
		}

		#endregion

		#region Gestion de button_Cancel.Click

		//Cette méthode se déclenche si le bouton Cancel est cliqué
		private void button_Cancel_Click(object sender, System.EventArgs e)
		{
			// The flag is set before the event is raised, so handlers already see Cancel as true.
			this.m_Cancel = true;
			this.OnCancelProgress( e );
		}

		#endregion Gestion de button_Cancel.Click

		#endregion

		#region Events des ProgressControls

		//Cette méthode se déclenche si le button_Cancel.Click est activé
		//on lui donne le nom CancelProgress
		[Description("Occurs when the Cancel button is clicked.")]
		[Category("Action")]
		public event EventHandler CancelProgress;
		
		protected virtual void OnCancelProgress(EventArgs e)
		{
			if( CancelProgress != null )
			{
				CancelProgress ( this, e );
			}
		}

		public event System.EventHandler ValueChanged;
		
		#endregion events des ProgressControls
		
		#region Code généré par le Designer Windows Form


		private System.Windows.Forms.Label label_Percent;
		private System.Windows.Forms.Label label_Separator;
		/// <summary> 
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary> 
		/// Libérer les ressources système occupées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Child controls added to Controls are disposed by the base class. Only the designer
			// container is handled here.
			base.Dispose( disposing );
		}
		#region Code généré par le Concepteur de composants

		/// <summary> 
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ProgressControl));
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.label_Percent = new System.Windows.Forms.Label();
			this.label_Separator = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// progressBar
			// 
			this.progressBar.AccessibleDescription = resources.GetString("progressBar.AccessibleDescription");
			this.progressBar.AccessibleName = resources.GetString("progressBar.AccessibleName");
			this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("progressBar.Anchor")));
			this.progressBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("progressBar.BackgroundImage")));
			this.progressBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("progressBar.Dock")));
			this.progressBar.Enabled = ((bool)(resources.GetObject("progressBar.Enabled")));
			this.progressBar.Font = ((System.Drawing.Font)(resources.GetObject("progressBar.Font")));
			this.progressBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("progressBar.ImeMode")));
			this.progressBar.Location = ((System.Drawing.Point)(resources.GetObject("progressBar.Location")));
			this.progressBar.Name = "progressBar";
			this.progressBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("progressBar.RightToLeft")));
			this.progressBar.Size = ((System.Drawing.Size)(resources.GetObject("progressBar.Size")));
			this.progressBar.TabIndex = ((int)(resources.GetObject("progressBar.TabIndex")));
			this.progressBar.Text = resources.GetString("progressBar.Text");
			this.progressBar.Visible = ((bool)(resources.GetObject("progressBar.Visible")));
			// 
			// button_Cancel
			// 
			this.button_Cancel.AccessibleDescription = resources.GetString("button_Cancel.AccessibleDescription");
			this.button_Cancel.AccessibleName = resources.GetString("button_Cancel.AccessibleName");
			this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("button_Cancel.Anchor")));
			this.button_Cancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_Cancel.BackgroundImage")));
			this.button_Cancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("button_Cancel.Dock")));
			this.button_Cancel.Enabled = ((bool)(resources.GetObject("button_Cancel.Enabled")));
			this.button_Cancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("button_Cancel.FlatStyle")));
			this.button_Cancel.Font = ((System.Drawing.Font)(resources.GetObject("button_Cancel.Font")));
			this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
			this.button_Cancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_Cancel.ImageAlign")));
			this.button_Cancel.ImageIndex = ((int)(resources.GetObject("button_Cancel.ImageIndex")));
			this.button_Cancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("button_Cancel.ImeMode")));
			this.button_Cancel.Location = ((System.Drawing.Point)(resources.GetObject("button_Cancel.Location")));
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("button_Cancel.RightToLeft")));
			this.button_Cancel.Size = ((System.Drawing.Size)(resources.GetObject("button_Cancel.Size")));
			this.button_Cancel.TabIndex = ((int)(resources.GetObject("button_Cancel.TabIndex")));
			this.button_Cancel.Text = resources.GetString("button_Cancel.Text");
			this.button_Cancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_Cancel.TextAlign")));
			this.button_Cancel.Visible = ((bool)(resources.GetObject("button_Cancel.Visible")));
			this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
			// 
			// label_Percent
			// 
			this.label_Percent.AccessibleDescription = resources.GetString("label_Percent.AccessibleDescription");
			this.label_Percent.AccessibleName = resources.GetString("label_Percent.AccessibleName");
			this.label_Percent.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label_Percent.Anchor")));
			this.label_Percent.AutoSize = ((bool)(resources.GetObject("label_Percent.AutoSize")));
			this.label_Percent.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label_Percent.Dock")));
			this.label_Percent.Enabled = ((bool)(resources.GetObject("label_Percent.Enabled")));
			this.label_Percent.Font = ((System.Drawing.Font)(resources.GetObject("label_Percent.Font")));
			this.label_Percent.Image = ((System.Drawing.Image)(resources.GetObject("label_Percent.Image")));
			this.label_Percent.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_Percent.ImageAlign")));
			this.label_Percent.ImageIndex = ((int)(resources.GetObject("label_Percent.ImageIndex")));
			this.label_Percent.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label_Percent.ImeMode")));
			this.label_Percent.Location = ((System.Drawing.Point)(resources.GetObject("label_Percent.Location")));
			this.label_Percent.Name = "label_Percent";
			this.label_Percent.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_Percent.RightToLeft")));
			this.label_Percent.Size = ((System.Drawing.Size)(resources.GetObject("label_Percent.Size")));
			this.label_Percent.TabIndex = ((int)(resources.GetObject("label_Percent.TabIndex")));
			this.label_Percent.Text = resources.GetString("label_Percent.Text");
			this.label_Percent.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_Percent.TextAlign")));
			this.label_Percent.Visible = ((bool)(resources.GetObject("label_Percent.Visible")));
			// 
			// label_Separator
			// 
			this.label_Separator.AccessibleDescription = resources.GetString("label_Separator.AccessibleDescription");
			this.label_Separator.AccessibleName = resources.GetString("label_Separator.AccessibleName");
			this.label_Separator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label_Separator.Anchor")));
			this.label_Separator.AutoSize = ((bool)(resources.GetObject("label_Separator.AutoSize")));
			this.label_Separator.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label_Separator.Dock")));
			this.label_Separator.Enabled = ((bool)(resources.GetObject("label_Separator.Enabled")));
			this.label_Separator.Font = ((System.Drawing.Font)(resources.GetObject("label_Separator.Font")));
			this.label_Separator.Image = ((System.Drawing.Image)(resources.GetObject("label_Separator.Image")));
			this.label_Separator.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_Separator.ImageAlign")));
			this.label_Separator.ImageIndex = ((int)(resources.GetObject("label_Separator.ImageIndex")));
			this.label_Separator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label_Separator.ImeMode")));
			this.label_Separator.Location = ((System.Drawing.Point)(resources.GetObject("label_Separator.Location")));
			this.label_Separator.Name = "label_Separator";
			this.label_Separator.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_Separator.RightToLeft")));
			this.label_Separator.Size = ((System.Drawing.Size)(resources.GetObject("label_Separator.Size")));
			this.label_Separator.TabIndex = ((int)(resources.GetObject("label_Separator.TabIndex")));
			this.label_Separator.Text = resources.GetString("label_Separator.Text");
			this.label_Separator.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_Separator.TextAlign")));
			this.label_Separator.Visible = ((bool)(resources.GetObject("label_Separator.Visible")));
			// 
			// ProgressControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.label_Separator);
			this.Controls.Add(this.label_Percent);
			this.Controls.Add(this.button_Cancel);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "ProgressControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);
		}
		#endregion
		#endregion
	}

}
