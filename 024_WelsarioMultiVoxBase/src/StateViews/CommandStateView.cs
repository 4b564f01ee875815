/*
 * Exposes a RadButton wired to one command as a state view control, and holds the binder that
 * links them until Dispose.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Telerik.WinControls.UI;

using Welsario.Framework.ActionCommands;

using Welsario.MultiVox.Base.Views;
using Welsario.Windows.Controls.LinesArrange.Base;

namespace Welsario.MultiVox.Base.StateViews
{
    public class CommandStateView : IStateView, IDisposable
    {
        readonly RadButton button = new RadButton();
        readonly List<IDisposable> disposables = new List<IDisposable>();

        public CommandStateView(ICommandBase command)
        {
            disposables.Add(new RadButtonCommandBinder(button, command));
        }

        #region IStateView Members

        public Control Control
        {
            get { return button; }
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            // Clearing after disposal means a second Dispose call finds nothing left and disposes
            // no binder twice.
            disposables.ForEach(w => w.Dispose());
            disposables.Clear();
        }

        #endregion
    }
}
