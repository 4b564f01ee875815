using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using System;
using System.Collections.Generic;

namespace Welsario.MultiVox.Base.EVAExpert.Controllers
{
    /// <summary>
    /// synchronize all IGroupController LayoutWnd
    /// </summary>
    public class OldGroupControllerBounder<T> : IDisposable where T:IGroupController
    {
        private readonly LayoutWnd window;
        private readonly T controller;

        /// <summary>
        /// Initializes a new instance of the <see cref="OldGroupControllerBounder&lt;T&gt;"/> class.
        /// </summary>
        /// <param name="window">The window.</param>
        /// <param name="controller">The controller.</param>
        public OldGroupControllerBounder(LayoutWnd window, T controller)
        {
            this.controller = controller;
            this.window = window;
            // Registration happens at construction, and Dispose removes it, so each instance adds
            // and removes the window exactly once.
            controller.Add(window);
        }

        public void Dispose()
        {
            controller.Remove(window);
        }
    }
}
