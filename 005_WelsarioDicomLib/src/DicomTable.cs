using System.Collections.Generic;

namespace Welsario.Dicom.Lib
{
    /// <summary>
    /// Таблица-стандарт для библиотеки DICOM
    /// </summary>
    public class DicomTable : System.Collections.Generic.SortedList<uint, DicomTableItem>
    {
        /// <summary>
        /// base.Add throws on a duplicate tag.
        /// </summary>
        public void Add(DicomTableItem item)
        {
            base.Add(item.Tag, item);
        }

        /// <summary>
        /// Находит описание в таблице
        /// </summary>
        /// <param name="tag">Тэг</param>
        public DicomTableItem FindItem(uint tag)
        {
            DicomTableItem item = null;
            this.TryGetValue(tag, out item);
            return item;
        }
        /// <summary>
        /// Форматированный вывод информации
        /// </summary>
        public string ToString(uint tag)
        {
            var item = FindItem(tag);
            if (item != null)
                return item.ToString();
            else
                return "";
        }
    }
}
