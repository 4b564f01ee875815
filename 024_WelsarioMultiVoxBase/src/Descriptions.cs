namespace Welsario.MultiVox.Base
{
    /// <summary>A command that an ICommandProvider contributes.</summary>
    public class CommandDescription
    {
    }

    /// <summary>A switcher that an ISwitcherProvider contributes.</summary>
    public class SwitcherDescription
    {
    }
}
