namespace Welsario.Imaging
{
    using System;

    /// <summary>
    /// Класс для хранения бинарной оверлеи
    /// </summary>
    public class BinaryOverlay
    {
        private readonly byte maskBit;
        private readonly IImageBuffer binaryOverlayData;
        private bool visible = true;

        /// <summary>
        /// Создает оверлей
        /// </summary>
        /// <param name="binaryOverlayData">Данные оверлея</param>
        /// <param name="maskBit">Бит, который хранит оверлей</param>
        public BinaryOverlay(IImageBuffer binaryOverlayData, byte maskBit)
        {
            // The data and the bit are fixed for the life of the overlay. Only visibility can
            // change.
            this.maskBit = maskBit;
            this.binaryOverlayData = binaryOverlayData;
        }

        /// <summary>
        /// Видим или нет
        /// </summary>
        public bool Visible
        {
            get { return this.visible; }

            set
            {
                // VisibleChanged is raised on every assignment, even when the value is unchanged.
                // A new overlay starts visible.
                this.visible = value;
                if (VisibleChanged != null)
                {
                    VisibleChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Данные оверлея
        /// </summary>
        public IImageBuffer BinaryOverlayData
        {
            get { return this.binaryOverlayData; }
        }

        /// <summary>
        /// Бит, в котором храниться оверлей
        /// </summary>
        public byte MaskBit
        {
            get { return this.maskBit; }
        }

        /// <summary>
        /// Событие вызывается при изменении видимости оверлея
        /// </summary>
        public event EventHandler VisibleChanged;
    }
}
