/*
 * Extends the ICommandBase command contract with a string Id that identifies the command.
 */
using Welsario.Framework.ActionCommands;

namespace Welsario.MultiVox.Base.CustomCommands
{
    public interface IActionCommandWithID : ICommandBase
    {
        string Id { get; }
    }
}
