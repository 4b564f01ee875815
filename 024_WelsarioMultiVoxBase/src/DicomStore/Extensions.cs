using Welsario.Dicom.Lib.Modules.Common;
using Welsario.MultiVox.Base.LAMath;

namespace Welsario.MultiVox.Base.DicomStore
{
    public static class Extensions
    {
        /// <summary>
        /// Coordinates are copied one to one, with no change of units or axes.
        /// </summary>
        public static Point3D ToDicomPoint3D(this Vector3 point)
        {
            return new Point3D { X = point.X, Y = point.Y, Z = point.Z};
        }
        public static Vector3 ToVector3(this Point3D point)
        {
            return new Vector3 { X = point.X, Y = point.Y, Z = point.Z };
        }
    }
}
