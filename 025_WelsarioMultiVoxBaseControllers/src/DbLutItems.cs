/*
 * Holds LUT presets kept in the database; the array starts empty, and LutsStoreController fills it
 * by passing a RIS stream to DbLutItems.Load.
 */
using Welsario.Framework;
using Welsario.Math;
namespace Welsario.MultiVox.BaseControllers
{
    [SerializableSettings(SerializableSettingsLocation.Database)]
    public class DbLutItems : SerializableSettings<DbLutItems>
    {
        public LutStoreItem[] LutStoreItems = new LutStoreItem[0];
    }
}
