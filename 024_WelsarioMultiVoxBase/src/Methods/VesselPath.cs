/*
 * Builds per-point cross-sections along a 3D polyline, each made of two edge points, a center or
 * parameter point and a coordinate vector. The constructor computes tangents, a frame vector
 * carried from point to point along those tangents, one overall direction and normal, the path
 * relative to its first point, and the mean segment length. Build offsets each point along its own
 * rotated frame vector. Build2 flattens the path in the overall frame, resamples it near the mean
 * spacing and pads it back to the source point count.
 */
using System;
using System.Linq;
using Welsario.MultiVox.Base.LAMath;

namespace Welsario.MultiVox.Base.Methods {
	using Math = System.Math;
	public class VesselPath {
		private readonly int iterations;

		private readonly Vector3[] svec;
		/// <summary>
		/// Not readonly because OrientSlices assigns it as a side effect.
		/// </summary>
		private Vector3[] tangents;

		private readonly Vector3[] sourcePath;
		private readonly Vector3 mainDirection;
		private readonly Vector3 mainNormal;
		private readonly Vector3[] normalPath;
		/// <summary>
		/// Mean segment length; Build2 resamples at about this spacing.
		/// </summary>
		private readonly double step;

		public Vector3[] SourcePath {
			get { return sourcePath; }
		}

		public VesselPath(Vector3[] path, int iterations) {
			this.iterations = iterations;
			sourcePath = path;
			// OrientSlices reads sourcePath and writes tangents, so it must run after sourcePath
			// is set.
			svec = OrientSlices();
			mainDirection = (path.Last() - path.First()).Normalize();
			mainNormal = RandomNormalToDirection(mainDirection);

			normalPath = new Vector3[path.Length];
			for(int i = 0; i < path.Length; i++) normalPath[i] = path[i] - path[0];
			// Needs at least two points, both here and in PathTangents.
			step = Shape3DMath.ShapeLength(path) / (path.Length - 1);
		}

		/// <summary>
		/// Inner points use a central difference and the ends use one-sided differences; for
		/// (0,0,0),(1,0,0),(1,1,0) the middle tangent is (1,1,0) normalized.
		/// </summary>
		private Vector3[] PathTangents(Vector3[] path) {
			var tangents = new Vector3[path.Length];
			for(int i = 0; i < path.Length; i++) {
				if(i == 0) {
					tangents[i] = (path[i + 1] - path[i]).Normalize();
					continue;
				} else if(i == path.Length - 1) {
					tangents[i] = (path[i] - path[i - 1]).Normalize();
					continue;
				}

				tangents[i] = (path[i + 1] - path[i - 1]).Normalize();
			}

			return tangents;
		}

		private Vector3[] OrientSlices() {
			int slicenum = sourcePath.Length;
			var svec = new Vector3[slicenum];

			tangents = PathTangents(sourcePath);
			var cur = new Vector3(0, 0, 1);
			for(int i = 0; i < slicenum; i++) svec[i] = new Vector3(0, 0, 1);
			// Each next vector is the current one turned by the rotation taking tangent i to
			// tangent i+1, so it stays perpendicular without added twist; the fill above is
			// overwritten.
			cur = RandomNormalToDirection(tangents[0]);

			for(int i = 0; i < slicenum; i++) {
				svec[i] = cur;
				if(i < slicenum - 1) cur = Matrix4x4.RotateMatrixFromTwoVectors(tangents[i], tangents[i + 1]).TransformVector(cur).Normalize();
			}

			return svec;
		}

		/// <summary>
		/// Deterministic: crosses with the z axis, or the y axis when the squared cross length is
		/// under 0.1 (direction within about 18 degrees of z).
		/// </summary>
		private static Vector3 RandomNormalToDirection(Vector3 direction) {
			if(direction.LengthSquare == 0) throw new ArgumentException("Direction vector length = 0");
			var vec1 = direction.Normalize();
			var rand = new Vector3(0, 0, 1);
			if(Vector3Extensions.CrossProduct(rand, vec1).LengthSquare < 0.1f)
				rand = new Vector3(0, 1, 0);
			return Vector3Extensions.CrossProduct(vec1, rand).Normalize();
		}

		public Vector3[][] Build(float thickness, float angle) {
			var res = new Vector3[svec.Length][];
			for(int i = 0; i < svec.Length; i++) {
				// Rotates the slice vector about its local tangent; the half-thickness offset
				// gives a total width of thickness.
				var normal = Matrix4x4.RotationAxis(tangents[i], angle).TransformVector(svec[i]);
				var pos = sourcePath[i];
				normal *= thickness / 2f;
				res[i] = new[] { pos + normal,
								 pos - normal,
								 pos,		
								 new Vector3(0.5, 0.5, 0) };
			}
			return res;
		}

		/// <summary>
		/// Extrapolates dim points past lastp in steps of lastp-lastm1; lastp (2,0,0), lastm1
		/// (1,0,0), dim 2 gives (3,0,0),(4,0,0).
		/// </summary>
		private Vector3[] ExpandOneSide(int dim, Vector3 lastp, Vector3 lastm1) {
			var res = new Vector3[dim];
			var delta = (lastp - lastm1);
			var cur = lastp + delta;
			for(int i = 0; i < res.Length; i++) {
				res[i] = cur;
				cur += delta;
			}
			return res;
		}

