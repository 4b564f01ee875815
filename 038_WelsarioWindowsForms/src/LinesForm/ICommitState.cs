/*
 * Exposes commit and cancel commands plus a Commited event that a form can react to.
 */
using System;
using Welsario.Framework.ActionCommands;

namespace Welsario.Windows.Forms.LinesForm
{
    public interface ICommitState
    {
        ICommandBase CommitAction { get; }
        ICommandBase CancelAction { get; }

        event EventHandler Commited;
    }
}
