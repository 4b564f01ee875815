/*
 * Dialog that lets the user rotate or flip an axis pair and shows the resulting orientation
 * letters. Each button applies its rotation or flip to a small private image that serves only to
 * accumulate the transform. UpdateLabels then recomputes both labels from the inverted transform
 * and the source letters. SourceXLetter and SourceYLetter must be set before the form loads,
 * because the Load handler fills the labels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Welsario.MultiVox;
using Welsario.MultiVox.BaseControllers;
using Welsario.Imaging.Overlay;
using Welsario.Imaging;
using Welsario.MultiVox.BaseControllers.PatientOrientation;

namespace Welsario.MultiVox.BaseControllers.SettingsTabs
{
	public partial class OrientationDialogEdit : Form
	{
		/// <summary>
		/// This image is never displayed in this class; only its Transform and MetricCenter are
		/// used.
		/// </summary>
		private Welsario.Imaging.Image image = new Welsario.Imaging.Image(10, 10, PixelFormat.Y);
		
		#region Constructors

		public OrientationDialogEdit()
		{
			InitializeComponent();
			this.Load += new EventHandler(OrientationDialogEdit_Load);
		}

		private void OrientationDialogEdit_Load(object sender, EventArgs e)
		{
			UpdateLabels();
		}
		#endregion

		#region Properties

		public string SourceXLetter
		{
			get;
			set;
		}

		public string SourceYLetter
		{
			get;
			set;
		}

		public string XLetter
		{
			// The value is read back from the label, so it reflects the last UpdateLabels call.
			get { return label_XLetter.Text; }
		}

		public string YLetter
		{
			get { return label_YLetter.Text; }
		}

		#endregion

		#region EventHandling

		private void button_OK_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		private void button_RL_Click(object sender, EventArgs e)
		{
			// Every rotation and flip is applied about the image's MetricCenter.
			image.Rotate(-90.0f, image.MetricCenter);
			UpdateLabels();
		}

		private void button_FlipH_Click(object sender, EventArgs e)
		{
			image.FlipX(image.MetricCenter.X);
			UpdateLabels();
		}

		private void button_FlipV_Click(object sender, EventArgs e)
		{
			image.FlipY(image.MetricCenter.Y);
			UpdateLabels();
		}

		private void button_RotateR_Click(object sender, EventArgs e)
		{
			image.Rotate(90.0f, image.MetricCenter);
			UpdateLabels();
		}

		#endregion

		private void UpdateLabels()
		{
			// The transform is cloned before it is inverted. Each label comes from the unit vector
			// of its axis, (1, 0) for X and (0, 1) for Y, passed together with both source
			// letters.
			Matrix2D matrix = image.Transform.Clone();
			matrix.Invert();

            label_XLetter.Text = PatientOrientationItem.TransformLetter
            (
					new Vector(1, 0),
					SourceXLetter,
					SourceYLetter,
					matrix
            );

            label_YLetter.Text = PatientOrientationItem.TransformLetter
            (
					new Vector(0, 1),
					SourceXLetter,
					SourceYLetter,
					matrix
			);
		}

    }
}
