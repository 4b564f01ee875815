/*
 * Defines an abstract 3D volume, the "cube". It keeps a transform, a scale and matrices derived
 * from them, along with presentation settings, a segmentation processor and per-slice shape
 * collections. The file also holds helpers for storing matrices in XML, a history of cuts, and
 * display parameters. A subclass calls Init once it has the series and the transform, and Init
 * derives Scale, InvertScale, CenterPosition, the two metric matrices and the X/Y/Z shape arrays
 * from them. The protected Save always writes a version 1.1 element, while Load dispatches on the
 * stored Version attribute and restores only stored fields, never the values Init derives.
 * PresentationParameters and DirectEditOperator report changes through EventHandler events raised
 * from their setters and methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using SlimDX;
using Welsario.MultiVox.Base.MultiVoxEvents;
using Welsario.Imaging;
using Welsario.Framework;
using System.Xml;
using Welsario.Imaging.Store;
using Welsario.MultiVox.Base.MultiVox3D;
using Welsario.Imaging.Overlay;

namespace Welsario.MultiVox.Base.MultiVox3D
{
    public class Measurement3D
    {
        public int Type;
        public Vector3 Position;
    }
}
namespace Welsario.MultiVox.Base.MultiVox3D
{
    public abstract class Cube3DBase : IStorable, IGuidObject
    {
        /// <summary>
        /// Shared by every Cube3DBase subclass. Each constructed cube takes the current value for
        /// its default name and then advances it, so cubes are named "Cube 0", "Cube 1" and so on.
        /// Load later replaces that name with the stored one.
        /// </summary>
        static int cubeIndex = 0;

        /// <summary>
        /// Public persistence entry point required by IStorable. The protected three-argument Save
        /// below writes the fields every cube shares into an element whose name the caller chooses.
        /// </summary>
        public abstract XmlElement Save(XmlDocument document, StoreCollection collection);

        private Guid m_Guid = Guid.NewGuid();
        private string m_Name = string.Format("Cube {0}", cubeIndex++);
        /// <summary>
        /// These stay Identity until Init runs. Init replaces m_Transform with the caller's matrix,
        /// m_Scale with the world scale and m_InvertScale with its inverse. Loading overwrites only
        /// m_Transform.
        /// </summary>
        protected Matrix m_Scale = Matrix.Identity, m_Transform = Matrix.Identity, m_InvertScale = Matrix.Identity;
        /// <summary>
        /// Created together with the cube and never replaced, so callers edit combinations through
        /// this one instance.
        /// </summary>
        private readonly VolumeCalcCombinations volumeCombination = new VolumeCalcCombinations();
        public VolumeCalcCombinations VolumeCombination { get { return volumeCombination; } }
        /// <summary>
        /// Both are derived only in Init. Before Init they hold the default struct value, an
        /// all-zero matrix.
        /// </summary>
        private Matrix m_TransformCubeToMetric, m_TransformImageToMetric;
        readonly SegmProcessor m_SegmProcessor;
        /// <summary>
        /// Сегметор-процессор
        /// </summary>
        public SegmProcessor SegmProcessor { get { return m_SegmProcessor; } }
        readonly PresentationParameters presentationParameters = new PresentationParameters();
        /// <summary>
        /// Параметры представления объема
        /// </summary>
        public PresentationParameters PresentationParameters { get { return presentationParameters; } }
        private Vector3 m_CenterPosition;

        /// <summary>
        /// One shape collection per slice index along each axis, with cubeSize entries each, all
        /// created empty by Init. The arrays are null until Init runs.
        /// </summary>
        ShapeCollection[] zShapeCollections;
        public ShapeCollection[] ZShapeCollections { get { return zShapeCollections; } }
        ShapeCollection[] xShapeCollections;
        public ShapeCollection[] XShapeCollections { get { return xShapeCollections; } }
        ShapeCollection[] yShapeCollections;
        public ShapeCollection[] YShapeCollections { get { return yShapeCollections; } }

        /// <summary>
        /// Конструктор
        /// </summary>
        public Cube3DBase()
        {
            // The processor is given this cube at construction and lives as long as the cube, so
            // Load fills it in place instead of replacing it.
            m_SegmProcessor = new SegmProcessor(this);
        }

        /// <summary>
        /// Масштаб куба
        /// </summary>
        public Matrix Scale { get { return m_Scale; } }
        /// <summary>
        /// Обратный масштаб куба
        /// </summary>
        public Matrix InvertScale { get { return m_InvertScale; } }
        
        /// <summary>
        /// Матрица трансформации
        /// </summary>
        public Matrix Transform { get { return m_Transform; } }
        
        /// <summary>
        /// Идентификатор набора представления
        /// </summary>
        public Guid Guid { get { return m_Guid; } set { m_Guid = value; } }

        public virtual string Name { get { return m_Name; } set { m_Name = value; } }

        /// <summary>
        /// Матрица трансформации из пространства куба в пространство мира
        /// </summary>
        public Matrix TransformCubeToMetric { get { return m_TransformCubeToMetric; } }
        /// <summary>
        /// Матрица трансформации из пространства изображения в пространство мира
        /// </summary>
        public Matrix TransformImageToMetric { get { return m_TransformImageToMetric; } }

        /// <summary>
        /// Центр куба, заданного в виде таблицы
        /// </summary>
        public Vector3 CenterPosition { get { return m_CenterPosition; } }

        /// <summary>
        /// Используемые серии изображений
        /// </summary>
        public abstract IEnumerable<ImageSeries> SeriesReference { get; }

        /// <summary>
        /// Шаблонный метод сохранения параметров куба
        /// </summary>
        /// <param name="document"></param>
        /// <param name="collection"></param>
        /// <param name="elementName">Имя элемента для сохранения</param>
        /// <returns></returns>
        protected XmlElement Save(XmlDocument document, StoreCollection collection, string elementName)
        {
            XmlElement voxel = document.CreateElement(elementName);

            voxel.SetAttribute("Guid", Guid.ToString());
            // Save always stamps 1.1, so any element written here is read back through Load_v_1_1.
            voxel.SetAttribute("Version", "1.1");
            voxel.SetAttribute("Name", Name);
            // Written as eight hex ARGB digits: opaque black becomes "FF000000", which Load parses
            // back with NumberStyles.HexNumber.
            voxel.SetAttribute("BackgroundColor", presentationParameters.BackgroundColor.ToArgb().ToString("X8"));
            voxel.AppendChild(Matrix3DHelper.Matrix3DSave(document, m_Transform, "Transform"));
            // Load finds this child again through the path ./SegmProcessor, so the element the
            // processor writes must carry that name.
            voxel.AppendChild(SegmProcessor.Save(document, collection));
            voxel.SetAttribute("UseMaxAlphaThreshold", presentationParameters.UseMaxAlphaThreshold.ToString());
            voxel.SetAttribute("UseMinAlphaThreshold", presentationParameters.UseMinAlphaThreshold.ToString());
            // The invariant culture keeps the decimal point, so 0.5 is written as "0.5" and never
            // "0,5", matching the invariant parse in Load.
            voxel.SetAttribute("MinAlphaThreshold", presentationParameters.MinAlphaThreshold.ToString(System.Globalization.CultureInfo.InvariantCulture));
            voxel.SetAttribute("MaxAlphaThreshold", presentationParameters.MaxAlphaThreshold.ToString(System.Globalization.CultureInfo.InvariantCulture));

            return voxel;
        }

        public void Load(XmlElement e, StoreCollection collection)
        {
            // GetAttribute returns an empty string when the attribute is absent, so elements
            // without a Version take the 1.0 branch. Any other value, such as "1.2", throws.
            switch (e.GetAttribute("Version"))
            {
                case "":
                case "1.0": // The Version attribute can be not specified if the current file is written in the first version.
                    Load_v_1_0(e, collection);
                    break;
                case "1.1":
                    Load_v_1_1(e, collection);
                    break;
                default:
                    throw new Exception("Unknown LutF version");
            }
        }
        void Load_v_1_1(XmlElement e, StoreCollection collection)
        {
            // new Guid throws on a missing or malformed attribute, which stops the load before any
            // later field is read.
            this.m_Guid = new Guid(e.GetAttribute("Guid"));
            this.m_Name = e.GetAttribute("Name");
            this.m_Transform = Matrix3DHelper.Matrix3DLoad((XmlElement)e.SelectSingleNode("Transform"));
            // Optional attributes keep the current value when absent. A missing colour keeps black
            // (or whatever was set before), and a missing MaxAlphaThreshold keeps 2000.
            if (e.GetAttribute("BackgroundColor") != string.Empty)
                this.presentationParameters.BackgroundColor =
                    System.Drawing.Color.FromArgb(int.Parse(e.GetAttribute("BackgroundColor"), System.Globalization.NumberStyles.HexNumber));
            // SelectSingleNode returns null when no SegmProcessor child exists, and that null is
            // passed on to the processor's Load as is.
            this.m_SegmProcessor.Load((XmlElement)e.SelectSingleNode("./SegmProcessor"), collection);
            // bool.Parse accepts the "True"/"False" text that Save writes; any other text throws
            // FormatException.
            if (!string.IsNullOrEmpty(e.GetAttribute("UseMaxAlphaThreshold")))
                presentationParameters.UseMaxAlphaThreshold = bool.Parse(e.GetAttribute("UseMaxAlphaThreshold"));
            if (!string.IsNullOrEmpty(e.GetAttribute("UseMinAlphaThreshold")))
                presentationParameters.UseMinAlphaThreshold = bool.Parse(e.GetAttribute("UseMinAlphaThreshold"));
            if (!string.IsNullOrEmpty(e.GetAttribute("MinAlphaThreshold")))
                presentationParameters.MinAlphaThreshold = float.Parse(e.GetAttribute("MinAlphaThreshold"), System.Globalization.CultureInfo.InvariantCulture);
            if (!string.IsNullOrEmpty(e.GetAttribute("MaxAlphaThreshold")))
                presentationParameters.MaxAlphaThreshold = float.Parse(e.GetAttribute("MaxAlphaThreshold"), System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads the same attributes as Load_v_1_1; the only difference is the sign change of M42
        /// at the end.
        /// </summary>
        void Load_v_1_0(XmlElement e, StoreCollection collection)
        {
            this.m_Guid = new Guid(e.GetAttribute("Guid"));
            this.m_Name = e.GetAttribute("Name");
            this.m_Transform = Matrix3DHelper.Matrix3DLoad((XmlElement)e.SelectSingleNode("Transform"));
            if (e.GetAttribute("BackgroundColor") != string.Empty)
                this.presentationParameters.BackgroundColor =
                    System.Drawing.Color.FromArgb(int.Parse(e.GetAttribute("BackgroundColor"), System.Globalization.NumberStyles.HexNumber));
            this.m_SegmProcessor.Load((XmlElement)e.SelectSingleNode("./SegmProcessor"), collection);
            if (!string.IsNullOrEmpty(e.GetAttribute("UseMaxAlphaThreshold")))
                presentationParameters.UseMaxAlphaThreshold = bool.Parse(e.GetAttribute("UseMaxAlphaThreshold"));
            if (!string.IsNullOrEmpty(e.GetAttribute("UseMinAlphaThreshold")))
                presentationParameters.UseMinAlphaThreshold = bool.Parse(e.GetAttribute("UseMinAlphaThreshold"));
            if (!string.IsNullOrEmpty(e.GetAttribute("MinAlphaThreshold")))
                presentationParameters.MinAlphaThreshold = float.Parse(e.GetAttribute("MinAlphaThreshold"), System.Globalization.CultureInfo.InvariantCulture);
            if (!string.IsNullOrEmpty(e.GetAttribute("MaxAlphaThreshold")))
                presentationParameters.MaxAlphaThreshold = float.Parse(e.GetAttribute("MaxAlphaThreshold"), System.Globalization.CultureInfo.InvariantCulture);
            // The Y translation read from a 1.0 element is negated. Because Save always writes
            // 1.1, a cube loaded from 1.0 and saved again stores the negated value and is later
            // read through Load_v_1_1 without a second flip.
            this.m_Transform.M42 = -this.m_Transform.M42;
        }

        /// <summary>
        /// Preconditions: seriesMatrixes must hold at least series.Count entries, or the refill
        /// loop throws IndexOutOfRangeException. cubeSize should be positive for the 2/cubeSize
        /// scale and the slice arrays. The diagonal M11, M22, M33 of transform must be non-zero for
        /// CenterPosition.
        /// </summary>
        protected void Init(ImageSeries series, Matrix transform, Matrix[] seriesMatrixes, int cubeSize)
        {
            m_Transform = transform;

            m_Scale = new Matrix();

            // The scale is computed from seriesMatrixes exactly as the caller passed them, before
            // the loop below overwrites the first series.Count entries with per-slice matrices.
            // Swapping these two steps would change the helper's input, and the caller's array is
            // modified either way.
            SliceMatrixHelper.GetPositionInTheWorld(seriesMatrixes, ref m_Scale);

            for (int i = 0; i < series.Count; i++)
                seriesMatrixes[i] = SliceMatrixHelper.GetMatrix(series[i], false);

            // Matrix is a struct, so this copies the scale and Invert changes only the copy.
            m_InvertScale = m_Scale;
            m_InvertScale.Invert();

            // The centre in cube space comes from the translation divided by the diagonal. With
            // M11 = 2 and M41 = -4, X = -(-4 / 2) = 2. A zero on the diagonal gives an infinite or
            // NaN coordinate.
            m_CenterPosition = new Vector3(-(m_Transform.M41 / m_Transform.M11),
                -(m_Transform.M42 / m_Transform.M22),
                -(m_Transform.M43 / m_Transform.M33));

            // The cursor starts at the centre with Y negated, the same Y sign change that mp
            // applies to the transform below.
            var crossPosition = m_CenterPosition;
            crossPosition.Y = -crossPosition.Y;
            presentationParameters.CrossPosition = crossPosition;

            // Copy of the transform with the Y translation negated. Both metric matrices are built
            // from this copy, while m_Transform keeps its original sign.
            Matrix mp = m_Transform;
            mp.M42 = -mp.M42;

            // SlimDX multiplies row vectors, so mp * m_Scale applies mp first and the scale
            // second. The stored matrix is the inverse of that combined mapping.
            m_TransformCubeToMetric = mp * m_Scale;
            m_TransformCubeToMetric.Invert();

            // Maps a voxel index on each axis to the range -1..1 as index * 2 / cubeSize - 1. With
            // cubeSize 256, index 0 gives -1, 128 gives 0 and 256 gives 1.
            m_TransformImageToMetric = Matrix.Identity;
            m_TransformImageToMetric.M11 = 2f / cubeSize;
            m_TransformImageToMetric.M22 = 2f / cubeSize;
            m_TransformImageToMetric.M33 = 2f / cubeSize;
            m_TransformImageToMetric.M41 = -1.0f;
            m_TransformImageToMetric.M42 = -1.0f;
            m_TransformImageToMetric.M43 = -1.0f;
            Matrix.Multiply(m_TransformImageToMetric, m_InvertScale);

            // The normalised coordinate next has the scale undone, then the transform undone
            // through the inverse of mp. The full chain runs image index, normalised cube,
            // unscaled, untransformed.
            m_TransformImageToMetric = Matrix.Multiply(m_TransformImageToMetric, m_InvertScale);
            Matrix im = mp;
            im.Invert();
            m_TransformImageToMetric = Matrix.Multiply(m_TransformImageToMetric, im);

            zShapeCollections = new ShapeCollection[cubeSize];
            xShapeCollections = new ShapeCollection[cubeSize];
            yShapeCollections = new ShapeCollection[cubeSize];

            // One loop serves all three axes because each array has cubeSize entries, and every
            // slot gets its own empty collection.
            for (int z = 0; z < cubeSize; z++)
            {
                xShapeCollections[z] = new ShapeCollection();
                yShapeCollections[z] = new ShapeCollection();
                zShapeCollections[z] = new ShapeCollection();
            }
        }
    }
    /// <summary>
    /// One recorded cut: a projection matrix, a 2D outline path, and one of the two cut methods.
    /// </summary>
    public class DirectEditHistoryItem
    {
        public enum CutMethod
        {
            InsideCut,
            OutsideCut
        }

        public Matrix Projection;
        public PointF[] Path;
        public CutMethod Method;
    }
    /// <summary>
    /// Linear undo/redo list of cuts. HistoryPosition counts the leading items in effect, and items
    /// from that position onward stay only until the next AddCut discards them.
    /// </summary>
    public class DirectEditOperator
    {
        internal List<DirectEditHistoryItem> history = new List<DirectEditHistoryItem>();

        internal int historyPosition = 0;
        /// <summary>
        /// The valid range is 0 to history.Count inclusive. Out-of-range values throw
        /// ArgumentException before anything changes, and every accepted value raises
        /// HistoryPositionChanged, even one equal to the current position.
        /// </summary>
        public int HistoryPosition
        {
            get { return historyPosition; }
            set
            {
                if (value > history.Count)
                    throw new ArgumentException("Position can't be greater than history count");
                if (value < 0)
                    throw new ArgumentException("Position can't be less than zero");
                historyPosition = value;
                if (HistoryPositionChanged != null)
                    HistoryPositionChanged(this, EventArgs.Empty);
            }
        }
        public event EventHandler HistoryPositionChanged;
        public DirectEditHistoryItem[] History
        {
            get
            {
                // Returns a new array on each call, so callers cannot change the list itself; the
                // items inside are shared references.
                return history.ToArray();
            }
        }
        public event EventHandler HistoryChanged;
        public void AddCut(Matrix projection, PointF[] path, DirectEditHistoryItem.CutMethod method)
        {
            // Drops every item from the current position onward before appending. Example: 5 items
            // at position 3 leave 3, the new cut makes 4, and the position becomes 4.
            history.RemoveRange(HistoryPosition, history.Count - HistoryPosition);
            history.Add(new DirectEditHistoryItem { Projection = projection, Path = path, Method = method });
            // HistoryChanged is raised before the position moves, so its handlers still see the
            // old HistoryPosition. The increment then raises HistoryPositionChanged through the
            // setter.
            if (HistoryChanged != null)
                HistoryChanged(this, EventArgs.Empty);
            HistoryPosition++;
        }

        public void ClearHistory()
        {
            // HistoryChanged runs while HistoryPosition still holds its old value; resetting it to
            // 0 afterwards raises HistoryPositionChanged.
            history.Clear();
            if (HistoryChanged != null)
                HistoryChanged(this, EventArgs.Empty);
            HistoryPosition = 0;
        }
    }
    /// <summary>
    /// Вспомогательный класс для работы с матрицами в формате XML
    /// </summary>
    public static class Matrix3DHelper
    {
        /// <summary>
        /// Reads all sixteen attributes M11 to M44 with the invariant culture. A missing attribute
        /// gives an empty string, and float.Parse then throws FormatException, so a partial element
        /// cannot be loaded.
        /// </summary>
        public static Matrix Matrix3DLoad(XmlElement element)
        {
            return new Matrix
            {
                M11 = float.Parse(element.GetAttribute("M11"), System.Globalization.CultureInfo.InvariantCulture),
                M12 = float.Parse(element.GetAttribute("M12"), System.Globalization.CultureInfo.InvariantCulture),
                M13 = float.Parse(element.GetAttribute("M13"), System.Globalization.CultureInfo.InvariantCulture),
                M14 = float.Parse(element.GetAttribute("M14"), System.Globalization.CultureInfo.InvariantCulture),
                M21 = float.Parse(element.GetAttribute("M21"), System.Globalization.CultureInfo.InvariantCulture),
                M22 = float.Parse(element.GetAttribute("M22"), System.Globalization.CultureInfo.InvariantCulture),
                M23 = float.Parse(element.GetAttribute("M23"), System.Globalization.CultureInfo.InvariantCulture),
                M24 = float.Parse(element.GetAttribute("M24"), System.Globalization.CultureInfo.InvariantCulture),
                M31 = float.Parse(element.GetAttribute("M31"), System.Globalization.CultureInfo.InvariantCulture),
                M32 = float.Parse(element.GetAttribute("M32"), System.Globalization.CultureInfo.InvariantCulture),
                M33 = float.Parse(element.GetAttribute("M33"), System.Globalization.CultureInfo.InvariantCulture),
                M34 = float.Parse(element.GetAttribute("M34"), System.Globalization.CultureInfo.InvariantCulture),
                M41 = float.Parse(element.GetAttribute("M41"), System.Globalization.CultureInfo.InvariantCulture),
                M42 = float.Parse(element.GetAttribute("M42"), System.Globalization.CultureInfo.InvariantCulture),
                M43 = float.Parse(element.GetAttribute("M43"), System.Globalization.CultureInfo.InvariantCulture),
                M44 = float.Parse(element.GetAttribute("M44"), System.Globalization.CultureInfo.InvariantCulture)
            };
        }

        /// <summary>
        /// Writes the same sixteen attribute names, in the same culture, that Matrix3DLoad reads,
        /// so the element can be loaded back.
        /// </summary>
        public static XmlElement Matrix3DSave(XmlDocument doc, Matrix matrix, string elementName)
        {
            XmlElement element = doc.CreateElement(elementName);

            element.SetAttribute("M11", matrix.M11.ToString(System.Globalization.CultureInfo.InvariantCulture));
            element.SetAttribute("M12", matrix.M12.ToString(System.Globalization.CultureInfo.InvariantCulture));
            element.SetAttribute("M13", matrix.M13.ToString(System.Globalization.CultureInfo.InvariantCulture));
            element.SetAttribute("M14", matrix.M14.ToString(System.Globalization.CultureInfo.InvariantCulture));

            element.SetAttribute("M21", matrix.M21.ToString(System.Globalization.CultureInfo.InvariantCulture));
            element.SetAttribute("M22", matrix.M22.ToString(System.Globalization.CultureInfo.InvariantCulture));
            element.SetAttribute("M23", matrix.M23.ToString(System.Globalization.CultureInfo.InvariantCulture));
            element.SetAttribute("M24", matrix.M24.ToString(System.Globalization.CultureInfo.InvariantCulture));

            element.SetAttribute("M31", matrix.M31.ToString(System.Globalization.CultureInfo.InvariantCulture));
            element.SetAttribute("M32", matrix.M32.ToString(System.Globalization.CultureInfo.InvariantCulture));
            element.SetAttribute("M33", matrix.M33.ToString(System.Globalization.CultureInfo.InvariantCulture));
            element.SetAttribute("M34", matrix.M34.ToString(System.Globalization.CultureInfo.InvariantCulture));

            element.SetAttribute("M41", matrix.M41.ToString(System.Globalization.CultureInfo.InvariantCulture));
            element.SetAttribute("M42", matrix.M42.ToString(System.Globalization.CultureInfo.InvariantCulture));
            element.SetAttribute("M43", matrix.M43.ToString(System.Globalization.CultureInfo.InvariantCulture));
            element.SetAttribute("M44", matrix.M44.ToString(System.Globalization.CultureInfo.InvariantCulture));

            return element;
        }
    }
    /// <summary>
    /// Параметры представления трёхмерного объекта на экран
    /// </summary>
    public sealed class PresentationParameters
    {
        /// <summary>
        /// Exposed only through a getter, so callers adjust this one instance in place rather than
        /// replacing it.
        /// </summary>
        private readonly Imaging.LutParams m_AlphaParams = new Welsario.Imaging.LutParams(1f, 0.5f);
        private bool m_AlphaInversion;
        /// <summary>
        /// Defaults to black; loading replaces it only when a BackgroundColor attribute is present.
        /// </summary>
        private Color m_BackgroundColor = Color.Black;
        private Vector3 m_CrossPosition;

        /// <summary>
        /// Инверсия альфа-карты
        /// </summary>
        public bool AlphaInversion
        {
            get { return m_AlphaInversion; }
            // Like the other setters here, this stores the value and raises its event
            // unconditionally, even when the value has not changed.
            set
            {
                m_AlphaInversion = value;
                if (AlphaInversionChanged != null)
                    AlphaInversionChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Цвет фона
        /// </summary>
        public System.Drawing.Color BackgroundColor
        {
            get { return m_BackgroundColor; }
            set
            {
                m_BackgroundColor = value;
                if (BackgroundColorChanged != null)
                    BackgroundColorChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Позиция курсора
        /// </summary>
        public Vector3 CrossPosition
        {
            get { return m_CrossPosition; }
            set
            {
                // Init sets this as well, so building a cube raises CrossPositionChanged.
                m_CrossPosition = value;
                if (CrossPositionChanged != null)
                    CrossPositionChanged(this, EventArgs.Empty);
            }
        }
        public event EventHandler CrossPositionChanged;

        /// <summary>
        /// Параметры альфа-интенсивности
        /// </summary>
        public Welsario.Imaging.LutParams AlphaParams { get { return m_AlphaParams; } }

        /// <summary>
        /// The public way to change the thresholds, since their setters are internal. All four
        /// values are stored first and AlphaThresholdChanged is raised once, so handlers see a
        /// consistent set. Loading a cube sets the properties directly and raises no event.
        /// </summary>
        public void SetAlphaThresholdParameters(bool usemincut, float muncut, bool usemaxcut, float maxcut)
        {
            UseMinAlphaThreshold = usemincut;
            MinAlphaThreshold = muncut;
            UseMaxAlphaThreshold = usemaxcut;
            MaxAlphaThreshold = maxcut;

            if (AlphaThresholdChanged != null)
                AlphaThresholdChanged(this, EventArgs.Empty);
        }
        public event EventHandler AlphaThresholdChanged;

        public bool UseMinAlphaThreshold { get; internal set; }
        public bool UseMaxAlphaThreshold { get; internal set; }

        public float MinAlphaThreshold { get; internal set; }
        /// <summary>
        /// Starts at 2000, while MinAlphaThreshold starts at the float default 0. Setting it on its
        /// own raises no event.
        /// </summary>
        private float m_MaxAlphaThreshold = 2000;
        public float MaxAlphaThreshold
        {
            get { return m_MaxAlphaThreshold; }
            set { m_MaxAlphaThreshold = value; }

        }
        public event EventHandler AlphaInversionChanged;

        public event EventHandler BackgroundColorChanged;
    }
}
