using System;
using Welsario.Imaging;
using Welsario.MultiVox.Base.DTO;
using Welsario.MultiVox.Base.RisImages.DTO;
using Welsario.MultiVox.Base.Rights;

namespace Welsario.MultiVox.Base.RisImages
{
    /// <summary>
    /// Changes image state in the RIS. Call CanRestore before RestoreImage; SetPresentative
    /// switches whether an image is presentative.
    /// </summary>
    public interface IImageOperations
    {
        /// <summary>
        /// Восстановить изображение
        /// </summary>
        void RestoreImage(DBImage image);

        /// <summary>
        /// Может ли пользователь или программа восстановить изображение.
        /// </summary>
        Boolean CanRestore(DBImage image);

        /// <summary>
        /// Установить/Изменить превалентивность
        /// </summary>
        void SetPresentative(DBImage image, Boolean isPresentative);
        
		/// <summary>
		/// Удалить изображение
		/// </summary>
		void DeleteImage(DBImage image);
    }

    /// <summary>
    /// Интерфейс для предоставления прав
    /// </summary>
    public interface IRightsProvider
    {
        /// <summary>
        /// Получить пользовательские права для серий снимков
        /// </summary>
        SeriesUserRights UserRights { get; }

        /// <summary>
        /// Получить права для RIS контрола
        /// </summary>
        RisImageControlRights RisControlRights { get; }
    }
}
