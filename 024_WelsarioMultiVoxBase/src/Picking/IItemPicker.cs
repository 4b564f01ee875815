using System;
using System.Collections.Generic;

namespace Welsario.MultiVox.Base.Picking
{
    /// <summary>
    /// Интерфейс класса, который выбирает элементы
    /// </summary>
    public interface IItemPicker<T>
    {
        /// <summary>
        /// Метод, который начинает выбор элемента
        /// </summary>
        void StartPicking();

        /// <summary>
        /// Метод, который останавливает и завершает выбор объекта
        /// </summary>
        void FinishPicking();

        /// <summary>
        /// Событие, сообщающее о том, что можно выбирать элементы
        /// </summary>
        event EventHandler PickingStarted;

        /// <summary>
        /// Событие, сообщающее о том, что пользователь закончил выбор
        /// </summary>
        event EventHandler PickingFinished;

        /// <summary>
        /// Свойство, указывающее запущен ли выбор
        /// </summary>
        bool IsPicking { get; }

        /// <summary>
        /// Выбранные элементы
        /// </summary>
        IEnumerable<T> Items { get; }

        /// <summary>
        /// Удаляет элемент, если такой был.
        /// </summary>
        /// <param name="index">индекс в массиве выбранных последний</param>
        void RemoveAt(Int32 index);

        /// <summary>
        /// Raised whenever the set of picked items changes, for example after RemoveAt.
        /// </summary>
        event EventHandler ItemsChanged;
    }
}
