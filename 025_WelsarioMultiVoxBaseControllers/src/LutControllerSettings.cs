/*
 * Settings class holding one integer, MouseSensivity, which is 50 when a new instance is
 * constructed.
 */
using Welsario.Framework;
using Welsario.Math;
namespace Welsario.MultiVox.BaseControllers
{
    [SerializableSettings(SerializableSettingsLocation.Execution)]
    public class LutControllerSettings : SerializableSettings<LutControllerSettings>
    {
        public int MouseSensivity = 50;

    }
}
