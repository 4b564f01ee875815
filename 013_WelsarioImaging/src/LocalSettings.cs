namespace Welsario.Imaging
{
	using Welsario.Framework;

    /// <summary>
    /// Хранит пользовательские настройки 
    /// </summary>
    [SerializableSettings(SerializableSettingsLocation.Machine)]
    public class LocalSettings : SerializableSettings<LocalSettings>
    {
        /// <summary>
        /// Количество индексов палитры оттенков серого
        /// </summary>
        public int GrayscalePaletteIndexCount = 240;

        /// <summary>
        /// Размер DirectImageCache
        /// </summary>
        public int DirectImageCache2
        {
            get
            {
                return this.directImageCache;
            }

            set
            {
                directImageCache = value;
            }
        }

        /// <summary>
        /// Should grayscale images be converted to short palette
        /// </summary>
        public bool UseGrayscalePalette
        {
            get { return this.useGrayscalePalette; }
            set { this.useGrayscalePalette = value; }
        }

        /// <summary>
        /// Список имен библиотек, загружаемых в прогарму
        /// </summary>
        public string[] PatchAssemblies = new string[] { "Welsario.MultiVox.USMode" };

        /// <summary>
        /// The initializer gives a new instance a default of 40. The attribute keeps these settings
        /// per machine, not per user.
        /// </summary>
        private int directImageCache = 40;

        /// <summary>
        /// Defaults to false, so grayscale palette conversion is off unless it is set.
        /// </summary>
        private bool useGrayscalePalette;
    }
}
