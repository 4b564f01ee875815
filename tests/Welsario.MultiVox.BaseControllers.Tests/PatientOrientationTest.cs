/*
 * Checks how PatientOrientationItem picks the letters at an image's sides and moves them under a
 * view transform. Letters come from the patient orientation tag when it is present, otherwise from
 * the image plane, and are empty when there is no data set. TransformLetter and Invert give the
 * letters after a rotation or a flip.
 */
using NUnit.Framework;
using Welsario.Dicom.Lib;
using Welsario.Imaging;
using Welsario.Imaging.Overlay;
using Welsario.MultiVox.BaseControllers.PatientOrientation;

namespace Welsario.MultiVox.BaseControllers.Tests
{
	[TestFixture]
	public class PatientOrientationTest
	{
		static Image ImageWith(DicomDataSet dataSet)
		{
			return new Image(10, 10, PixelFormat.Y) { DataSet = dataSet };
		}

		[Test]
		public void LettersComeFromPatientOrientationFirstThenFromThePlane()
		{
			// The row direction (0, 1, 0) yields P and the column direction (0, 0, -1) yields F,
			// as asserted below.
			var plane = new ImagePlaneModule { ImageOrientationPatient = new double[] { 0, 1, 0, 0, 0, -1 } };
			var sagittal = PatientOrientationItem.OrientationFromImage(ImageWith(plane.ToDataSet(false, false)));
			Assert.AreEqual("P", sagittal.XLetter);
			Assert.AreEqual("F", sagittal.YLetter);

			var dataSet = plane.ToDataSet(false, false);
			new ImageModule { PatientOrientation = new[] { "A", "R" } }.UpdateDataSet(dataSet, false);
			var tagged = PatientOrientationItem.OrientationFromImage(ImageWith(dataSet));
			Assert.AreEqual("A", tagged.XLetter);
			Assert.AreEqual("R", tagged.YLetter);

			// With no data set the letter is the empty string, not null.
			Assert.AreEqual(string.Empty, PatientOrientationItem.OrientationFromImage(ImageWith(null)).XLetter);
		}

		[Test]
		public void RotationAndFlipMoveTheLetters()
		{
			using (var rotate = new Matrix2D())
			{
				rotate.Rotate(90);
				// After a 90-degree rotation the x vector, labelled L, yields P, the y axis
				// letter.
				Assert.AreEqual("P", PatientOrientationItem.TransformLetter(new Vector(1, 0), "L", "P", rotate));
			}
			using (var flip = new Matrix2D(-1, 0, 0, 1, 0, 0))
			{
				// The flip negates x, so L turns into its opposite, R, while y keeps P.
				Assert.AreEqual("R", PatientOrientationItem.TransformLetter(new Vector(1, 0), "L", "P", flip));
				Assert.AreEqual("P", PatientOrientationItem.TransformLetter(new Vector(0, 1), "L", "P", flip));
			}
			Assert.AreEqual("RA", PatientOrientationItem.Invert("LP"));
			Assert.AreEqual("H", PatientOrientationItem.Invert("F"));
		}
	}
}
