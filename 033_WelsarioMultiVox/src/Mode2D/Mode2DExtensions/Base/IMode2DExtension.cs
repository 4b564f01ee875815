/*
 * Extension contract: Init and ArrangeWindow each return disposables that undo what they set up.
 */
namespace Welsario.MultiVox.Mode2D.Mode2DExtensions.Base
{
    using System;
    using System.Collections.Generic;

    using Welsario.Imaging.Windows;

    public interface IMode2DExtension
    {
        IEnumerable<IDisposable> Init();
        
        IEnumerable<IDisposable> ArrangeWindow(LayoutWnd window);
    }
}
