using System;
using System.Threading;
using Welsario.Framework;

namespace Welsario.MultiVox.Base.Progress
{
	/// <summary>
	/// Displays a form that tracks progress of a certain task. The ProgressForm is required for all long
	/// running tasks to display to the user (modal) and to allow for Cancelling the operation via its Cancel
	/// button.
	/// </summary>
	public class ProgressForm : Telerik.WinControls.UI.RadForm
	{ 
		// to handle winform update-thread = gui thread
		private readonly Framework.IProgress progress;
		private readonly	IProgressEx progressEx;

		private System.ComponentModel.IContainer components;
		private Telerik.WinControls.UI.RadProgressBar radProgressBar_Progress;
		private System.Windows.Forms.PictureBox pictureBox1;

		/// <summary>
		/// System.Windows.Forms.Timer raises Tick on the UI thread, so the handler can set control
		/// properties directly. It polls every 300 ms.
		/// </summary>
		private readonly System.Windows.Forms.Timer updateTimer = new System.Windows.Forms.Timer { Interval = 300 };

		/// <summary>
		/// Initializes a new instance of the <see cref="ProgressForm"/> class.
		/// </summary>
		/// <param name="progress">The progress.</param>
		public ProgressForm(Framework.IProgress progress)
		{
			InitializeComponent();

			this.progress = progress;    
			// This is null when the task does not implement IProgressEx. In that case no status
			// text is ever shown.
			progressEx = progress as IProgressEx; // might be null!
			updateTimer.Tick += updateTimer_Tick;
			updateTimer.Start();
			FormClosed += ProgressForm_FormClosed;
		}

		// handlers

		void ProgressForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Stopping here ends polling once the dialog has closed.
			updateTimer.Stop();
		}

		void updateTimer_Tick(object sender, EventArgs e)
		{
			// Range and value are scaled by 100 before the int cast, so a Value of 0.456 shows as
			// 45.
			radProgressBar_Progress.Minimum = (int)(progress.Minimum * 100);
			radProgressBar_Progress.Maximum = (int)(progress.Maximum * 100);


			var val = (int)(progress.Value * 100);
			// A value outside the current range is skipped, and the bar keeps its last position.
			if (val >= radProgressBar_Progress.Minimum && val <= radProgressBar_Progress.Maximum)
			{
				radProgressBar_Progress.Value1 = val;
			}

			if (progressEx != null)
			{
				radProgressBar_Progress.Text = progressEx.StatusText;
				Text = progressEx.StatusText;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			radProgressBar_Progress = new Telerik.WinControls.UI.RadProgressBar();
			pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(radProgressBar_Progress)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			SuspendLayout();
			radProgressBar_Progress.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			radProgressBar_Progress.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			radProgressBar_Progress.ImageIndex = -1;
			radProgressBar_Progress.ImageKey = "";
			radProgressBar_Progress.ImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			radProgressBar_Progress.Location = new System.Drawing.Point(12, 12);
			radProgressBar_Progress.Name = "radProgressBar_Progress";
			radProgressBar_Progress.SeparatorColor1 = System.Drawing.Color.White;
			radProgressBar_Progress.SeparatorColor2 = System.Drawing.Color.White;
			radProgressBar_Progress.SeparatorColor3 = System.Drawing.Color.White;
			radProgressBar_Progress.SeparatorColor4 = System.Drawing.Color.White;
			radProgressBar_Progress.Size = new System.Drawing.Size(327, 23);
			radProgressBar_Progress.TabIndex = 0;
			pictureBox1.Image = Properties.Resources.clock;
			pictureBox1.Location = new System.Drawing.Point(12, 51);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new System.Drawing.Size(48, 48);
			pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			pictureBox1.TabIndex = 1;
			pictureBox1.TabStop = false;
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(351, 111);
			Controls.Add(pictureBox1);
			Controls.Add(radProgressBar_Progress);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			Name = "ProgressForm";
			RootElement.ApplyShapeToControl = true;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "";
			((System.ComponentModel.ISupportInitialize)(radProgressBar_Progress)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
	}
}
