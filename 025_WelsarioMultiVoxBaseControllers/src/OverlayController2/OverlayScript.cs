/*
 * Plain data holders: an overlay script is a set of named Python module sources plus the name of
 * the class to create.
 */
namespace Welsario.MultiVox.BaseControllers.OverlayController2
{
    public class OverlayModule
    {
        public string ModuleName { get; set; }
        public string Source { get; set; }
    }

    public class OverlayScript
    {
        public OverlayModule[] Modules { get; set; }

        public string OverlayClassName { get; set; }
    }
}
