using System;
using Welsario.Framework;
using Welsario.Windows.Controls;
using Welsario.Imaging.Base;
namespace Welsario.Imaging.Windows
{
    /// <summary>
    /// Interface for active border containers
    /// </summary>
    public interface IActiveBorderContainer : ICommonControl, ISizeContainer, IControllerWindow
    {
        /// <summary>
        /// Version of Active
        /// </summary>
        bool Active { get; set; }
        /// <summary>
        /// Version of ActiveChanged
        /// </summary>
        event EventHandler ActiveChanged;
        /// <summary>
        /// Index of window in context of sheet layout
        /// </summary>
        int Index { get; }
    }
}
