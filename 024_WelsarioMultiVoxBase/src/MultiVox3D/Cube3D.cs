/*
 * Holds a cube placed over an image series and resamples it into a volume of cubeSize by cubeSize
 * by cubeSize voxels. It also saves the cube and its direct-edit cut history to XML and loads them
 * back. Init builds one metric-scaled matrix per slice and hands them to the base class, and the
 * constructor, Clone and Load all go through it. Get3DSeries merges the position-sorted slice
 * matrices, the cube transform and the base scale into one inverted, normalised matrix, then lets
 * SafeTransformCubeToCube fill new images from the source buffers. Save and Load use the same
 * attribute names and the invariant culture.
 */
namespace Welsario.MultiVox.Base.MultiVox3D {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using SlimDX;
    using Welsario.Framework;
    using Welsario.Imaging;
    using Welsario.MultiVox.Base.Utils;
    using System.Xml;
    using System.Globalization;
    using Welsario.Imaging.Overlay;
    using System.Drawing.Drawing2D;
    using System.Linq;
    using Welsario.Math.MV3DMath;
    using Image = Welsario.Imaging.Image;
    using Matrix = SlimDX.Matrix;


    public class Cube3D : Cube3DBase, ICloneable
    {
        /// <summary>
        /// The cut history that Save writes and Load appends to. This class never reassigns the
        /// field.
        /// </summary>
        private DirectEditOperator directEditOperator = new DirectEditOperator();

        public DirectEditOperator DirectEditOperator
        {
            get { return this.directEditOperator; }
        }

        private List<Measurement3D> measurements = new List<Measurement3D>();

        public List<Measurement3D> Measurements
        {
            get { return this.measurements; }
        }

        /// <summary>
        /// Edge length of the resampled volume: Get3DSeries uses it as width, height and slice
        /// count. It stays 0 after the parameterless constructor until Init runs.
        /// </summary>
        private int cubeSize;

        public Cube3D()
            : base()
        {
        }

        public Cube3D(ImageSeries series, SlimDX.Matrix transform, int cubeSize)
            : base()
        {
            this.cubeSize = cubeSize;
            this.Init(series, transform, cubeSize);		
        }

        /// <summary>
        /// The source series. It is set only by Init or Clone, and Save stores only its Guid.
        /// </summary>
        private ImageSeries m_Series;

        public ImageSeries Series
        {
            get { return m_Series; }
        }

