using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Xml;

using Welsario.Dicom.Lib;
using Welsario.Framework;
using Welsario.Imaging.Overlay;

namespace Welsario.Imaging
{
    /// <summary>
    /// One frame of a series: the pixel data (ImageBase) with its pixel spacing (Scale, metric
    /// units per pixel), display transform, look-up table, DICOM data set and storage details.
    /// </summary>
    public partial class Image : ImageBase, ILutContainer, ICloneable, IDisposable, IGuidObject
    {
        private Guid m_Guid = Guid.NewGuid();
        private SizeF m_Scale = new SizeF(1, 1);
        private Matrix2D m_Transform = new Matrix2D();
        private LutF m_Lut;
        private ImageSeries m_Series;
        private int m_FrameIndex;
        private DicomDataSet m_DataSet;
        private XmlElement m_FrameDbInfo;
        private DBStoreDescription m_StoreDescription = new DBStoreDescription();
        private BinaryOverlay[] m_BinaryOverlays = new BinaryOverlay[0];
        private ShapeCollection m_Measurements = new ShapeCollection();

        public Image(IImageBuffer data)
            : base(data)
        {
        }

        public Image(int width, int height, PixelFormat format)
            : base(width, height, format)
        {
        }

        public Image(ImageBaseInfo info)
            : base(info)
        {
        }

        public event EventHandler LutChanged;
        public event EventHandler ScaleChanged;
        public event EventHandler TransformChanged;
        public event EventHandler InfoExChanged;
        public event EventHandler BinaryOverlaysChanged;
        public event EventHandler FrameDbInfoChanged;
        public event EventHandler MeasurementsChanged;
        public event EventHandler ShapeCollectionChanged;

        private object m_InfoEx;
        private bool m_IsDisposed;
        // Clones share their source's buffer and leave it alive when disposed.
        private bool m_OwnsData = true;

        /// <summary>
        /// Frame-level information object (for example the overlay info of a viewer).
        /// </summary>
        public object InfoEx
        {
            get { return m_InfoEx; }
            set
            {
                m_InfoEx = value;
                if (InfoExChanged != null)
                    InfoExChanged(this, EventArgs.Empty);
            }
        }

        public bool IsDisposed
        {
            get { return m_IsDisposed; }
        }

