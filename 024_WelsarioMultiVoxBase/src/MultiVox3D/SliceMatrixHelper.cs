/*
 * Builds SlimDX matrices that place image slices in world space from each frame plane's
 * orientation triples and position. It also builds a centring transform and scale that fit a set
 * of slices into a box from -1 to 1. GetMatrix and GetImageMatrix differ in how they scale the
 * orientation rows and whether they flip axes, and GetPositionInTheWorld takes an array of such
 * matrices. When an image has no frame plane, both return the all-zero matrix.
 */
namespace Welsario.MultiVox.Base.MultiVox3D {
    using System.Collections.Generic;
    using SlimDX;
    using Welsario.Imaging;
    
    public static class SliceMatrixHelper {
        /// <summary>
        /// Maps the corners (0,0), (1,0), (0,1) and (1,1) of every slice through its matrix and
        /// takes the bounding box of all the points. It returns a translation that moves the box
        /// centre to the origin, and writes 2 / extent into the diagonal of scale, leaving the
        /// other entries as passed in. For example, x from 10 to 30 gives M41 = -20 and scale.M11 =
        /// 0.1, so x 30 maps to (30 - 20) * 0.1 = 1.
        /// </summary>
        public static Matrix GetPositionInTheWorld(Matrix[] sliceMatrices, ref Matrix scale) {
            Matrix transform = new Matrix();
            List<Vector3> pointsOnSlice = new List<Vector3>();
            Vector3 pointInSlice;
            float xmax = float.MinValue;
            float xmin = float.MaxValue;
            float ymax = float.MinValue;
            float ymin = float.MaxValue;
            float zmax = float.MinValue;
            float zmin = float.MaxValue;
            
            for (int i = 0; i < sliceMatrices.Length; i++) {
                pointInSlice = new Vector3(0, 0, 0);
                pointInSlice = Vector3.TransformCoordinate(pointInSlice, sliceMatrices[i]);
                pointsOnSlice.Add(pointInSlice);
                
                pointInSlice = new Vector3(1, 0, 0);
                pointInSlice = Vector3.TransformCoordinate(pointInSlice, sliceMatrices[i]);
                pointsOnSlice.Add(pointInSlice);
                
                pointInSlice = new Vector3(0, 1, 0);
                pointInSlice = Vector3.TransformCoordinate(pointInSlice, sliceMatrices[i]);
                pointsOnSlice.Add(pointInSlice);
                
                pointInSlice = new Vector3(1, 1, 0);
                pointInSlice = Vector3.TransformCoordinate(pointInSlice, sliceMatrices[i]);
                pointsOnSlice.Add(pointInSlice);
            }
            
            for (int i = 0; i < pointsOnSlice.Count; i++) {
                if (xmax < pointsOnSlice[i].X) {
                    xmax = pointsOnSlice[i].X;
                }
                if (xmin > pointsOnSlice[i].X) {
                    xmin = pointsOnSlice[i].X;
                }
                
                if (ymax < pointsOnSlice[i].Y) {
                    ymax = pointsOnSlice[i].Y;
                }
                if (ymin > pointsOnSlice[i].Y) {
                    ymin = pointsOnSlice[i].Y;
                }
                
                if (zmax < pointsOnSlice[i].Z) {
                    zmax = pointsOnSlice[i].Z;
                }
                if (zmin > pointsOnSlice[i].Z) {
                    zmin = pointsOnSlice[i].Z;
                }
            }

            transform.M11 = 1;
            transform.M12 = 0;
            transform.M13 = 0;
            transform.M14 = 0;
            transform.M21 = 0;
            transform.M22 = 1;
            transform.M23 = 0;
            transform.M24 = 0;
            transform.M31 = 0;
            transform.M32 = 0;
            transform.M33 = 1;
            transform.M34 = 0;
            transform.M41 = (xmin + xmax) * -0.5f;
            transform.M42 = (ymin + ymax) * -0.5f;
            transform.M43 = (zmin + zmax) * -0.5f;
            transform.M44 = 1;

            // An axis with zero extent, such as z when every corner has the same z, divides by
            // zero here and gives infinity.
            scale.M11 = 2 / (xmax - xmin);
            scale.M22 = 2 / (ymax - ymin);
            scale.M33 = 2 / (zmax - zmin);
            scale.M44 = 1;

            return transform;
        }

        public static Matrix GetMatrix(Image image) {
            return SliceMatrixHelper.GetMatrix(image, true);
        }

