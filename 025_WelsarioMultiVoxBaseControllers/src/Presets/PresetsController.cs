namespace Welsario.MultiVox.BaseControllers.Presets
{
    /// <summary>
    /// The presets controller bound by the presets module, one instance shared by every resolve.
    /// </summary>
    public interface IPresetsController
    {
    }

    public class PresetsController : IPresetsController
    {
    }
}
