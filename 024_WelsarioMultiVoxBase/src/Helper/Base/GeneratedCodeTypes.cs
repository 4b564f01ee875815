using System;
using System.Collections.Generic;
using Welsario.Imaging.Windows;
using Welsario.Framework.ActionCommands;

namespace Welsario.MultiVox.Base.Helper.Base
{
    /// <summary>
    /// Интерфейс обертки, инкапсулирующей работу с IDisposable в рамках try finally
    /// </summary>
    public interface IFinishHelper
    {
        /// <summary>
        /// Создание Helper'a
        /// </summary>
        /// <param name="finishAction">То что нужно сделать в блоке finally</param>
        IDisposable CreateFinishHelper(Action finishAction);

        /// <summary>
        /// Создание Helper'a
        /// </summary>
        /// <param name="finishAction">То что нужно сделать в блоке finally</param>
        /// <param name="commands">Отмена команды внутри try, если finallyHelper'a выходит за рамки try, по сохранению нету проблем, но undo команды исключающие помощник в конце блока finally</param>
        IDisposable CreateFinishHelper(Action finishAction, IEnumerable<ICommandBase> commands);
    }

    /// <summary>
    /// Интерфейс помощника, который можнет использовать try finally для вызова undo тригерных команд 
    /// </summary>
    public interface IHelper : IDisposable
    {
        /// <summary>
        /// Добавляет команду
        /// </summary>
        /// <param name="command"></param>
        void AddCommand(ICommandBase command);
    }

    /// <summary>
    /// Интерфейс фабрики помошников
    /// </summary>
    public interface IHelperFactory
    {
        /// <summary>
        /// Создать помощника для определенных окна confirm
        /// </summary>
        /// <param name="window"></param>
        /// <returns></returns>
        IHelper CreateHelper(LayoutWnd window);
    }
}