		private Vector3[] ExpandPath(Vector3[] path, int newdim) {
			int delta = newdim - path.Length;
			// A shortfall of 5 gives 2 points on the left and 3 on the right; a longer path is
			// kept, not trimmed.
			int left = delta / 2;
			int right = delta - left;
			if(left < 0) left = 0;
			if(right < 0) right = 0;
			var le = ExpandOneSide(left, path[0], path[1]);
			var re = ExpandOneSide(right, path.Last(), path[path.Length - 2]);
			// The left extension is reversed so the outermost point comes first.
			return Shape3DMath.Reverse(le).Concat(path).Concat(re).ToArray();
		}

		public Vector3[][] Build2(float thickness, float angle) {
			var res = new System.Collections.Generic.List<Vector3[]>();
			var normal = Matrix4x4.RotationAxis(mainDirection, angle).TransformVector(mainNormal);
			var normal2 = Vector3Extensions.CrossProduct(mainDirection, normal);
			var space = AlgebraMath.TransformSpaceToNewCoordinates(mainDirection, normal, normal2);
			var backSpace = space.Invert();
			var pos0 = sourcePath[0];

			var ps = new Vector3[normalPath.Length];
			var normalPath2 = space.TransformedPoints(normalPath);
			double halfHeight = 0;
			// Each point's Y offset from the mean goes into ps.X, then Y is set to the mean,
			// flattening the path.
			for(int i = 0; i < normalPath2.Length; i++) halfHeight += normalPath2[i].Y;
			halfHeight /= normalPath2.Length;
			for(int i = 0; i < normalPath2.Length; i++) {
				ps[i] = new Vector3(normalPath2[i].Y - halfHeight, 0, 0);
				normalPath2[i].Y = halfHeight;
			}

			// Point count keeps spacing near step, with at least 2.
			int resampledim = (int)Math.Ceiling(Shape3DMath.ShapeLength(normalPath2) / step);
			if(resampledim < 2) resampledim = 2;
			var parpath = Shape3DMath.ReshapeParameter3D(normalPath2, sourcePath, resampledim);
			ps = Shape3DMath.ReshapeParameter3D(normalPath2, ps, resampledim);
			normalPath2 = Shape3DMath.Reshape3D(normalPath2, resampledim);
			// Pads to the source count only when resampling gave fewer points.
			normalPath2 = ExpandPath(normalPath2, sourcePath.Length);
			parpath = ExpandPath(parpath, sourcePath.Length);
			ps = ExpandPath(ps, sourcePath.Length);
			backSpace.TransformPoints(normalPath2);
			for(int i = 0; i < normalPath2.Length; i++) {
				// Y holds the next point's offset; the last is extrapolated linearly, 2*x(n) -
				// x(n-1).
				if(i < normalPath2.Length - 1) ps[i].Y = ps[i + 1].X;
				else ps[i].Y = 2 * ps[i].X - ps[i - 1].X;
			}

			for(int i = 0; i < normalPath2.Length; i++) {
				var no = normal;
				var len = thickness / 2f;
				no *= len;
				// Offset 0 maps to 0.5, offset +len to 0 and -len to 1.
				var ss = (len - ps[i].X) / thickness;
				var ss1 = (len - ps[i].Y) / thickness;
				res.Add(new[] { normalPath2[i] + pos0 + no,
								 normalPath2[i] + pos0 - no,
								 parpath[i],
								 new Vector3(ss, ss1, 0) });
			}
			return res.ToArray();
		}

		/// <summary>
		/// Walks shape and finds the first later vertex at least d from the current point. If that
		/// vertex is the next one, it advances along the same segment by step over its length.
		/// Otherwise it places a point step minus the distance to the prior vertex into that
		/// segment. Parameter rows are blended by the same coefficient, and the walk ends when no
		/// later vertex is that far away.
		/// </summary>
		private double[][] Reshape3DExtendDistance(Vector3[] shape, double[][] parameter, double d) {
			double d2 = d * d;
			int n = shape.Length;
			int pdim = parameter[0].Length;
			if(n != parameter.Length) throw new ArgumentException("shape.Length != parameter.Length || shape.Length < 3");
			var rv = new System.Collections.Generic.List<double[]>();
			rv.Add(parameter[0]);
			var dlen = new double[n];
			dlen[0] = 0;
			for(int i = 1; i < n; i++) dlen[i] = (shape[i] - shape[i - 1]).Length;
			var currentPoint = shape[0];
			int currentIndex = 0;
			double currentCoef = 0;
			bool finished = false;

			while(!finished) {
				double oldd = 0;
				finished = true;
				for(int i = currentIndex + 1; i < n; i++) {
					var distanceSquared = (shape[i] - currentPoint).LengthSquare;
					if(distanceSquared >= d2) {
						if(i == (currentIndex + 1)) {
							currentCoef += step / dlen[i];
							var parcur = new double[pdim];
							for(int j = 0; j < pdim; j++) parcur[j] = parameter[currentIndex][j] * (1 - currentCoef) + parameter[i][j] * currentCoef;
							rv.Add(parcur);
							currentPoint = shape[currentIndex] * (1 - currentCoef) + shape[i] * currentCoef;
							finished = false;
						} else {
							var dist1 = Math.Sqrt(oldd);
							currentCoef = (step - dist1) / dlen[i];
							currentIndex = i - 1;
							var parcur = new double[pdim];
							for(int j = 0; j < pdim; j++) parcur[j] = parameter[i - 1][j] * (1 - currentCoef) + parameter[i][j] * currentCoef;
							rv.Add(parcur);
							currentPoint = shape[i - 1] * (1 - currentCoef) + shape[i] * currentCoef;
							finished = false;
						}
						break;
					} else oldd = distanceSquared;
				}
			}
			return rv.ToArray();
		}
	}
}
