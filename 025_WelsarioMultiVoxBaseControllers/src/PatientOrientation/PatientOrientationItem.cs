using System;
using System.Text;
using Welsario.Dicom.Lib;
using Welsario.Imaging;
using Welsario.Imaging.Overlay;
using Welsario.MultiVox.Configuration;

namespace Welsario.MultiVox.BaseControllers.PatientOrientation
{
	using Math = System.Math;
	/// <summary>
	/// Patient direction letters (A/P, R/L, H/F) of an image's rows and columns, and how they move
	/// when the image is rotated or flipped.
	/// </summary>
	public static class PatientOrientationItem
	{
		/// <summary>
		/// Letters of the image's row and column directions: Patient Orientation (0020,0020) when it
		/// holds two values, else derived from Image Orientation (Patient) (0020,0037). An image
		/// without either gives empty letters.
		/// </summary>
		public static OrientationItem OrientationFromImage(Image image)
		{
			if (image != null && image.DataSet != null)
			{
				var module = new ImageModule(image.DataSet);
				if (module.PatientOrientation != null && module.PatientOrientation.Length >= 2)
					return new OrientationItem(module.PatientOrientation[0].Trim(), module.PatientOrientation[1].Trim());

				double[] cosines = new ImagePlaneModule(image.DataSet).ImageOrientationPatient;
				if (cosines != null && cosines.Length >= 6)
					return new OrientationItem(LetterOf(cosines[0], cosines[1], cosines[2]), LetterOf(cosines[3], cosines[4], cosines[5]));
			}
			return new OrientationItem(string.Empty, string.Empty);
		}

		/// <summary>
		/// Letter of the patient axis nearest to a direction in the patient system (x to the
		/// patient's left, y to posterior, z to head).
		/// </summary>
		static string LetterOf(double x, double y, double z)
		{
			double ax = Math.Abs(x), ay = Math.Abs(y), az = Math.Abs(z);
			if (ax >= ay && ax >= az)
				return x > 0 ? "L" : "R";
			if (ay >= az)
				return y > 0 ? "P" : "A";
			return z > 0 ? "H" : "F";
		}

		/// <summary>
		/// Opposite direction of every letter: "A" gives "P", "LP" gives "RA". Other characters are
		/// kept.
		/// </summary>
		public static string Invert(string letter)
		{
			if (string.IsNullOrEmpty(letter))
				return letter;
			var result = new StringBuilder(letter.Length);
			foreach (char c in letter)
			{
				switch (c)
				{
					case 'A': result.Append('P'); break;
					case 'P': result.Append('A'); break;
					case 'R': result.Append('L'); break;
					case 'L': result.Append('R'); break;
					case 'H': result.Append('F'); break;
					case 'F': result.Append('H'); break;
					default: result.Append(c); break;
				}
			}
			return result.ToString();
		}

		/// <summary>
		/// Letter of the direction that matrix maps onto the given vector. The mapped vector's
		/// larger component picks the image axis, its sign the letter or its inverse.
		/// </summary>
		public static string TransformLetter(Vector vector, string xLetter, string yLetter, Matrix2D matrix)
		{
			vector.Transform(matrix);
			if (Math.Abs(vector.X) >= Math.Abs(vector.Y))
				return vector.X >= 0 ? xLetter : Invert(xLetter);
			return vector.Y >= 0 ? yLetter : Invert(yLetter);
		}

		/// <summary>
		/// Draws the letters at the right, left, bottom and top edges of a film cell, as the window
		/// overlay does. areaTransform places the cell on the film; with the image's own transform
		/// it gives the directions the letters stand for. An image without orientation draws nothing.
		/// </summary>
		public static void DrawLetters(Image image, System.Drawing.Graphics g, System.Drawing.Rectangle area, System.Drawing.Font font, Matrix2D areaTransform)
		{
			if (image == null)
				return;
			var orientation = OrientationFromImage(image);
			if (string.IsNullOrEmpty(orientation.XLetter) || string.IsNullOrEmpty(orientation.YLetter))
				return;
			using (Matrix2D clientImage = image.Transform)
			{
				if (areaTransform != null)
					clientImage.Multiply(areaTransform, Order.Append);
				clientImage.Invert();
				string right = TransformLetter(new Vector(1, 0), orientation.XLetter, orientation.YLetter, clientImage);
				string bottom = TransformLetter(new Vector(0, 1), orientation.XLetter, orientation.YLetter, clientImage);
				PatientOrientationController.DrawLetter(g, font, right, new System.Drawing.PointF(area.Right - 4, area.Top + area.Height / 2f), 1f, 0.5f);
				PatientOrientationController.DrawLetter(g, font, Invert(right), new System.Drawing.PointF(area.Left + 4, area.Top + area.Height / 2f), 0f, 0.5f);
				PatientOrientationController.DrawLetter(g, font, bottom, new System.Drawing.PointF(area.Left + area.Width / 2f, area.Bottom - 4), 0.5f, 1f);
				PatientOrientationController.DrawLetter(g, font, Invert(bottom), new System.Drawing.PointF(area.Left + area.Width / 2f, area.Top + 4), 0.5f, 0f);
			}
		}
	}
}
