/*
 * Contract for laying controls for a lines view onto a form and returning disposables.
 */
using System;
using Welsario.Windows.Controls.LinesArrange.Base;
using System.Windows.Forms;

namespace Welsario.Windows.Forms.LinesForm.Base
{
    public interface ILinesFormArrange
    {
        IDisposable[] Arrange(Form form, ILinesView view);
    }
}