        /// <summary>
        /// With mpByWH true, the orientation rows are multiplied by the whole metric width and
        /// height, so the unit square covers the full image. With false, they are multiplied by
        /// image.Scale instead. If FramePlane returns null, the matrix stays all zero, including
        /// M44.
        /// </summary>
        public static Matrix GetMatrix(Image image, bool mpByWH) {
            Matrix projectionMatrix = new Matrix();
            float imageScaleW = image.MetricSize.Width;
            float imageScaleH = image.MetricSize.Height;
            if (!mpByWH) {
                imageScaleW = image.Scale.Width;
                imageScaleH = image.Scale.Height;
            }
            
            SimplePlane plane = image.FramePlane();
            if (plane != null) {
                double[] imageOrientation = plane.ImageOrientation;
                double[] imagePosition = plane.ImagePosition;

                // Negates the second component of the first triple and the first and third of the
                // second, then moves the origin back by the second row. For example, second triple
                // (0,1,0), height 200 and position y 50 give M22 = 200 and M42 = -50 - 200 = -250.
                // Local (0,0) then lands at y -250 and (0,1) at -50, the negated position.
                if (mpByWH) {
                    projectionMatrix.M11 = (float)imageOrientation[0] * imageScaleW;
                    projectionMatrix.M12 = -(float)imageOrientation[1] * imageScaleW;
                    projectionMatrix.M13 = (float)imageOrientation[2] * imageScaleW;
                    projectionMatrix.M14 = 0;
                    projectionMatrix.M21 = -(float)imageOrientation[3] * imageScaleH;
                    projectionMatrix.M22 = (float)imageOrientation[4] * imageScaleH;
                    projectionMatrix.M23 = -(float)imageOrientation[5] * imageScaleH;
                    projectionMatrix.M24 = 0;
                    projectionMatrix.M34 = 0;
                    projectionMatrix.M34 = 0;
                    projectionMatrix.M34 = 0;
                    projectionMatrix.M34 = 0;
                    projectionMatrix.M41 = (float)imagePosition[0] - projectionMatrix.M21;
                    projectionMatrix.M42 = -(float)imagePosition[1] - projectionMatrix.M22;
                    projectionMatrix.M43 = (float)imagePosition[2] - projectionMatrix.M23; 
                }
                else {
                    projectionMatrix.M11 = (float)imageOrientation[0] * imageScaleW;
                    projectionMatrix.M12 = (float)imageOrientation[1] * imageScaleW;
                    projectionMatrix.M13 = (float)imageOrientation[2] * imageScaleW;
                    projectionMatrix.M14 = 0;
                    projectionMatrix.M21 = (float)imageOrientation[3] * imageScaleH;
                    projectionMatrix.M22 = (float)imageOrientation[4] * imageScaleH;
                    projectionMatrix.M23 = (float)imageOrientation[5] * imageScaleH;
                    projectionMatrix.M24 = 0;
                    projectionMatrix.M34 = 0;
                    projectionMatrix.M34 = 0;
                    projectionMatrix.M34 = 0;
                    projectionMatrix.M34 = 0;
                    projectionMatrix.M41 = (float)imagePosition[0];
                    projectionMatrix.M42 = (float)imagePosition[1];
                    projectionMatrix.M43 = (float)imagePosition[2];
                }

                projectionMatrix.M44 = 1;
            }

            return projectionMatrix;
        }

        /// <summary>
        /// Scales the orientation rows by metric size divided by pixel count, so the matrix maps
        /// pixel indices; for example, 250 wide over 500 pixels gives 0.5 per column step. No axis
        /// is flipped, and the origin is the plane's image position.
        /// </summary>
        public static Matrix GetImageMatrix(Image image) {
            Matrix projectionMatrix = new Matrix();
            float imageScaleW = image.MetricSize.Width / image.Width;
            float imageScaleH = image.MetricSize.Height / image.Height;

            SimplePlane plane = image.FramePlane();
            if (plane != null) {
                double[] imageOrientation = plane.ImageOrientation;
                double[] imagePosition = plane.ImagePosition;    
                
                projectionMatrix.M11 = (float)imageOrientation[0] * imageScaleW;
                projectionMatrix.M12 = (float)imageOrientation[1] * imageScaleW;
                projectionMatrix.M13 = (float)imageOrientation[2] * imageScaleW;
                projectionMatrix.M14 = 0;
                projectionMatrix.M21 = (float)imageOrientation[3] * imageScaleH;
                projectionMatrix.M22 = (float)imageOrientation[4] * imageScaleH;
                projectionMatrix.M23 = (float)imageOrientation[5] * imageScaleH;
                projectionMatrix.M24 = 0;
                projectionMatrix.M34 = 0;
                projectionMatrix.M34 = 0;
                projectionMatrix.M34 = 0;
                projectionMatrix.M34 = 0;
                projectionMatrix.M41 = (float)imagePosition[0];
                projectionMatrix.M42 = (float)imagePosition[1];
                projectionMatrix.M43 = (float)imagePosition[2];

                projectionMatrix.M44 = 1;
            }

            return projectionMatrix;
        }
    }

}
