/*
 * Places a set of coloured graphics paths on an image through one matrix. Construction finds the
 * bounding box of the first path, centres the template on the image with no rotation and unit
 * scale, and builds Transform; setting Position, Rotation or Scale rebuilds it. The matrix moves
 * CentrePoint to the origin, rotates, scales, then translates to Position, and TemplateDraw
 * combines it with the view matrix.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using Welsario.Imaging;
using Welsario.MultiVox.BaseControllers.Measure.Base;
using Welsario.MultiVox.Base.LAMath;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.BaseControllers.Measure.Measurements
{
	using Math = System.Math;
	public class TemplateMeasurement : IMeasureOnImage
	{
		/// <summary>
		/// GraphicData needs at least one path with at least one point; the call order matters
		/// because Centrate reads BoundingBox and CalculateTransform reads the fields Centrate
		/// sets.
		/// </summary>
		public TemplateMeasurement(Image image, KeyValuePair<GraphicsPath, Color>[] graph)
		{
			Image        = image;
			GraphicData  = graph;
			GetBoundingBox();
			Centrate();
			CalculateTransform();
		}

		/// <summary>
		/// A given centre point replaces the bounding-box centre, and the rebuilt transform then
		/// pivots and places the template around it.
		/// </summary>
		public TemplateMeasurement(Image image, KeyValuePair<GraphicsPath, Color>[] graph, PointF? centrePoint):
			this(image, graph)
		{
			if (centrePoint != null)
			{
				CentrePoint = centrePoint.Value;
			}
			CalculateTransform();
		}

		private void CalculateTransform()
		{
			// Example: centre (5, 5), rotation 0, scale 2, position (100, 50) maps path point (5,
			// 5) to (100, 50) and (6, 5) to (102, 50); Rotation is in radians.
			Transform = new Matrix(1, 0, 0, 1, -CentrePoint.X, -CentrePoint.Y);
			Transform.Rotate((float) (Rotation*180/Math.PI), MatrixOrder.Append);
			Transform.Scale(Scale, Scale, MatrixOrder.Append);
			Transform.Translate(Position.X, Position.Y, MatrixOrder.Append);
		}

		private void Centrate()
		{
			// Image width times Scale.Width, halved, and likewise for height; backing fields are
			// set so the transform is built once afterwards.
			position    = new PointF(Image.Width*Image.Scale.Width/2, Image.Height*Image.Scale.Height/2);
			rotation    = 0;
			scale       = 1;
			CentrePoint = new PointF(BoundingBox.X + BoundingBox.Width/2, BoundingBox.Y + BoundingBox.Height/2);
		}

		private void GetBoundingBox()
		{
			// Only the first path sets the box, so other paths can lie outside it.
			GraphicsPath path = GraphicData[0].Key;
			PointF[] points = path.PathData.Points;
			float minX = points[0].X;
			float minY = points[0].Y;
			float maxX = points[0].X;
			float maxY = points[0].Y;
			foreach (var point in path.PathData.Points)
			{
				minX = Math.Min(minX, point.X);
				minY = Math.Min(minY, point.Y);
				maxX = Math.Max(maxX, point.X);
				maxY = Math.Max(maxY, point.Y);
			}
			BoundingBox = new RectangleF(minX, minY, maxX - minX, maxY - minY);
		}

		public Image Image { get; private set; }
		public KeyValuePair<GraphicsPath, Color>[] GraphicData { get; private set; }
		public RectangleF BoundingBox { get; private set; }
		public PointF CentrePoint { get; private set; }

		private PointF position;
		public PointF Position
		{
			get { return position; }
			set
			{
				position = value;
				CalculateTransform();
			}
		}

		private float rotation;
		public float Rotation
		{
			get { return rotation; }
			set
			{
				rotation = value;
				CalculateTransform();
			}
		}

		private float scale;
		public float Scale
		{
			get { return scale; }
			set
			{
				scale = value;
				CalculateTransform();
			}
		}

		public Matrix Transform { get; private set; }
	}
}
