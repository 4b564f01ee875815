/*
 * Describes a line as a point plus a unit direction and projects points orthogonally onto it.
 */
using System;

namespace Welsario.MultiVox.Base.LAMath
{
	public struct Line3D
	{
		public Vector3 Point { get; set; }
		public Vector3 Direction { get; set; }

		public Line3D(Vector3 point, Vector3 direction) : this()
		{
			if (direction.Length == 0)
			{
				throw new ArgumentException("direction.Length == 0");
			}
			this.Point = point;
			this.Direction = direction.Normalize();
		}
	}

	public static class Line3DExtensions
	{
		public static Vector3 ProjectPoint(this Line3D line, Vector3 point)
		{
			// The result is the foot of the perpendicular only while Direction has unit length,
			// which the constructor ensures but the property setter does not.
			return Vector3.DotProduct(line.Direction, point - line.Point)*line.Direction + line.Point;
		}
	}
}