        /// <summary>
        /// Writes the base element under the tag Cube3D and adds the series Guid. A
        /// DirectEditHistory child is added only when the history holds at least one item. Each
        /// item stores its cut method by enum name, its path as ordered PathPoint children, and its
        /// projection as sixteen attributes M11 to M44. Numbers use the invariant culture so Load
        /// can parse them under any locale.
        /// </summary>
        public override System.Xml.XmlElement Save(XmlDocument document, StoreCollection collection)
        {
            XmlElement element = this.Save(document, collection, "Cube3D");
            element.SetAttribute("SeriesGuid", this.Series.Guid.ToString());

            if (this.directEditOperator.History.Length > 0)
            {
                XmlElement eHistory = document.CreateElement("DirectEditHistory");
                eHistory.SetAttribute("Position", this.directEditOperator.HistoryPosition.ToString(System.Globalization.CultureInfo.InvariantCulture));

                foreach (DirectEditHistoryItem item in this.directEditOperator.History)
                {
                    XmlElement eHistoryItem = document.CreateElement("HistoryItem");
                    eHistoryItem.SetAttribute("Method", item.Method.ToString());

                    foreach (PointF p in item.Path)
                    {
                        XmlElement ePoint = PointFStore.Save(p, document, "PathPoint");
                        eHistoryItem.AppendChild(ePoint);
                    }

                    eHistoryItem.SetAttribute("M11", item.Projection.M11.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    eHistoryItem.SetAttribute("M12", item.Projection.M12.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    eHistoryItem.SetAttribute("M13", item.Projection.M13.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    eHistoryItem.SetAttribute("M14", item.Projection.M14.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    eHistoryItem.SetAttribute("M21", item.Projection.M21.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    eHistoryItem.SetAttribute("M22", item.Projection.M22.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    eHistoryItem.SetAttribute("M23", item.Projection.M23.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    eHistoryItem.SetAttribute("M24", item.Projection.M24.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    eHistoryItem.SetAttribute("M31", item.Projection.M31.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    eHistoryItem.SetAttribute("M32", item.Projection.M32.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    eHistoryItem.SetAttribute("M33", item.Projection.M33.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    eHistoryItem.SetAttribute("M34", item.Projection.M34.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    eHistoryItem.SetAttribute("M41", item.Projection.M41.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    eHistoryItem.SetAttribute("M42", item.Projection.M42.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    eHistoryItem.SetAttribute("M43", item.Projection.M43.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    eHistoryItem.SetAttribute("M44", item.Projection.M44.ToString(System.Globalization.CultureInfo.InvariantCulture));

                    eHistory.AppendChild(eHistoryItem);
                }

                element.AppendChild(eHistory);
            }
            
            return element;
        }

        /// <summary>
        /// Yields exactly one entry, the cube's source series.
        /// </summary>
        public override IEnumerable<ImageSeries> SeriesReference
        {
            get 
            {
                yield return this.Series;
            }
        }

        /// <summary>
        /// Builds one matrix per slice with GetMatrix(..., true), so each unit square spans the
        /// slice's whole metric size, and passes them in series order to the base Init overload.
        /// Clone and Load call this again so the matrices are rebuilt from the current series.
        /// </summary>
        private void Init(ImageSeries series, SlimDX.Matrix transform, int cubeSize) {
            this.cubeSize = cubeSize;
            this.m_Series = series;          
            SlimDX.Matrix[] seriesScales = new SlimDX.Matrix[series.Count];
            for (int i = 0; i < this.Series.Count; i ++) {
                seriesScales[i] = SliceMatrixHelper.GetMatrix(this.m_Series[i], true);
            }
            this.Init(series, transform, seriesScales, cubeSize);
        }

        /// <summary>
        /// Copies each source buffer into the destination image at the same index, so dest needs at
        /// least source.Count images. The using blocks dispose both scopes even if the copy throws.
        /// </summary>
        public static void CopyImage3DSeries(Image3DSeries source, Image3DSeries dest) {
            for (int i = 0; i < source.Count; i++) {
                using (DirectBufferScope sourceBuffer = DirectImageBufferProxy.GetBufferScope(source[i].Data))
                using (DirectBufferScope destBuffer = DirectImageBufferProxy.GetBufferScope(dest[i].Data))
                    ImageBuffer.Copy(sourceBuffer.Buffer, destBuffer.Buffer);
            }
        }

        /// <summary>
        /// Allocates cubeSize result images, each cubeSize square, that copy the centre frame's
        /// format, modality LUT and LUT parameters. It also allocates cubeSize single-channel Y
        /// images, returned through segmSeries. Only the result series is filled by the resampling
        /// below.
        /// </summary>
        public Image3DSeries Get3DSeries(out Image3DSeries segmSeries, InterpolationMode interpolation) {      
            Image[] warpedImage = new Image[this.cubeSize];
            Image[] segmWarpedImage = new Image[this.cubeSize];
            for (int i = 0; i < this.cubeSize; i++) {
                // Image and data for volume
                segmWarpedImage[i] = new Image(new ImageBuffer(this.cubeSize, this.cubeSize, this.Series.CenterFrame.Format));
                segmWarpedImage[i].Lut.ModalityLut = this.Series.CenterFrame.Lut.ModalityLut;
                segmWarpedImage[i].Lut.Params = this.Series.CenterFrame.Lut.Params;                
                // Image and data for volume segmentation
                warpedImage[i] = new Image(new ImageBuffer(this.cubeSize, this.cubeSize, Welsario.Imaging.PixelFormat.Y));
            }
            Image3DSeries resultingDataset = new Image3DSeries(segmWarpedImage, this.m_Transform);
            segmSeries = new Image3DSeries(warpedImage, this.m_Transform);

            // Get a transform matrix         
            SlimDX.Matrix[] seriesScales = new SlimDX.Matrix[this.m_Series.Count];
            
            // The matrices come from the position-sorted images via GetMatrix(..., false), which
            // uses image.Scale and keeps the plane's signs. Index 0 and the last index are
            // therefore the two ends of the stack.
            Image[] sourceSeries = ImageContextMenuStrip.SortSeriesBySlicePosition(this.m_Series);

            for (int i = 0; i < sourceSeries.Length; i++) {
                seriesScales[i] = SliceMatrixHelper.GetMatrix(sourceSeries[i], false);
            }
            // Get a model matrix: rotation of axe triangle in window
            SlimDX.Matrix transformMatrix = seriesScales[0];
            
            // Compensating the z coordinate. We need the original z-length of the source data = source dataset position of first slice, and source dataset position of last slice
            transformMatrix.M31 = (seriesScales[this.Series.Count - 1].M41 - seriesScales[0].M41) / (sourceSeries.Length - 1);
            // With the M31 line, the third row becomes the average step between consecutive slice
            // origins. For example, 10 slices with origins from z 0 to z 90 give M33 = 90 / 9 =
            // 10. This needs at least two slices, because the divisor is the slice count minus
            // one.
            transformMatrix.M32 = (seriesScales[this.Series.Count - 1].M42 - seriesScales[0].M42) / (sourceSeries.Length - 1);
            transformMatrix.M33 = (seriesScales[this.Series.Count - 1].M43 - seriesScales[0].M43) / (sourceSeries.Length - 1);
            // Works on a copy of the cube transform with its y translation negated. Since SlimDX
            // multiplies row vectors, the product applies slice space first, then the cube
            // transform, then m_Scale.
            Matrix rot = this.m_Transform;
            rot.M42 = -rot.M42;
            transformMatrix = Matrix.Multiply(transformMatrix, rot * m_Scale);

            // Get Inverse
            transformMatrix.Invert();

            // Set the zero of the cube when transformMatrix.Invert();        
            transformMatrix.M41 -= transformMatrix.M11 + transformMatrix.M21 - transformMatrix.M31;
            // With the M41 line, adding row three and subtracting rows one and two from the
            // translation equals shifting every input point by (-1, -1, 1) before the inverted
            // linear part.
            transformMatrix.M42 -= transformMatrix.M12 + transformMatrix.M22 - transformMatrix.M32;
            transformMatrix.M43 -= transformMatrix.M13 + transformMatrix.M23 - transformMatrix.M33;

            // М3x[1] = 1 to 2
            transformMatrix.M11 *= 2f / resultingDataset.CenterFrame.Width;
            // With the M11 line, scaling the first rows by 2 / width makes one pixel step worth 2
            // / width units. For cubeSize 256 that is 2 / 256 = 0.0078125, so the full width spans
            // 2 units.
            transformMatrix.M12 *= 2f / resultingDataset.CenterFrame.Width;
            transformMatrix.M13 *= 2f / resultingDataset.CenterFrame.Width;

            transformMatrix.M21 *= 2f / resultingDataset.CenterFrame.Height;
            transformMatrix.M22 *= 2f / resultingDataset.CenterFrame.Height;
            transformMatrix.M23 *= 2f / resultingDataset.CenterFrame.Height;
            
            // Slice indices 0 to Count - 1 cover 2 units with the sign reversed; for 256 slices
            // each step is -2 / 255. Count must be greater than 1.
            transformMatrix.M31 *= -2f / (resultingDataset.Count-1);
            transformMatrix.M32 *= -2f / (resultingDataset.Count-1);
            transformMatrix.M33 *= -2f / (resultingDataset.Count-1);
      
            // Center of the cube in dataset
            transformMatrix.M41 += (transformMatrix.M11 + transformMatrix.M21 + transformMatrix.M31);
            // With the M41 line, adding the sum of the scaled rows to the translation equals
            // adding (1, 1, 1) to the voxel index before the scaled linear part.
            transformMatrix.M42 += (transformMatrix.M12 + transformMatrix.M22 + transformMatrix.M32);
            transformMatrix.M43 += (transformMatrix.M13 + transformMatrix.M23 + transformMatrix.M33);
                      
            SafeTransformCubeToCube(sourceSeries, resultingDataset, transformMatrix, interpolation);
            
            return resultingDataset;
        }

        /// <summary>
        /// Opens a buffer scope on every source and destination buffer, then transforms the source
        /// scopes' buffers into the destination buffers cast to ImageBuffer, and disposes all
        /// scopes after the call returns. The cast throws InvalidCastException if a destination
        /// buffer is not an ImageBuffer.
        /// </summary>
        public static void SafeTransformCubeToCube(Image[] src, Image3DSeries dst, Matrix tranformMatrix, InterpolationMode interpolation)
        {
            List<DirectBufferScope> sourceScopes = BuffersFromSeries(src).Select(w => DirectImageBufferProxy.GetBufferScope(w)).ToList();
            List<DirectBufferScope> destScopes = BuffersFromSeries(dst).Select(w => DirectImageBufferProxy.GetBufferScope(w)).ToList();

            DirectVolumeProcessing.TransformCubeToCube(
                sourceScopes.Select(w => w.Buffer).ToArray(),
                BuffersFromSeries(dst).Cast<ImageBuffer>().ToArray(),
                 tranformMatrix, interpolation, 0);

            sourceScopes.ForEach(w => w.Dispose());
            destScopes.ForEach(w => w.Dispose());
        }

        /// <summary>
        /// Returns each image's Data buffer in enumeration order, as a new array.
        /// </summary>
        public static IImageBuffer[] BuffersFromSeries(IEnumerable<Image> images)
        {
            return images.Select(q => q.Data).ToArray();
        }

        public override string ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// Copies stored state through StorableHelper and points the clone at the same series
        /// instance. It then re-runs Init with the clone's transform and this cube's size, so the
        /// clone's slice matrices match the series.
        /// </summary>
        public object Clone()
        {
            Cube3D clone = (Cube3D)StorableHelper.StorableClone(this);
            // Tuning Cube3D to new Image
            clone.m_Series = this.Series;
            clone.Init(clone.Series, clone.Transform, this.cubeSize);

            return clone;
        }

        /// <summary>
        /// Init runs after base.Load so it sees whatever Transform the base restored. The series
        /// and cube size come from the caller, not from the SeriesGuid that Save wrote.
        /// </summary>
        public void Load(XmlElement e, StoreCollection collection, ImageSeries series, int cubeSize)
        {
            base.Load(e, collection);

            this.Init(series, this.Transform, cubeSize);
            XmlElement eDirectEditHistory = (XmlElement)e.SelectSingleNode("DirectEditHistory");
            if (eDirectEditHistory != null)
            {
                // Position goes straight into the operator's field, and items are appended without
                // clearing the list. A missing or malformed attribute makes int.Parse, Enum.Parse
                // or float.Parse throw.
                this.directEditOperator.historyPosition = int.Parse(
                    eDirectEditHistory.GetAttribute("Position"),
                    System.Globalization.CultureInfo.InvariantCulture);

                foreach (XmlElement eHistoryItem in eDirectEditHistory.SelectNodes("HistoryItem"))
                {
                    DirectEditHistoryItem item = new DirectEditHistoryItem();
                    item.Method = (DirectEditHistoryItem.CutMethod)Enum.Parse(
                        typeof(DirectEditHistoryItem.CutMethod),
                        eHistoryItem.GetAttribute("Method"));
                    List<PointF> path = new List<PointF>();
                    foreach (XmlNode eHistoryItemNode in eHistoryItem.SelectNodes("PathPoint"))
                    {
                        path.Add(PointFStore.Load(eHistoryItemNode));
                    }

                    item.Path = path.ToArray();

                    // Parsed with the invariant culture to match Save, then copied into the item's
                    // projection.
                    float m11 = float.Parse(eHistoryItem.GetAttribute("M11"), CultureInfo.InvariantCulture);
                    float m12 = float.Parse(eHistoryItem.GetAttribute("M12"), CultureInfo.InvariantCulture);
                    float m13 = float.Parse(eHistoryItem.GetAttribute("M13"), CultureInfo.InvariantCulture);
                    float m14 = float.Parse(eHistoryItem.GetAttribute("M14"), CultureInfo.InvariantCulture);
                    float m21 = float.Parse(eHistoryItem.GetAttribute("M21"), CultureInfo.InvariantCulture);
                    float m22 = float.Parse(eHistoryItem.GetAttribute("M22"), CultureInfo.InvariantCulture);
                    float m23 = float.Parse(eHistoryItem.GetAttribute("M23"), CultureInfo.InvariantCulture);
                    float m24 = float.Parse(eHistoryItem.GetAttribute("M24"), CultureInfo.InvariantCulture);
                    float m31 = float.Parse(eHistoryItem.GetAttribute("M31"), CultureInfo.InvariantCulture);
                    float m32 = float.Parse(eHistoryItem.GetAttribute("M32"), CultureInfo.InvariantCulture);
                    float m33 = float.Parse(eHistoryItem.GetAttribute("M33"), CultureInfo.InvariantCulture);
                    float m34 = float.Parse(eHistoryItem.GetAttribute("M34"), CultureInfo.InvariantCulture);
                    float m41 = float.Parse(eHistoryItem.GetAttribute("M41"), CultureInfo.InvariantCulture);
                    float m42 = float.Parse(eHistoryItem.GetAttribute("M42"), CultureInfo.InvariantCulture);
                    float m43 = float.Parse(eHistoryItem.GetAttribute("M43"), CultureInfo.InvariantCulture);
                    float m44 = float.Parse(eHistoryItem.GetAttribute("M44"), CultureInfo.InvariantCulture);

                    item.Projection.M11 = m11;
                    item.Projection.M12 = m12;
                    item.Projection.M13 = m13;
                    item.Projection.M14 = m14;
                    item.Projection.M21 = m21;
                    item.Projection.M22 = m22;
                    item.Projection.M23 = m23;
                    item.Projection.M24 = m24;
                    item.Projection.M31 = m31;
                    item.Projection.M32 = m32;
                    item.Projection.M33 = m33;
                    item.Projection.M34 = m34;
                    item.Projection.M41 = m41;
                    item.Projection.M42 = m42;
                    item.Projection.M43 = m43;
                    item.Projection.M44 = m44;

                    this.directEditOperator.history.Add(item);
                }
            }
        }
    }
}
