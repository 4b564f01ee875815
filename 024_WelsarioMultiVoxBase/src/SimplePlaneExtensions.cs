namespace Welsario.MultiVox.Base
{
    using System.Drawing;
    using Math = System.Math;
    using Image = Welsario.Imaging.Image;

    public static class SimplePlaneExtensions
    {
        /// <summary>
        /// Plane of the frame in patient space, from its data set.
        /// </summary>
        public static SimplePlane FramePlane(this Image image)
        {
            return SimplePlane.MakeFromImage(image);
        }

        /// <summary>
        /// Distance of a patient-space point from the plane Ax+By+Cz+D=0.
        /// </summary>
        public static double Distance(this double[] point, SimplePlane plane)
        {
            return Math.Abs(Offset(point, plane)) * Math.Sqrt(plane.A * plane.A + plane.B * plane.B + plane.C * plane.C);
        }

        /// <summary>
        /// Foot of the perpendicular from the point onto the plane.
        /// </summary>
        public static double[] Projection(this double[] point, SimplePlane plane)
        {
            double t = Offset(point, plane);
            return new[] { point[0] - t * plane.A, point[1] - t * plane.B, point[2] - t * plane.C };
        }

        /// <summary>
        /// Point of the plane in its own 2D metric system: along the row and column directions from
        /// the image position, as GetLineInMainSystem places its points.
        /// </summary>
        public static PointF To2DMetricPoint(this double[] point, SimplePlane plane)
        {
            double[] o = plane.ImageOrientation, p = plane.ImagePosition;
            double dx = point[0] - p[0], dy = point[1] - p[1], dz = point[2] - p[2];
            return new PointF((float)(dx * o[0] + dy * o[1] + dz * o[2]), (float)(dx * o[3] + dy * o[4] + dz * o[5]));
        }

        // Signed distance along the normal in units of its squared length.
        private static double Offset(double[] point, SimplePlane plane)
        {
            return (plane.A * point[0] + plane.B * point[1] + plane.C * point[2] + plane.D) /
                   (plane.A * plane.A + plane.B * plane.B + plane.C * plane.C);
        }
    }
}
