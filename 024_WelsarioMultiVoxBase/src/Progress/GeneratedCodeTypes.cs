using System;
using System.Drawing.Text;
using Welsario.Framework;
using Welsario.Imaging.Windows;
using System.Collections.Concurrent;

namespace Welsario.MultiVox.Base.Progress
{
    /// <summary>
    /// Runs work in the background while the current status is shown; Start opens a scope for
    /// progress handled by the caller.
    /// </summary>
    public interface IBackProgress
    {
        /// <summary>
        /// Выполняет действие в фоне, одновременно отображая текущий статус.
        /// </summary>
        /// <param name="action"></param>
        void Do(Action<IProgressEx> action);

        /// <summary>
        /// As Do(action), returning the function's result.
        /// </summary>
        T Do<T>(Func<IProgressEx, T> func);


        /// <summary>
        /// Выполняет действие в фоне, одновременно отображая текущий статус.
        /// </summary>
        /// <param name="action"></param>
        void Do(Action action, IProgress progress);

        IProgressScope Start();
    }

    /// <summary>
    /// Progress that also carries a status text for display.
    /// </summary>
    public interface IProgressEx : IProgress
    {
        string StatusText { get; set; }
    }

    public interface IProgressExFactory
    {
        IProgressEx CreateProgress();
    }
}
