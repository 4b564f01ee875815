/*
 * A control whose double buffering can be read and switched.
 */
using Welsario.Framework;
using Welsario.Windows.Controls;
namespace Welsario.Imaging.Windows
{
    public interface IDoubleBufferedControl : ICommonControl, ISizeContainer
    {
        bool DoubleBuffered { get; set; }
    }
}
