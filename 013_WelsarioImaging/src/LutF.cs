/*
 * Builds a float transfer table of Count entries that maps a raw pixel value plus Offset to a
 * brightness between 0 and 1. The raw index first passes through the modality table, then either
 * through a VOI table or through a window taken from Params, with optional inversion and log,
 * exponential or S-shaped curves. The float table is held only through a weak reference and is
 * rebuilt lazily: every setter that affects it sets __need_update_data, and DataFromWeak refills
 * it on next use. ToLut packs the table into an integer colour Lut (grey, wavelength or custom
 * map, plus colour ranges), ConvertF applies it directly to image buffers, and Load/Save
 * round-trip the settings through XML.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Welsario.Framework;
using System.Drawing;
using System.Drawing.Imaging;


using LutType = Welsario.Imaging.ModalityLutType;

namespace Welsario.Imaging
{
    public class LutF
    {
        /// <summary>
        /// WLLinear is only an alias with the same value as WLLINEAR, so parsing either name yields
        /// the same mode.
        /// </summary>
        public enum ColorMapMode
        {
            None,
            WLLINEAR,
            WLLinear = WLLINEAR,
        }

        /// <summary>
        /// Strong reference to this instance's cached min/max entry, kept so the weak cache entry
        /// is not collected while this LutF still uses it.
        /// </summary>
        ModalityLutMinMax modalityRefer;

        #region ModalityLutMinMax class
        /// <summary>
        /// Minimum and maximum output of a modality table, stored in the shared cache so the table
        /// is scanned only once.
        /// </summary>
        internal class ModalityLutMinMax
        {
            public int min;
            public int max;

            public ModalityLutMinMax(int min, int max)
            {
                this.min = min;
                this.max = max;
            }
        }

        /// <summary>
        /// Shared by every LutF and keyed by the ModalityLut instance, so tables that are reused
        /// skip the full scan in UpdateLeftRight.
        /// </summary>
        static WeakCache<ModalityLut, ModalityLutMinMax> mlutsMinMaxCache =
                        new WeakCache<ModalityLut, ModalityLutMinMax>();
        #endregion

        private ILutContainer m_Container;
        private VOILut m_VOILut;
        /// <summary>
        /// Zero means "not yet initialised"; Left, Right, ToLut and ConvertF call InitLut() when
        /// they see it.
        /// </summary>
        private int count;
        private LutParams m_Params;
        private object m_Tag;
        /// <summary>
        /// The float table is referenced weakly, so the garbage collector may free it and
        /// DataFromWeak will then rebuild it.
        /// </summary>
        private WeakReference m_DataWeak;
        /// <summary>
        /// Dirty flag: true whenever the modality table, VOI table, params, offset or inversion
        /// changed since the float table was last filled.
        /// </summary>
        private bool __need_update_data;

        /// <summary>
        /// Added to each raw pixel value to get a table index; InitLut() sets it to -Min so the
        /// smallest container value lands at index 0.
        /// </summary>
        private int m_Offset;

        /// <summary>
        /// Defaults to ModalityLut(0f, 1f); its output range becomes m_Left..m_Right in
        /// UpdateLeftRight.
        /// </summary>
        private ModalityLut m_ModalityLut = new ModalityLut(0f, 1f);

        /// <summary>
        /// Smallest and largest modality output over the table; SetData normalises into this span.
        /// </summary>
        private int m_Left;
        private int m_Right;

        /// <summary>
        /// Selects the colour scheme used by ToLut; it does not affect the float data, so changing
        /// it does not set the dirty flag.
        /// </summary>
        ColorMapMode colorMap;

        /// <summary>
        /// Gets or sets the custom color map.
        /// </summary>
        /// <value>The custom color map.</value>
        public ICustomColorMap CustomColorMap
        {
            // When set, ToLut calls it after the built-in colour map, letting it overwrite the
            // packed entries.
            get; set;
        }

        #region ColorChanged
        public event EventHandler ColorMapChanged;
        #endregion

        #region Properties
        /// <summary>
        /// Voi look up table (Voi Lut)
        /// </summary>
        public VOILut VOILut
        {
            get { return m_VOILut; }
        }

        private bool m_Inversion;
        public bool Inversion
        {
            get
            {
                return m_Inversion;
            }
            set
            {
                // Assigning the current value raises no event; otherwise InversionChanged fires,
                // and the handler wired in the constructor marks the data dirty.
                if (m_Inversion == value)
                    return;

                m_Inversion = value;
                OnInversionChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Container
        /// </summary>
        public ILutContainer Container
        {
            get { return m_Container; }
        }

        /// <summary>
        /// Get last possible
        /// </summary>
        public int Right
        {
            get
            {
                // Reading Left or Right on an uninitialised LutF triggers InitLut() from the
                // container first.
                if (count == 0)
                    InitLut();
                return m_Right;
            }
        }

        /// <summary>
        /// Get left possible
        /// </summary>
        public int Left
        {
            get
            {
                if (count == 0)
                    InitLut();
                return m_Left;
            }
        }


        /// <summary>
        /// Gets or sets the modality look up table (Modality Lut)
        /// </summary>
        public ModalityLut ModalityLut
        {
            get { return m_ModalityLut; }
            set
            {
                m_ModalityLut = value;

                // Null is rejected with ArgumentException before anything depends on the new
                // table.
                if (m_ModalityLut == null)
                    throw new ArgumentException();

                // Left and Right must be recomputed first because SetData normalises every entry
                // by them.
                UpdateLeftRight();

                this.__need_update_data = true;
                OnItemChanged(EventArgs.Empty);
            }
        }


        /// <summary>
        /// Shared by the Params setter and the InitLut overloads; it marks the data dirty but
        /// raises no event, leaving that to the callers.
        /// </summary>
        void SetParams(LutParams value)
        {
            if (m_Params != null)
            {
                // Detaches from the previous params object so its later changes no longer mark
                // this table dirty.
                m_Params.ParametersChanged -= m_Params_Changed;
            }

            if (value != null)
            {
                // Stores the result of Clone rather than the caller's object and listens to that
                // object's ParametersChanged.
                m_Params = (LutParams)value.Clone();
                m_Params.ParametersChanged += m_Params_Changed;
            }
            else
            {
                m_Params = null;
            }

            this.__need_update_data = true;
        }
        #endregion Properties

        #region Constructors

        public LutF(ILutContainer container)
        {
            m_Container = container;

            // Hooks inversion changes into the same handler as parameter changes, so toggling
            // Inversion marks the data dirty and raises ItemChanged.
            InversionChanged += m_Params_Changed;
        }

        #endregion Constructors


        /// <summary>
        /// Switches to VOI mode: Count comes from the VOI table, Offset becomes 0 and Params is
        /// cleared, so SetData takes its VOI branch.
        /// </summary>
        public void InitLut(VOILut voi)
        {
            Count = voi.Count;
            m_Offset = 0;
            m_VOILut = voi;

            m_Params = null;

            __need_update_data = true;

            if (ParamsChanged != null)
                ParamsChanged(this, EventArgs.Empty);

            OnItemChanged(EventArgs.Empty);
        }


        /// <summary>
        /// Sets an explicit table size and offset, used when loading saved settings; default window
        /// params are created only if none exist yet.
        /// </summary>
        public void InitLut(int count, int offset)
        {
            // A zero count is rejected because zero is the marker for "not initialised".
            if (count == 0) 
                throw new ArgumentException("Count = 0");

            Count = count;
            m_Offset = offset;

            UpdateLeftRight();

            if (Params == null)
            {
                SetParams(LutParams.FromLeftRight(Left, Right));

                if (ParamsChanged != null)
                    ParamsChanged(this, EventArgs.Empty);
            }
            __need_update_data = true;
        }

        /// <summary>
        /// Sizes the table from the container: 256 entries for one byte per component, otherwise
        /// one entry per value from Min to Max. For example Min = -1024 and Max = 3071 give Count =
        /// 4096 and Offset = 1024, so raw -1024 maps to index 0.
        /// </summary>
        public void InitLut()
        {
            // Leaving VOI mode resets Count and Offset before they are recomputed below.
            if (m_VOILut != null)
            {
                m_VOILut = null;
                Count = 0;
                m_Offset = 0;
            }

            int start = m_Container.Min;
            int end = m_Container.Max;

            if (m_Container.Format.BytesPerComponent == 1)
            {
                Count = 256;
                m_Offset = 0;
            }
            else
            {
                Count = end - start + 1;
                m_Offset = Math.Min(-start, Int32.MaxValue);
            }
            UpdateLeftRight();


            // Only when no params exist is a default window spanning Left..Right created, so
            // existing window settings survive re-initialisation.
            if (Params == null)
            {
                SetParams(LutParams.FromLeftRight(Left, Right));

                if (ParamsChanged != null)
                    ParamsChanged(this, EventArgs.Empty);

                OnItemChanged(EventArgs.Empty);
            }

            __need_update_data = true;
        }


        /// <summary>
        /// Computes m_Left and m_Right, the output range of the modality table, and always leaves
        /// m_Left &lt;= m_Right.
        /// </summary>
        private void UpdateLeftRight()
        {
            //check for "identity", then we know answer already
            //(for optimization purpose only)

            if (m_ModalityLut.LutType == LutType.InnerTable)
            {
                // For an InnerTable only the two end entries are read, at index -Offset and
                // -Offset + Count.
                m_Left = m_ModalityLut[-m_Offset];
                m_Right = m_ModalityLut[-m_Offset + Count];
            }
            else
            {
                m_Left = Int32.MaxValue;
                m_Right = Int32.MinValue;

                //try to retrieve min/max value from the cache
                var tmp = mlutsMinMaxCache[m_ModalityLut];

                // Cache miss: scan every table entry for its minimum and maximum, then store the
                // pair both in the cache and in modalityRefer.
                if (tmp == null)
                {
                    foreach (int v in m_ModalityLut.Table)
                    {
                        if (m_Left > v)
                            m_Left = v;

                        if (m_Right < v)
                            m_Right = v;
                    }

                    mlutsMinMaxCache[m_ModalityLut] = modalityRefer = new ModalityLutMinMax(m_Left, m_Right);
                }
                else
                {
                    m_Left = tmp.min;
                    m_Right = tmp.max;

                    //save a reference to prevent from relase a weak pointer
                    modalityRefer = tmp;
                }
            }


            // A decreasing modality table gives Left > Right; swapping keeps the normalisation in
            // SetData positive.
            if (m_Left > m_Right)
            {
                int temp = m_Left;
                m_Left = m_Right;
                m_Right = temp;
            }
        }

        #region Params
        /// <summary>
        /// Get or set parameters
        /// </summary>
        public LutParams Params
        {
            get { return m_Params; }
            set
            {
                // Assigning params leaves VOI mode; Count is reset to 0 so the next use
                // re-initialises from the container.
                if (m_VOILut != null)
                {
                    m_VOILut = null;
                    Count = 0;
                    m_Offset = 0;
                }

                SetParams(value);

                if (ParamsChanged != null)
                    ParamsChanged(this, EventArgs.Empty);

                OnItemChanged(EventArgs.Empty);
            }
        }

        public event EventHandler ParamsChanged;
        #endregion

        /// <summary>
        /// Get or set tag
        /// </summary>
        public object Tag
        {
            get { return m_Tag; }
            set { m_Tag = value; } 
        }

        #region Count
        /// <summary>
        /// Get or set count of table elementes
        /// </summary>
        public int Count
        {
            get { return count; }
            private set { count = value; }
        }
        #endregion

        #region Offset
        /// <summary>
        /// Returns the float table filled for the current state. It creates a new array when none
        /// exists, the old one was collected or its length differs from Count, and refills it
        /// through SetData only when the dirty flag is set.
        /// </summary>
        private float[] DataFromWeak
        {
            get
            {
                float[] tmp;

                // A new array starts with zeros, so it is marked dirty to force a fill below.
                if (m_DataWeak == null || !m_DataWeak.IsAlive)
                {
                    tmp = new float[this.Count];
                    this.__need_update_data = true;
                    m_DataWeak = new WeakReference(tmp); 
                }
                else
                {
                    tmp = (float[]) m_DataWeak.Target;
                    // The target can be collected between the IsAlive check and this read; the
                    // recursive call then takes the creation branch.
                    if (tmp == null)
                    {
                        m_DataWeak = null;
                        return DataFromWeak;
                    }
                }

                // Count changed since the array was made, so it is dropped and recreated at the
                // new size.
                if (tmp.Length != this.Count)
                {
                    m_DataWeak = null;
                    return DataFromWeak;
                }

                if (__need_update_data)
                {
                    SetData(tmp); // update data
                    __need_update_data = false;
                }

                return tmp;
            }
        }

        /// <summary>
        /// Clamps the index to the table ends: with Count = 256, index -5 reads data[0] and index
        /// 300 reads data[255].
        /// </summary>
        private float Get(int index, float[] data)
        {
            if (index < 0) 
                return data[0];

            if (index >= Count) 
                return data[Count - 1];

            return data[index];
        }

        public int Offset
        {
            get { return m_Offset; }
            set
            {
                m_Offset = value;

                // Reassigning the same modality table reruns UpdateLeftRight, marks the data dirty
                // and raises ItemChanged for the new offset.
                if (m_ModalityLut != null)
                {
                    ModalityLut = m_ModalityLut;
                }
            }
        }
        #endregion

        public ColorMapMode ColorMap
        {
            get
            {
                return colorMap;
            }
            // Raises ColorMapChanged and then ItemChanged.
            set
            {
                colorMap = value;

                if (ColorMapChanged != null)
                    ColorMapChanged(this, EventArgs.Empty);

                OnItemChanged(EventArgs.Empty);
            }
        }

        #region Transformations

        /// <summary>
        /// Produces the packed integer table: grey or colour entries from the float data, then each
        /// ColorRange in Params painted over its span.
        /// </summary>
        public Lut ToLut(uint scale)
        {
            // Holds the instance lock for the whole build, including any lazy InitLut.
            lock (this)
            {
                if (Count == 0)
                    InitLut();

                Lut res = new Lut(Count);

                LutF.ToLut(this, res, scale);

                res.Offset = Offset;

                // Colour ranges are applied last, so they overwrite the mapped entries in their
                // spans; in VOI mode Params is null and none are applied.
                if (m_Params != null)
                {
                    foreach (ColorRange range in m_Params.ColorRangeList)
                    {
                        res.FillByColor(range.Range.Start, range.Range.End, this.Offset, range.Color);
                    }
                }

                return res;
            }
        }

        /// <summary>
        /// transformation of images via LUT (Float)
        /// </summary>
        /// <param name="src">обрабатываемое изображение</param>
        /// <param name="dst">результирующие изображение</param>
        public void ConvertF(float scale, ImageBuffer src, ImageBuffer dst)
        {
            // Applies the table to each pixel of src and writes dst. BGRF output holds three
            // floats per pixel and Y2 output one ushort; each result is the table value times
            // scale.
            if (Count == 0) 
                InitLut();

            // Source and destination must match in size because both are walked with the source
            // width and height.
            if (dst.Size != src.Size)
                throw new ArgumentException("Size must be equal");

            if (dst.Format != PixelFormat.BGRF && dst.Format != PixelFormat.Y2)
                throw new InvalidOperationException("BGRF or Y2 must be as destination format");

            if (dst.Format == PixelFormat.BGRF)
            {
                if (src.Format == PixelFormat.Y)
                {
                    FillByLut_Y_BGRF(scale, src, dst);
                    return;
                }

                if (src.Format == PixelFormat.Y2)
                {
                    FillByLut_Y2_BGRF(scale, src, dst);
                    return;
                }

                if (src.Format == PixelFormat.sY2)
                {
                    FillByLut_sY2_BGRF(scale, src, dst);
                    return;
                }

                if (src.Format == PixelFormat.BGR)
                {
                    FillByLut_BGRX_BGRF(scale, src, dst, 3);
                    return;
                }

                if (src.Format == PixelFormat.BGRA)
                {
                    FillByLut_BGRX_BGRF(scale, src, dst, 4);
                    return;
                }
            }


            if (dst.Format == PixelFormat.Y2)
            {
                if (src.Format == PixelFormat.Y)
                {
                    FillByLut_Y_Y2(scale, src, dst);
                    return;
                }

                if (src.Format == PixelFormat.Y2)
                {
                    FillByLut_Y2_Y2(scale, src, dst);
                    return;
                }

                if (src.Format == PixelFormat.sY2)
                {
                    FillByLut_sY2_Y2(scale, src, dst);
                    return;
                }

                if (src.Format == PixelFormat.BGR)
                {
                    FillByLut_BGR_Y2(scale, src, dst);
                    return;
                }

                if (src.Format == PixelFormat.BGRA)
                {
                    FillByLut_BGRA_Y2(scale, src, dst);
                    return;
                }
            }

            throw new ArgumentException(String.Format("There is not supported source format {0}", src.Format));
        }

        /// <summary>
        /// Looks up each of the B, G and R bytes separately; step is the source bytes per pixel, 3
        /// for BGR and 4 for BGRA, so alpha is skipped. Byte sources use the value as the index
        /// without adding Offset.
        /// </summary>
        unsafe private void FillByLut_BGRX_BGRF(float scale, ImageBuffer src, ImageBuffer dst, int step)
        {
            byte* srcP = (byte*)src.Pointer.ToPointer();
            byte* dstP = (byte*)dst.Pointer.ToPointer();

            float[] data = DataFromWeak;
            float dataV;
            byte* srcPixelP;
            float* dstPixelP;


            for (int yPos = 0; yPos < src.Height; yPos++)
            {
                srcPixelP = (byte*)((byte*)srcP + yPos * src.Pitch);
                dstPixelP = (float*)((byte*)dstP + yPos * dst.Pitch);
                for (int xPos = 0; xPos < src.Width; xPos++)
                {
                    dataV = Get(*(byte*)(srcPixelP + step * xPos), data) * scale;
                    *(dstPixelP + 3 * xPos) = dataV; //B

                    dataV = Get(*(byte*)(srcPixelP + step * xPos + 1), data) * scale;
                    *(dstPixelP + 3 * xPos + 1) = dataV;//G

                    dataV = Get(*(byte*)(srcPixelP + step * xPos + 2), data) * scale;
                    *(dstPixelP + 3 * xPos + 2) = dataV;//R
                }
            }
        }

        /// <summary>
        /// Expands one grey byte into equal B, G and R floats.
        /// </summary>
        unsafe private void FillByLut_Y_BGRF(float scale, ImageBuffer src, ImageBuffer dst)
        {
            byte* srcP = (byte*)src.Pointer.ToPointer();
            byte* dstP = (byte*)dst.Pointer.ToPointer();

            float[] data = DataFromWeak;
            float dataV;
            byte* srcPixelP;
            float* dstPixelP;

            for (int yPos = 0; yPos < src.Height; yPos++)
            {
                srcPixelP = (byte*)((byte*)srcP + yPos * src.Pitch);
                dstPixelP = (float*)((byte*)dstP + yPos * dst.Pitch);
                for (int xPos = 0; xPos < src.Width; xPos++)
                {
                    dataV = Get(*(byte*)(srcPixelP + xPos), data) * scale;

                    *(dstPixelP + 3 * xPos) = dataV; //B
                    *(dstPixelP + 3 * xPos + 1) = dataV;//G
                    *(dstPixelP + 3 * xPos + 2) = dataV;//R
                }
            }
        }

        unsafe private void FillByLut_Y2_BGRF(float scale, ImageBuffer src, ImageBuffer dst)
        {
            byte* srcP = (byte*)src.Pointer.ToPointer();
            byte* dstP = (byte*)dst.Pointer.ToPointer();

            // 16-bit sources add Offset before lookup, so values below the container minimum clamp
            // to the first entry in Get.
            int offset = Offset;
            float[] data = DataFromWeak;
            float dataV;
            ushort* srcPixelP;
            float* dstPixelP;

            for (int yPos = 0; yPos < src.Height; yPos++)
            {
                srcPixelP = (UInt16*)((byte*)srcP + yPos * src.Pitch);
                dstPixelP = (float*)((byte*)dstP + yPos * dst.Pitch);
                for (int xPos = 0; xPos < src.Width; xPos++)
                {
                    dataV = Get(*(ushort*)(srcPixelP + xPos) + offset, data) * scale;

                    *(dstPixelP + 3 * xPos) = dataV; //B
                    *(dstPixelP + 3 * xPos + 1) = dataV;//G
                    *(dstPixelP + 3 * xPos + 2) = dataV;//R
                }
            }
        }

        unsafe private void FillByLut_sY2_BGRF(float scale, ImageBuffer src, ImageBuffer dst)
        {
            byte* srcP = (byte*)src.Pointer.ToPointer();
            byte* dstP = (byte*)dst.Pointer.ToPointer();

            int offset = Offset;
            float[] data = DataFromWeak;
            float dataV;
            short* srcPixelP;
            float* dstPixelP;

            for (int yPos = 0; yPos < src.Height; yPos++)
            {
                srcPixelP = (short*)((byte*)srcP + yPos * src.Pitch);
                dstPixelP = (float*)((byte*)dstP + yPos * dst.Pitch);
                for (int xPos = 0; xPos < src.Width; xPos++)
                {
                    // The signed read lets negative stored values reach the table; with Offset =
                    // 1024, a stored -1024 reads entry 0.
                    dataV = Get(*(short*)(srcPixelP + xPos) + offset, data) * scale;

                    *(dstPixelP + 3 * xPos) = dataV; //B
                    *(dstPixelP + 3 * xPos + 1) = dataV;//G
                    *(dstPixelP + 3 * xPos + 2) = dataV;//R
                }
            }
        }





        /// <summary>
        /// Writes table value times scale truncated to ushort; for example 0.5 × 65535 gives 32767.
        /// </summary>
        unsafe private void FillByLut_Y_Y2(float scale, ImageBuffer src, ImageBuffer dst)
        {
            byte* srcP = (byte*)src.Pointer.ToPointer();
            byte* dstP = (byte*)dst.Pointer.ToPointer();

            float[] data = DataFromWeak;
            ushort dataV;
            byte* srcPixelP;
            ushort* dstPixelP;

            for (int yPos = 0; yPos < src.Height; yPos++)
            {
                srcPixelP = (byte*)((byte*)srcP + yPos * src.Pitch);
                dstPixelP = (UInt16*)((byte*)dstP + yPos * dst.Pitch);
                for (int xPos = 0; xPos < src.Width; xPos++)
                {
                    dataV = (ushort)(Get(*(byte*)(srcPixelP + xPos), data) * scale);
                    *(ushort*)(dstPixelP + xPos) = dataV;

                }
            }
        }

        unsafe private void FillByLut_Y2_Y2(float scale, ImageBuffer src, ImageBuffer dst)
        {
            byte* srcP = (byte*)src.Pointer.ToPointer();
            byte* dstP = (byte*)dst.Pointer.ToPointer();

            int offset = Offset;
            float[] data = DataFromWeak;
            ushort dataV;
            ushort* srcPixelP;
            ushort* dstPixelP;

            for (int yPos = 0; yPos < src.Height; yPos++)
            {
                srcPixelP = (ushort*)((byte*)srcP + yPos * src.Pitch);
                dstPixelP = (ushort*)((byte*)dstP + yPos * dst.Pitch);
                for (int xPos = 0; xPos < src.Width; xPos++)
                {
                    dataV = (ushort)(Get(*(ushort*)(srcPixelP + xPos) + offset, data) * scale);
                    *(ushort*)(dstPixelP + xPos) = dataV;
                }
            }
        }

        unsafe private void FillByLut_sY2_Y2(float scale, ImageBuffer src, ImageBuffer dst)
        {
            byte* srcP = (byte*)src.Pointer.ToPointer();
            byte* dstP = (byte*)dst.Pointer.ToPointer();

            int offset = Offset;
            float[] data = DataFromWeak;
            ushort dataV;
            short* srcPixelP;
            ushort* dstPixelP;

            for (int yPos = 0; yPos < src.Height; yPos++)
            {
                srcPixelP = (short*)((byte*)srcP + yPos * src.Pitch);
                dstPixelP = (ushort*)((byte*)dstP + yPos * dst.Pitch);
                for (int xPos = 0; xPos < src.Width; xPos++)
                {
                    dataV = (ushort)(Get(*(short*)(srcPixelP + xPos) + offset, data) * scale);
                    *(ushort*)(dstPixelP + xPos) = dataV;
                }
            }
        }








        /// <summary>
        /// Grey output from a colour source uses only the green byte at xPos * 3 + 1.
        /// </summary>
        unsafe private void FillByLut_BGR_Y2(float scale, ImageBuffer src, ImageBuffer dst)
        {
            byte* srcP = (byte*)src.Pointer.ToPointer();
            byte* dstP = (byte*)dst.Pointer.ToPointer();

            float[] data = DataFromWeak;
            ushort dataV;
            byte* srcPixelP;
            ushort* dstPixelP;

            for (int yPos = 0; yPos < src.Height; yPos++)
            {
                srcPixelP = (byte*)((byte*)srcP + yPos * src.Pitch);
                dstPixelP = (UInt16*)((byte*)dstP + yPos * dst.Pitch);
                for (int xPos = 0; xPos < src.Width; xPos++)
                {
                    dataV = (ushort)(Get(*(byte*)(srcPixelP + (xPos * 3 + 1)), data) * scale);
                    *(ushort*)(dstPixelP + xPos) = dataV;
                }
            }
        }

        unsafe private void FillByLut_BGRA_Y2(float scale, ImageBuffer src, ImageBuffer dst)
        {
            byte* srcP = (byte*)src.Pointer.ToPointer();
            byte* dstP = (byte*)dst.Pointer.ToPointer();

            float[] data = DataFromWeak;
            ushort dataV;
            byte* srcPixelP;
            ushort* dstPixelP;

            for (int yPos = 0; yPos < src.Height; yPos++)
            {
                srcPixelP = (byte*)((byte*)srcP + yPos * src.Pitch);
                dstPixelP = (UInt16*)((byte*)dstP + yPos * dst.Pitch);
                for (int xPos = 0; xPos < src.Width; xPos++)
                {
                    // (xPos << 2 | 1) equals 4 * xPos + 1, the green byte of a four-byte pixel.
                    dataV = (ushort)(Get(*(byte*)(srcPixelP + (xPos << 2 | 1)), data) * scale);
                    *(ushort*)(dstPixelP + xPos) = dataV;
                }
            }
        }
        #endregion

        #region Lut transformations
        /// <summary>
        /// Maps a wavelength in nanometres to r, g, b between 0 and intensityMax using a piecewise
        /// visible-spectrum curve with gamma 0.8. Below 380 all three stay 0; above 780 all three
        /// become intensityMax.
        /// </summary>
        private static void WLtoRGB(float wl, out double r, out double g, out double b, float intensityMax)
        {
            //DO NOT TOUCH!!!
            double gamma = 0.8;

            r = g = b = 0;

            // Each band ramps one channel linearly across it; for example wl = 500 falls in
            // 490..510 and gives r = 0, g = 1, b = 0.5.
            if ((wl >= 380) && (wl < 440))
            {
                r = -(wl - 440) / (440 - 380);
                g = 0.0;
                b = 1.0;
            }

            if ((wl >= 440) && (wl < 490))
            {
                r = 0.0;
                g = (wl - 440) / (490 - 440);
                b = 1.0;
            }

            if ((wl >= 490) && (wl < 510))
            {
                r = 0.0;
                g = 1.0;
                b = -(wl - 510) / (510 - 490);
            }

            if ((wl >= 510) && (wl < 580))
            {
                r = (wl - 510) / (580 - 510);
                g = 1.0;
                b = 0.0;
            }

            if ((wl >= 580) && (wl <= 780))
            {
                r = 1.0;
                g = -(wl - 780) / (780 - 580);
                b = 0.0;
            }

            if (wl > 780)
            {
                r = g = b = 1.0;
            }

            // Between 380 and 420 the brightness fades in from 0.3 to 1.0; from 420 upward it is
            // 1.
            double factor = 0;

            if ((wl >= 380) && (wl < 420))
                factor = 0.3 + 0.7 * (wl - 380) / (420 - 380);

            if ((wl >= 420))
                factor = 1.0;

            // Zero channels are skipped; with factor 1 the earlier b = 0.5 becomes intensityMax ×
            // 0.5^0.8, about 0.574 × intensityMax.
            if (r != 0.0) r = intensityMax * Math.Pow(r * factor, gamma);
            if (g != 0.0) g = intensityMax * Math.Pow(g * factor, gamma);
            if (b != 0.0) b = intensityMax * Math.Pow(b * factor, gamma);

            // Caps each channel at intensityMax.
            if (r > intensityMax) r = intensityMax;
            if (g > intensityMax) g = intensityMax;
            if (b > intensityMax) b = intensityMax;
        }

        /// <summary>
        /// Fills the destination buffer by colors according to source data
        /// and lookup table
        /// </summary>
        /// <param name="src">The source float data buffer. One float value is per one pixel.
        /// The float values must be in range (0, 1)</param>
        /// <param name="dst">The destination buffer.</param>
        /// <param name="scale">The scale.</param>
        public static void ToLut(LutF src, Lut dst, uint scale)
        {
            // Fills dst.m_Data with entries packed as 0x00RRGGBB, so dst must hold at least
            // src.Count entries.
            int count = src.Count;

            float[] data = src.DataFromWeak;
            uint[] lutData = dst.m_Data;

            // Grey mode writes the same byte to all three channels: 0.5 × 255 truncates to 127,
            // giving 0x7F7F7F.
            if (src.colorMap == ColorMapMode.None)
            {
                for (int i = 0; i < count; i++)
                {
                    uint s = (byte)(data[i] * scale);
                    s = s | s << 8 | s << 16;

                    lutData[i] = s;
                }
            }

            // Wavelength mode maps 0..1 onto 380..780 nm and then scales the colour by the value
            // itself, so low values go dark as well as blue.
            if (src.colorMap == ColorMapMode.WLLINEAR)
            {
                for (int i = 0; i < count; i++)
                {
                    float value = data[i];

                    float wl = value;
                    // For example value 0.3 gives wl = 380 + 0.3 × 400 = 500.
                    wl = 380 + wl * (780 - 380);

                    double r, g, b;

                    WLtoRGB(wl, out r, out g, out b, scale);

                    r *= value;
                    g *= value;
                    b *= value;

                    uint ur = (uint)r;
                    uint ug = (uint)g;
                    uint ub = (uint)b;

                    lutData[i] = ((uint)ur << 16 | ((uint)ug << 8) | (uint)ub);
                }
            }

            // The custom map runs after the built-in modes and can overwrite their entries.
            if (src.CustomColorMap != null)
                src.CustomColorMap.FillLutBuffer(data, lutData, scale);

            dst.Offset = src.Offset;
        }

        /// <summary>
        /// Updates a single entry from the clamped float value, for use when only one position
        /// changed.
        /// </summary>
        public static void ToLut(LutF src, Lut dst, uint scale, int index)
        {
            float[] data = src.DataFromWeak;
            dst[index] = (byte)(src.Get(index, data) * (uint)scale);
        }

        /// <summary>
        /// Fills data with brightness 0..1 for each table index, read through the modality table at
        /// index - Offset.
        /// </summary>
        private void SetData(float[] data)
        {
            int offset = Offset;

            // In VOI mode the VOI table gives the brightness directly; inversion only flips it to
            // 1 minus that value.
            if (m_VOILut != null)
            {
                if (!m_Inversion)
                {
                    for (int i = 0; i < count; i++)
                    {
                        int pos = m_ModalityLut[-offset + i];
                        data[i] = m_VOILut[pos];
                    }
                }
                else
                {
                    for (int i = 0; i < count; i++)
                    {
                        int pos = m_ModalityLut[-offset + i];
                        data[i] = 1.0f - m_VOILut[pos];
                    }
                }
            }
            else
            {
                // First pass normalises each modality output into 0..1 across m_Left..m_Right.
                for (int i = 0; i < count; i++)
                {
                    float pos = m_ModalityLut[-offset + i];

                    // For example Left = 0, Right = 4095 and a modality output of 2048 give about
                    // 0.5.
                    pos = (pos - m_Left) / (m_Right - m_Left);
                    data[i] = pos;
                }

                // The line k × v + b passes exactly through 1 at the normalised position of
                // Params.Right and rises with slope k, so values below the window drop toward 0.
                float k = (m_Right - m_Left) / (Params.Width);
                float b = 1 - k * (Params.Right - m_Left) / (m_Right - m_Left);

                // Inverted, the slope is negative and the line reaches 1 at Params.Left instead,
                // so higher values get darker.
                if (m_Inversion)
                {
                    k = -1 * (m_Right - m_Left) / (Params.Width);
                    b = 1 - k * (Params.Left - m_Left) / (m_Right - m_Left);
                }

                // Results outside 0..1 are clamped, which flattens everything beyond the window
                // edges.
                for (int i = 0; i < Count; i++)
                {
                    float v = data[i];
                    float res = k * v + b;

                    if (res < 0)
                        data[i] = 0;
                    else if (res > 1)
                        data[i] = 1;
                    else
                        data[i] = res;
                }

                // The curve shapes run on the clamped values; shapes not listed in the switch
                // leave the linear ramp unchanged.
                switch (m_Params.Shape)
                {
                    case LutShape.Logarithmic:
                        MakeDataLogarithmic(data, m_Params);
                        break;
                    case LutShape.Exponential:
                        MakeDataExponential(data, m_Params);
                        break;
                    case LutShape.SShape:
                        MakeDataSShape(data, m_Params);
                        break;
                }
            }
        }

        /// <summary>
        /// log2(v + 1) keeps 0 at 0 and 1 at 1 and lifts the middle; raising it to pp, which is
        /// below 1, lifts it further.
        /// </summary>
        private static void MakeDataLogarithmic(float[] data, LutParams p)
        {
            int count = data.Length;

            double logm = Math.Log(2);
            // For Power = 0, pp = 1 / 1.25 = 0.8, and v = 0.5 becomes log2(1.5)^0.8, about 0.65.
            double pp = 1.0 / ((p.Power + 1) * 0.25 + 1);
            for (int i = 0; i < count; i++)
            {
                double v = data[i];
                data[i] = (float)Math.Pow(Math.Log(v + 1) / logm, pp);
            }
        }
        /// <summary>
        /// (e^v - 1) / (e - 1) keeps both ends fixed and lowers the middle; for Power = 0 the
        /// exponent is 1.25 and v = 0.5 becomes about 0.30.
        /// </summary>
        private static void MakeDataExponential(float[] data, LutParams p)
        {
            int count = data.Length;

            double norm = Math.Exp(1) - 1;
            double pp = (p.Power + 1) * 0.25 + 1;
            for (int i = 0; i < count; i++)
            {
                double v = data[i];
                data[i] = (float)Math.Pow((Math.Exp(v) - 1) / norm, pp);
            }
        }
        /// <summary>
        /// Applies a logistic curve centred at 0.5 whose steepness grows with Power, then rescales
        /// so 0 maps to 0 and 1 to 1.
        /// </summary>
        private static void MakeDataSShape(float[] data, LutParams p)
        {
            int count = data.Length;

            // For Power = 0 the steepness is 4, so left is about 0.119 and right about 0.881.
            double scale = (p.Power + 2) * 2;

            double left = Math.Exp(-0.5 * scale);
            left /= (1 + left);

            double right = Math.Exp(0.5 * scale);
            right /= (1 + right);

            for (int i = 0; i < count; i++)
            {
                double v = data[i];

                v = Math.Exp((v - 0.5) * scale);
                v /= (1 + v);

                // The rescale keeps the centre fixed: v = 0.5 gives a logistic value of 0.5 and
                // stays 0.5.
                v = (v - left) / (right - left);

                data[i] = (float)v;
            }
        }
        #endregion

        #region Events handlers
        /// <summary>
        /// Shared handler for params changes and inversion changes.
        /// </summary>
        void m_Params_Changed(object sender, EventArgs e)
        {
            __need_update_data = true;
            OnItemChanged(EventArgs.Empty);
        }

        void m_Params_ColorRangeListChanged(object sender, EventArgs e)
        {
            if (ItemChanged != null)
                ItemChanged(this, e);
        }
        #endregion

        #region Events
        #region ItemChanged
        /// <summary>
        /// Raised after any change that alters the output of ToLut.
        /// </summary>
        public event EventHandler ItemChanged;
        #endregion

        #region InversionChanged event
        public event EventHandler InversionChanged;
        #endregion
        #endregion

        #region Methods

        #region OnInversionChanged method
        protected virtual void OnInversionChanged(EventArgs e)
        {
            if (InversionChanged != null)
                InversionChanged(this, e);
        }
        #endregion

        #region OnItemChanged
        protected virtual void OnItemChanged(EventArgs e)
        {
            if (ItemChanged != null)
                ItemChanged(this, e);
        }
        #endregion

        #region Load
        /// <summary>
        /// An empty Version attribute is read as 1.0; any other unknown version throws.
        /// </summary>
        public static LutF Load(XmlElement e, ILutContainer container)
        {
            string version = e.GetAttribute("Version");

            switch (version)
            {
                case "":
                case "1.0":
                    return Load_v_1_0(e, container);

                case "1.1":
                    return Load_v_1_1(e, container);

                case "1.2":
                    return Load_v_1_2(e, container);

                default: 
                    throw new Exception("Unknown LutF version");
            }
        }

        /// <summary>
        /// Reads the oldest format, whose width and level are multiplied by Count, with Intercept
        /// subtracted from the level.
        /// </summary>
        public static LutF Load_v_1_0(XmlElement e, ILutContainer container)
        {
            int count = 0;
            int intercept = 0;

            LutF result = new LutF(container);

            // Missing or unparsable attributes leave count and intercept at 0.
            Int32.TryParse(e.GetAttribute("Count"), out count);
            Int32.TryParse(e.GetAttribute("Intercept"), out intercept);
            result.Params = LutParams.Load(e);
            result.Params.SetWidthLevel(result.Params.Width * count, result.Params.Level * count - intercept);

            // Writes the field directly, so no InversionChanged event is raised while loading.
            Boolean.TryParse(e.GetAttribute("Inversion"), out result.m_Inversion);

            return result;
        }

        /// <summary>
        /// Format 1.1 carries no table size, so the table is sized lazily from the container.
        /// </summary>
        public static LutF Load_v_1_1(XmlElement e, ILutContainer container)
        {
            LutF result = new LutF(container);

            Boolean.TryParse(e.GetAttribute("Inversion"), out result.m_Inversion);
            result.Params = LutParams.Load(e);

            // Enum.Parse throws for a name that is not a ColorMapMode member.
            if (e.GetAttribute("ColorMap") != String.Empty)
                result.colorMap = (ColorMapMode) Enum.Parse(typeof(ColorMapMode), e.GetAttribute("ColorMap"));

            return result;
        }

        /// <summary>
        /// Mirrors Save_v_1_2, reading the offset from SignedOffset.
        /// </summary>
        public static LutF Load_v_1_2(XmlElement e, ILutContainer container)
        {
            int count = 0;
            int offset = 0;

            LutF result = new LutF(container);

            Int32.TryParse(e.GetAttribute("Count"), out count);
            Int32.TryParse(e.GetAttribute("SignedOffset"), out offset);
            Boolean.TryParse(e.GetAttribute("Inversion"), out result.m_Inversion);

            result.Params = LutParams.Load(e);

            // When Count is absent or 0 the table stays uninitialised and InitLut() sizes it from
            // the container on first use.
            if (count != 0)
                result.InitLut(count, offset);

            if (e.GetAttribute("ColorMap") != String.Empty)
                result.colorMap = (ColorMapMode) Enum.Parse(typeof(ColorMapMode), e.GetAttribute("ColorMap"));

            return result;
        }
        #endregion Load

        #region Save
        /// <summary>
        /// Always writes the newest format, 1.2.
        /// </summary>
        public XmlElement Save(XmlDocument doc)
        {
            return this.Save_v_1_2(doc);
        }

        /// <summary>
        /// Writes the 1.1 layout, storing the offset under the attribute name Offset.
        /// </summary>
        public XmlElement Save_v_1_1(XmlDocument doc)
        {
            XmlElement e = doc.CreateElement("Lut");

            e.SetAttribute("Version", "1.1");
            if (Count != 0) e.SetAttribute("Count", Count.ToString());
            if (Offset != 0) e.SetAttribute("Offset", Offset.ToString(System.Globalization.CultureInfo.InvariantCulture));
            LutParams.SaveToAttributes(e, this.Params);
            e.SetAttribute("Inversion", m_Inversion.ToString(System.Globalization.CultureInfo.InvariantCulture));

            if (colorMap != ColorMapMode.None)
                e.SetAttribute("ColorMap", colorMap.ToString());

            return e;
        }

        public XmlElement Save_v_1_2(XmlDocument doc)
        {
            XmlElement e = doc.CreateElement("Lut");

            e.SetAttribute("Version", "1.2");
            if (Count != 0) e.SetAttribute("Count", Count.ToString());
            // Count and SignedOffset are written only when non-zero, matching Load_v_1_2, which
            // treats missing values as 0.
            if (Offset != 0) e.SetAttribute("SignedOffset", Offset.ToString(System.Globalization.CultureInfo.InvariantCulture));
            LutParams.SaveToAttributes(e, this.Params);
            e.SetAttribute("Inversion", m_Inversion.ToString(System.Globalization.CultureInfo.InvariantCulture));

            if (colorMap != ColorMapMode.None)
                e.SetAttribute("ColorMap", colorMap.ToString());

            return e;
        }
		#endregion
        #endregion Methods
    }
}