        public void PerformFrameDbInfoChanged()
        {
            if (FrameDbInfoChanged != null)
                FrameDbInfoChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Tells listeners that Measurements were changed (shapes added, edited or loaded).
        /// </summary>
        public void PerformMeasurementsChanged(EventArgs e)
        {
            if (MeasurementsChanged != null)
                MeasurementsChanged(this, e);
        }

        public void AddBinaryOverlay(BinaryOverlay overlay)
        {
            BinaryOverlay[] overlays = new BinaryOverlay[m_BinaryOverlays.Length + 1];
            m_BinaryOverlays.CopyTo(overlays, 0);
            overlays[overlays.Length - 1] = overlay;
            m_BinaryOverlays = overlays;
            if (BinaryOverlaysChanged != null)
                BinaryOverlaysChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Appends to Transform a rotation by angle degrees about the metric point center.
        /// </summary>
        public void Rotate(float angle, PointF center)
        {
            Matrix2D m = new Matrix2D();
            m.Translate(-center.X, -center.Y);
            m.Rotate(angle, Order.Append);
            m.Translate(center.X, center.Y, Order.Append);
            AppendTransform(m);
        }

        /// <summary>
        /// Appends to Transform a mirror about the vertical line at metric x.
        /// </summary>
        public void FlipX(float x)
        {
            AppendTransform(new Matrix2D(-1, 0, 0, 1, 2 * x, 0));
        }

        /// <summary>
        /// Appends to Transform a mirror about the horizontal line at metric y.
        /// </summary>
        public void FlipY(float y)
        {
            AppendTransform(new Matrix2D(1, 0, 0, -1, 0, 2 * y));
        }

        private void AppendTransform(Matrix2D m)
        {
            Matrix2D t = Transform;
            t.Multiply(m, Order.Append);
            Transform = t;
        }

        public Guid Guid
        {
            get { return m_Guid; }
            set { m_Guid = value; }
        }

        public string Name { get; set; }

        public object Tag { get; set; }

        /// <summary>
        /// File the frame was read from, if any.
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// The series holding this frame; set by the series.
        /// </summary>
        public ImageSeries Series
        {
            get { return m_Series; }
            set { m_Series = value; }
        }

        /// <summary>
        /// Position of the frame in its series as last numbered by ImageSeries.SetFrameIndices.
        /// </summary>
        public int FrameIndex
        {
            get { return m_FrameIndex; }
            set { m_FrameIndex = value; }
        }

        /// <summary>
        /// Metric size of one pixel (e.g. mm); width along x, height along y.
        /// </summary>
        public SizeF Scale
        {
            get { return m_Scale; }
            set
            {
                m_Scale = value;
                if (ScaleChanged != null)
                    ScaleChanged(this, EventArgs.Empty);
            }
        }

        public SizeF MetricSize
        {
            get { return new SizeF(Width * m_Scale.Width, Height * m_Scale.Height); }
        }

        public PointF MetricCenter
        {
            get
            {
                SizeF size = MetricSize;
                return new PointF(size.Width / 2, size.Height / 2);
            }
        }

        /// <summary>
        /// Display transform of the frame. The getter gives a copy: change it and set it back.
        /// </summary>
        public Matrix2D Transform
        {
            get { return m_Transform.Clone(); }
            set
            {
                m_Transform = value == null ? new Matrix2D() : value.Clone();
                if (TransformChanged != null)
                    TransformChanged(this, EventArgs.Empty);
            }
        }

        public LutF Lut
        {
            get
            {
                if (m_Lut == null)
                    SetLut(new LutF(this));
                return m_Lut;
            }
        }

        public void SetLut(LutF lut)
        {
            if (m_Lut != null)
                m_Lut.ItemChanged -= m_Lut_ItemChanged;
            m_Lut = lut;
            if (m_Lut != null)
                m_Lut.ItemChanged += m_Lut_ItemChanged;
        }

        private void m_Lut_ItemChanged(object sender, EventArgs e)
        {
            if (LutChanged != null)
                LutChanged(this, EventArgs.Empty);
        }

        public DicomDataSet DataSet
        {
            get { return m_DataSet; }
            set { m_DataSet = value; }
        }

        public XmlElement FrameDbInfo
        {
            get { return m_FrameDbInfo; }
            set { m_FrameDbInfo = value; }
        }

        public void InitializeFrameDbInfo()
        {
            m_FrameDbInfo = new XmlDocument().CreateElement("FrameDbInfo");
        }

        public DBStoreDescription StoreDescription
        {
            get { return m_StoreDescription; }
            set { m_StoreDescription = value; }
        }

        public BinaryOverlay[] BinaryOverlays
        {
            get { return m_BinaryOverlays; }
            set { m_BinaryOverlays = value ?? new BinaryOverlay[0]; }
        }

        /// <summary>
        /// Shapes (measurements and annotations) drawn over this frame.
        /// </summary>
        public ShapeCollection Measurements
        {
            get { return m_Measurements; }
        }

        /// <summary>
        /// Makes this frame show and edit the shapes of another collection (for example those of
        /// the source frame a computed frame was made from).
        /// </summary>
        public void BindShapeCollection(ShapeCollection shapes)
        {
            m_Measurements = shapes ?? new ShapeCollection();
            if (ShapeCollectionChanged != null)
                ShapeCollectionChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Unbinds a collection set by BindShapeCollection: the frame gets its own empty one.
        /// </summary>
        public void ResetShapeCollection()
        {
            BindShapeCollection(new ShapeCollection());
        }

        /// <summary>
        /// Puts another pixel buffer behind the frame (same size and format, e.g. one read back
        /// from a file); the frame owns it from now on. The former buffer is not disposed.
        /// </summary>
        public void SetData(IImageBuffer data)
        {
            Initialize(data);
            m_OwnsData = true;
            OnDataChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Lets go of a temporary frame without disposing its pixel buffer, which stays with
        /// whoever made it.
        /// </summary>
        public void Detach()
        {
            m_OwnsData = false;
            Dispose();
        }

        /// <summary>
        /// Copies spacing, transform, look-up table settings, data set and descriptive fields from
        /// source to dest; the pixels stay as they are.
        /// </summary>
        public static void CopyImageParameters(Image source, Image dest)
        {
            dest.m_Scale = source.m_Scale;
            dest.m_Transform = source.m_Transform.Clone();
            dest.m_DataSet = source.m_DataSet;
            dest.m_FrameDbInfo = source.m_FrameDbInfo;
            dest.m_FrameIndex = source.m_FrameIndex;
            dest.m_BinaryOverlays = source.m_BinaryOverlays;
            dest.Name = source.Name;
            dest.FilePath = source.FilePath;
            dest.m_StoreDescription.SetFrom(source.m_StoreDescription);
            if (source.m_Lut != null)
            {
                LutF lut = new LutF(dest);
                lut.Params = source.m_Lut.Params;
                lut.Inversion = source.m_Lut.Inversion;
                lut.ModalityLut = source.m_Lut.ModalityLut;
                dest.SetLut(lut);
            }
        }

        /// <summary>
        /// A new frame holding its own copy of source's pixels, with source's parameters.
        /// </summary>
        public static Image CreateFromImage(Image source)
        {
            ImageBuffer copy;
            using (DirectBufferScope scope = DirectImageBufferProxy.GetBufferScope(source.Data))
                copy = (ImageBuffer)scope.Buffer.Clone();
            Image result = new Image(copy);
            CopyImageParameters(source, result);
            return result;
        }

        /// <summary>
        /// A new frame over the same pixel buffer with the same parameters and its own Guid; disposing
        /// it leaves the buffer to this frame.
        /// </summary>
        public object Clone()
        {
            Image clone = new Image(Data);
            clone.m_OwnsData = false;
            CopyImageParameters(this, clone);
            clone.m_Series = m_Series;
            clone.Tag = Tag;
            return clone;
        }

        public void Dispose()
        {
            IDisposable data = m_Data as IDisposable;
            if (data != null && m_OwnsData)
                data.Dispose();
            m_IsDisposed = true;
        }

        /// <summary>
        /// Reads a bitmap file (BMP, PNG, JPEG, ...) into a BGRA frame.
        /// </summary>
        public static Image FromFile(string fileName)
        {
            using (Bitmap bitmap = new Bitmap(fileName))
            {
                Image image = FromBitmap(bitmap);
                image.FilePath = fileName;
                return image;
            }
        }

        /// <summary>
        /// Writes the frame through its look-up table, with the overlays drawn on it, to a bitmap
        /// file whose type follows the extension.
        /// </summary>
        public void ToFile(string fileName, DrawOverlays drawOverlays)
        {
            using (Bitmap bitmap = ToBitmap())
            {
                if (drawOverlays != null)
                    drawOverlays(this, bitmap);
                bitmap.Save(fileName, FormatOf(fileName));
            }
        }

        public void ToFile(string fileName, IDrawOverlays drawOverlays)
        {
            using (Bitmap bitmap = ToBitmap())
            {
                if (drawOverlays != null)
                    drawOverlays.DrawOverlays(this, new Matrix2D(), bitmap);
                bitmap.Save(fileName, FormatOf(fileName));
            }
        }

        private static System.Drawing.Imaging.ImageFormat FormatOf(string fileName)
        {
            switch (Path.GetExtension(fileName).ToLowerInvariant())
            {
                case ".jpg":
                case ".jpeg": return System.Drawing.Imaging.ImageFormat.Jpeg;
                case ".png": return System.Drawing.Imaging.ImageFormat.Png;
                case ".tif":
                case ".tiff": return System.Drawing.Imaging.ImageFormat.Tiff;
                case ".gif": return System.Drawing.Imaging.ImageFormat.Gif;
                default: return System.Drawing.Imaging.ImageFormat.Bmp;
            }
        }

        /// <summary>
        /// 32-bit bitmap of the frame: colour frames as they are, one-component frames through
        /// the look-up table.
        /// </summary>
        public unsafe Bitmap ToBitmap()
        {
            Bitmap bitmap = new Bitmap(Width, Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            System.Drawing.Imaging.BitmapData bd = bitmap.LockBits(new System.Drawing.Rectangle(0, 0, Width, Height),
                System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            try
            {
                using (Data.GetPointerScope())
                using (ImageBuffer target = new ImageBuffer(Width, Height, bd.Stride, PixelFormat.BGRA, bd.Scan0))
                {
                    if (Format == PixelFormat.BGRA)
                        ImageBuffer.Copy(Data, target);
                    else
                        using (ImageBuffer source = new ImageBuffer(Width, Height, Pitch, Format, Data.Pointer))
                        {
                            if (Format.Components == 1)
                                Lut.ToLut(255).Convert(source, target);
                            else
                                ImageConverters.Convert(source, target);
                        }
                }
            }
            finally
            {
                bitmap.UnlockBits(bd);
            }
            return bitmap;
        }

        #region Store

        /// <summary>
        /// "Image" element with size, format, spacing, transform and look-up table; the pixel rows
        /// go to the collection's binary box under the frame's Guid.
        /// </summary>
        public unsafe XmlElement Save(XmlDocument document, StoreCollection collection)
        {
            CultureInfo ci = CultureInfo.InvariantCulture;
            XmlElement e = document.CreateElement("Image");
            e.SetAttribute("Guid", m_Guid.ToString());
            e.SetAttribute("Width", Width.ToString(ci));
            e.SetAttribute("Height", Height.ToString(ci));
            e.SetAttribute("Format", Format.ToString());
            e.SetAttribute("ScaleX", m_Scale.Width.ToString(ci));
            e.SetAttribute("ScaleY", m_Scale.Height.ToString(ci));
            if (Name != null)
                e.SetAttribute("Name", Name);
            e.AppendChild(Welsario.Imaging.Transform.Save(document, m_Transform));
            if (m_Lut != null && m_Lut.Params != null)
                e.AppendChild(m_Lut.Save(document));
            if (m_FrameDbInfo != null)
                e.AppendChild(document.ImportNode(m_FrameDbInfo, true));
            if (collection != null && collection.Box != null && !collection.Box.Contains(m_Guid))
            {
                collection.Box.BeginBinary(m_Guid);
                byte[] row = new byte[Width * Format.BytesPerPixel];
                using (Data.GetPointerScope())
                    for (int y = 0; y < Height; y++)
                    {
                        System.Runtime.InteropServices.Marshal.Copy(new IntPtr((byte*)Data.Pointer + (long)y * Pitch), row, 0, row.Length);
                        collection.Box.Stream.Write(row, 0, row.Length);
                    }
                collection.Box.EndBinary();
            }
            return e;
        }

        /// <summary>
        /// Reads a frame written by Save; the pixels come from the collection's binary box (a
        /// frame whose pixels are not there stays zero).
        /// </summary>
        public static unsafe Image Load(XmlElement e, StoreCollection collection)
        {
            CultureInfo ci = CultureInfo.InvariantCulture;
            int width = int.Parse(e.GetAttribute("Width"), ci);
            int height = int.Parse(e.GetAttribute("Height"), ci);
            Image image = new Image(width, height, PixelFormat.FromString(e.GetAttribute("Format")));
            image.m_Guid = new Guid(e.GetAttribute("Guid"));
            if (e.GetAttribute("ScaleX") != string.Empty)
                image.m_Scale = new SizeF(float.Parse(e.GetAttribute("ScaleX"), ci), float.Parse(e.GetAttribute("ScaleY"), ci));
            if (e.GetAttribute("Name") != string.Empty)
                image.Name = e.GetAttribute("Name");
            XmlElement transform = (XmlElement)e.SelectSingleNode("./Transform2D");
            if (transform != null)
                image.m_Transform = Welsario.Imaging.Transform.LoadMatrix2D(transform);
            XmlElement lut = (XmlElement)e.SelectSingleNode("./Lut");
            if (lut != null)
                image.SetLut(LutF.Load(lut, image));
            XmlElement frameDbInfo = (XmlElement)e.SelectSingleNode("./FrameDbInfo");
            if (frameDbInfo != null)
                image.m_FrameDbInfo = frameDbInfo;
            if (collection != null && collection.Box != null && collection.Box.BeginBinary(image.m_Guid) > 0)
            {
                try
                {
                    int rowLength = width * image.Format.BytesPerPixel;
                    byte[] row = new byte[rowLength];
                    for (int y = 0; y < height; y++)
                    {
                        int done = 0;
                        while (done < rowLength)
                        {
                            int n = collection.Box.Stream.Read(row, done, rowLength - done);
                            if (n <= 0)
                                throw new EndOfStreamException();
                            done += n;
                        }
                        System.Runtime.InteropServices.Marshal.Copy(row, 0, new IntPtr((byte*)image.Data.Pointer + (long)y * image.Pitch), rowLength);
                    }
                }
                finally
                {
                    collection.Box.EndBinary();
                }
            }
            return image;
        }

        #endregion
    }
}
