/*
 * Numeric checks of the linear algebra and geometry code: an Euler build and decompose round trip,
 * a change of basis, native matrix multiply and inverse, the closest points of skew lines, a mesh
 * volume, a least-squares line fit and closing a polyline. Vectors are compared by the length of
 * their difference, within 1e-9.
 */
using System;
using System.Linq;
using NUnit.Framework;
using Welsario.MultiVox.Base.LAMath;

namespace Welsario.MultiVox.Base.Tests
{
	[TestFixture]
	public class LAMathTest
	{
		[Test]
		public void EulerDecomposeGivesBackTheBuiltAnglesAndTranslation()
		{
			var m = Euler.EulerBuild(0.3, -0.4, 1.1, new Vector3(5, -2, 7));
			double a, b, g;
			Vector3 t;
			Euler.DecomposeEuler(m, out a, out b, out g, out t);
			Assert.AreEqual(0.3, a, 1e-9);
			Assert.AreEqual(-0.4, b, 1e-9);
			Assert.AreEqual(1.1, g, 1e-9);
			Assert.AreEqual(0, (t - new Vector3(5, -2, 7)).Length, 1e-9);
		}

		[Test]
		public void TransformSpaceToNewCoordinatesExpressesPointsInTheNewBasis()
		{
			var dx = new Vector3(0, 1, 0);
			var dy = new Vector3(-1, 0, 0);
			var dz = new Vector3(0, 0, 2);
			// dy is dx turned in the plane and dz is doubled, so the basis is not orthonormal and
			// the matrix must use the actual lengths.
			var m = AlgebraMath.TransformSpaceToNewCoordinates(dx, dy, dz, new Vector3(1, 1, 1));
			// 2·dx + 3·dy + 1·dz from (1, 1, 1) has coordinates (2, 3, 1) in the new basis.
			var p = new Vector3(1, 1, 1) + 2 * dx + 3 * dy + dz;
			Assert.AreEqual(0, (m.TransformPoint(p) - new Vector3(2, 3, 1)).Length, 1e-9);

			// Repeating dx gives a degenerate basis, which must throw; this call uses the overload
			// without an origin.
			Assert.Throws<ArgumentException>(() => AlgebraMath.TransformSpaceToNewCoordinates(dx, dx, dz));
		}
	

		[Test]
		public void NativeMatrixInverseUndoesTheProductOnAColumn()
		{
			// The snake step's use: a 3x3 system, a column of 3 values (new Matrix(1, 3)).
			using (var a = new LAMatrix.Matrix(3, 3, new double[] { 4, 1, 0, 1, 3, 1, 0, 1, 2 }))
			using (var inverse = a.Invert())
			using (var x = new LAMatrix.Matrix(1, 3))
			using (var ax = new LAMatrix.Matrix(1, 3))
			using (var back = new LAMatrix.Matrix(1, 3))
			{
				x.Load(new double[] { 1, -2, 5 });
				LAMatrix.Matrix.Multiply(a, x, ax);
				var product = new double[3];
				ax.Store(product);
				// Traced: 4·1 + 1·(−2) + 0·5 = 2, 1·1 + 3·(−2) + 1·5 = 0, 0·1 + 1·(−2) + 2·5 = 8.
				// The matrix is symmetric, so this holds whether the data is read by rows or by
				// columns.
				Assert.AreEqual(new double[] { 2, 0, 8 }, product);

				LAMatrix.Matrix.Multiply(inverse, ax, back);
				var result = new double[3];
				back.Store(result);
				Assert.AreEqual(1, result[0], 1e-9);
				Assert.AreEqual(-2, result[1], 1e-9);
				Assert.AreEqual(5, result[2], 1e-9);
				// A 1x3 column times a 3x3 matrix, in that order, has mismatched sizes.
				Assert.Throws<ArgumentException>(() => LAMatrix.Matrix.Multiply(x, a, back));
			}
		}

