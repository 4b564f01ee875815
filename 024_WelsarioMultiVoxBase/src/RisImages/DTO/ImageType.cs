namespace Welsario.MultiVox.Base.RisImages.DTO
{
	/// <summary>
	/// Тип снимка
	/// </summary>
	public enum ImageType
	{
		/// <summary>
		/// Тип снимка - 2D
		/// </summary>
		Image2D,

		/// <summary>
		/// Тип снимка - 3D
		/// </summary>
		Image3D,

		/// <summary>
		/// Тип снимка - Серия 2D
		/// </summary>
		ImageSeries,

        /// <summary>
        /// Несуществующий снимок.
        /// </summary>
        Invisible,
	}
}
