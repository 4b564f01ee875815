/*
 * Finds the point at a given distance along a polyline by interpolating each coordinate linearly
 * against the cumulative segment length.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welsario.Framework.MoreLinq;
using MathNet.Numerics.Interpolation;
using Aldavec = Welsario.MultiVox.Base.LAMath.Vector3;

namespace Welsario.MultiVox.Base.LAMath
{
	public static class ExtensionsMathNet
	{
		public static Vector3 InterpolateLinearRelative(this IEnumerable<Vector3> path, double ro)
		{
			return path.InterpolateLinear(ro*path.ShapeLength());
		}

		public static Vector3 InterpolateLinear(this IEnumerable<Vector3> path, double position)
		{
			var locSumm = 0.0;
			var xlist = new List<double>(path.Count()){0.0};
			// The closure adds each segment's length to locSumm, so xs holds running distances.
			// For example, the points (0,0,0), (3,4,0), (3,4,2) give 0, 5, 7, and position 6
			// yields (3,4,1).
			xlist.AddRange(path.Zip(path.Skip(1), (a, b) =>
				{
					locSumm += (a - b).Length;
					return locSumm;
				}
				));
			var xs = xlist.ToArray();
			var xFun = LinearSpline.Interpolate(xs, path.Select(w => w.X));
			var yFun = LinearSpline.Interpolate(xs, path.Select(w => w.Y));
			var zFun = LinearSpline.Interpolate(xs, path.Select(w => w.Z));
			return new Aldavec(xFun.Interpolate(position), yFun.Interpolate(position), zFun.Interpolate(position));
		}
	}
}
