/*
 * Named places a command can go, such as File, Edit or Tools.
 */
namespace Welsario.MultiVox.Base
{
    public enum CommandPlacement
    {
        File,
        Edit,
        Tools,
        View,
        Camera3D,
        RenderParameters,
        Cropping,
        DisplayAndView
    }
}
