using System;
using Welsario.MultiVox.Info;
using System.IO;
namespace Welsario.MultiVox.Base
{
    /// <summary>
    /// Film printing and film storage operations against the database.
    /// </summary>
    public interface IPrintFilmRis
    {
        /// <summary>
        /// Получение списка принтеров
        /// </summary>
        /// <returns></returns>
        DicomPrinter[] GetPrinters();
        /// <summary>
        /// Получение печатной очереди
        /// </summary>
        /// <param name="printerGuid"></param>
        /// <returns></returns>
        PrintQueue[] GetPrintQueue(Guid printerGuid);
        /// <summary>
        /// Добавление параметров плёнки в очередь
        /// </summary>
        /// <param name="printerGuid"></param>
        /// <param name="filmHeader"></param>
        /// <param name="copies"></param>
        /// <returns></returns>
        PrintQueue SendToPrinter(Guid printerGuid, PrinterMode mode, string filmHeader, int copies);
        /// <summary>
        /// Установка статуса печати
        /// </summary>
        /// <param name="queueGuid"></param>
        /// <param name="printerGuid"></param>
        void SetPrintingStatus(Guid queueGuid, PrintStatus printStatus);
        /// <summary>
        /// Сохранение плёнки
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="film"></param>
        /// <param name="filmDescription"></param>
        /// <returns></returns>
        FilmDocument SaveFilm(Guid userId, Guid film, Stream filmDescription);
        /// <summary>
        /// Получение плёнок
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="film"></param>
        /// <returns></returns>
        FilmDocument[] GetFilms(Guid userId, bool combineWithShared);
        /// <summary>
        /// Получается поток xml-описателя пленки
        /// </summary>
        /// <param name="filmGuid"></param>
        /// <returns></returns>
        Stream GetFilm(Guid filmGuid);
        /// <summary>
        /// Обновление параметров плёнки в БД
        /// </summary>
        /// <param name="fd"></param>
        FilmDocument UpdateFilmParameters(FilmDocument fd);
        /// <summary>
        /// Удаление плёнки из БД
        /// </summary>
        /// <param name="filmGuid"></param>
        void DeleteFilm(Guid filmGuid);
    }
}
