/*
 * Builds a fixed set of built-in LUT presets, all for modality CT, each time a LocalLutItems
 * instance is constructed; LutsStoreController lists them after the database presets and labels
 * them with LO.
 */
using System.Collections.Generic;
using System.Linq;
using Welsario.Framework;
using Welsario.Math;
namespace Welsario.MultiVox.BaseControllers
{
    [SerializableSettings(SerializableSettingsLocation.Execution)]
    public class LocalLutItems : SerializableSettings<LocalLutItems>
    {
        public LutStoreItem[] LutStoreItems = new LutStoreItem[0];

        /// <summary>
        /// Each preset gets a name, modality CT, a LutParams pair and Power 1; the item variable is
        /// reassigned for every region, so each Add stores a separate new object.
        /// </summary>
        public LocalLutItems()
        {
            List<LutStoreItem> list = new List<LutStoreItem>();

            #region abdomen
            LutStoreItem item;

            item = new LutStoreItem();
            item.Name = "Abdomen";
            item.Modality = "CT";
            // The LutParams values are passed through unchanged; LutsStoreController compares them
            // with the window's LUT parameters using Equals to find the preset to highlight.
            item.LutParams = new Imaging.LutParams(250, 50);
            item.Power = 1;
            list.Add(item);
            #endregion
            #region Head
            item = new LutStoreItem();
            item.Name = "Head";
            item.Modality = "CT";
            item.LutParams = new Imaging.LutParams(150, 50);
            item.Power = 1;
            list.Add(item);
            #endregion
            #region Lung
            item = new LutStoreItem();
            item.Name = "Lung";
            item.Modality = "CT";
            item.LutParams = new Imaging.LutParams(2000, -550);
            item.Power = 1;
            list.Add(item);
            #endregion
            #region Mediastinum
            item = new LutStoreItem();
            item.Name = "Mediastinum";
            item.Modality = "CT";
            item.LutParams = new Imaging.LutParams(450, 50);
            item.Power = 1;
            list.Add(item);
            #endregion
            #region Spine
            item = new LutStoreItem();
            item.Name = "Spine";
            item.Modality = "CT";
            item.LutParams = new Imaging.LutParams(300, 40);
            item.Power = 1;
            list.Add(item);
            #endregion
            #region Vertebrae
            item = new LutStoreItem();
            item.Name = "Vertebrae";
            item.Modality = "CT";
            item.LutParams = new Imaging.LutParams(2300, 530);
            item.Power = 1;
            list.Add(item);
            #endregion
            // The list order, Abdomen through Vertebrae, is the order in which these presets
            // appear in the controller's menu and combo box.
            LutStoreItems = list.ToArray();
        }
    }
}
