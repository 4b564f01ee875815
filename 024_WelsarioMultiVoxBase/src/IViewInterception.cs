/*
 * Intercepts a WPF UserControl and returns an IDisposable tied to that interception.
 */
using System;
using System.Windows.Controls;
namespace Welsario.MultiVox.Base
{
    public interface IViewInterception
    {
        IDisposable InterceptView(UserControl userControl);
    }
}