		[Test]
		public void LinesDistanceGivesTheClosestPairOfSkewLines()
		{
			// The x axis and a line at z = 1 along (1, 1, 0) are closest at the origin and (0, 0, 1);
			// line1's stored point (5, 0, 0) is not its closest point.
			var line1 = new Line3D(new Vector3(5, 0, 0), new Vector3(1, 0, 0));
			var line2 = new Line3D(new Vector3(0, 0, 1), new Vector3(1, 1, 0));
			var pair = Geometry.LinesDistance(line1, line2);
			// Value1 is the point on line2 and Value2 the point on line1. Points (t, 0, 0) and (s,
			// s, 1) are nearest when s = t and 2s − t = 0, so s = t = 0, at distance 1.
			Assert.AreEqual(0, (pair.Value1 - new Vector3(0, 0, 1)).Length, 1e-9);
			Assert.AreEqual(0, (pair.Value2 - new Vector3(0, 0, 0)).Length, 1e-9);
		}

		[Test]
		public void GraphProcessorDrawsAnEmptyChart()
		{
			var graph = new GraphProcessor();
			using (var bmp = graph.GenerateBitmap(400, 300))
			{
				// The requested size is kept even when the graph has no data.
				Assert.AreEqual(400, bmp.Width);
			}
		}

		[Test]
		public void VolumeOfACubeOpenAtTheTopClosesTheOpening()
		{
			var patch = new Patch3D();
			patch.Vertices = new[] {
				new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(1, 1, 0), new Vector3(0, 1, 0),
				new Vector3(0, 0, 1), new Vector3(1, 0, 1), new Vector3(1, 1, 1), new Vector3(0, 1, 1)
			}.Select(v => new Patch3D.Vertex(v, new Vector3(0, 0, 1), new Vector3(0, 0, 0))).ToArray();
			// Two triangles for the bottom and for each of the four sides, and none using only
			// vertices 4 to 7, so the top is open. The volume must still come out as the closed
			// unit cube's 1.
			patch.Polygons = new[] {
				new Patch3D.Polygon(0, 2, 1), new Patch3D.Polygon(0, 3, 2),
				new Patch3D.Polygon(0, 1, 5), new Patch3D.Polygon(0, 5, 4),
				new Patch3D.Polygon(1, 2, 6), new Patch3D.Polygon(1, 6, 5),
				new Patch3D.Polygon(2, 3, 7), new Patch3D.Polygon(2, 7, 6),
				new Patch3D.Polygon(3, 0, 4), new Patch3D.Polygon(3, 4, 7)
			};
			Assert.AreEqual(1, patch.Volume(), 1e-9);
		}

		[Test]
		public void LineAproximationFitsPointsAwayFromTheOrigin()
		{
			// Points on y = x - 10.
			var line = Shape2DMath.LineAproximation(new[] { new Vector2(10, 0), new Vector2(11, 1), new Vector2(12, 2), new Vector2(13, 3) });
			foreach (var p in new[] { new Vector2(10, 0), new Vector2(13, 3), new Vector2(20, 10) })
			{
				// line holds a, b, c of a·x + b·y + c = 0; (20, 10) lies beyond the fitted points,
				// so this checks the line itself and not just the samples.
				Assert.AreEqual(0, line[0] * p.X + line[1] * p.Y + line[2], 1e-9);
			}
		}

		[Test]
		public void CloseCycleSpreadsTheGapAlongTheCurve()
		{
			// The gap from the last point (2, 2) back to the first (0, 0) is (−2, −2). The second
			// point moves by half of it to (0, −1) and the last by all of it to (0, 0), so the
			// shift grows along the curve until the ends meet.
			var closed = new[] { new Vector2(0, 0), new Vector2(1, 0), new Vector2(2, 2) }.CloseCycle();
			Assert.AreEqual(0, (closed[1] - new Vector2(0, -1)).Length, 1e-9);
			Assert.AreEqual(0, (closed[2] - new Vector2(0, 0)).Length, 1e-9);
		}
	}
}
