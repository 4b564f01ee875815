/*
 * Keeps a static registry of expert modules and, once InitManager has hooked MenuBuilder into the
 * image context menu, adds an EVA Expert submenu listing the modules that can load the clicked
 * image's series. Each menu entry carries the module and series in its Tag; clicking it calls
 * LoadSeries with that series. Modules must be registered through AddModule before a menu is built
 * to appear in it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welsario.Imaging;
using Welsario.EntLib.Logging;
using System.Windows.Forms;

namespace Welsario.MultiVox.Base.EVAExpert {
    public static class EVAExpertManager {
        /// <summary>
        /// Payload stored in a menu item's Tag; its finalizer only writes a verbose log line.
        /// </summary>
        private class ItemData {
            public IExpertItem expertItem;
            public ImageSeries series;

            ~ItemData() {
                Log.WriteVerbose("ItemData disposed");
            }
        }
        private static readonly List<IExpertItem> items = new List<IExpertItem>();

        public static void InitManager()  {
            MultiVoxInstance.ImageContextBuilder.AddHandler(MenuBuilder);
        }

        /// <summary>
        /// Gets the items for series.
        /// </summary>
        /// <param name="series">The series.</param>
        public static IExpertItem[] GetItemsForSeries(ImageSeries series) {
            // Series without extended info have no modality to match, so no modules apply.
            SeriesInfoBase info = series.InfoEx;
            if (info == null) {
                return new IExpertItem[0];
            }
            List<IExpertItem> appItems = new List<IExpertItem>();
            foreach (IExpertItem item in items) {
                if (item.SupportedDicomModalities.Contains(info.Modality)) {
                    // A module is offered only when it supports the series modality, is an
                    // ISeriesItem, and accepts this specific series; results keep registration
                    // order.
                    if (item is ISeriesItem) {
                        if (((ISeriesItem)item).CanLoadInItem(series)) {
                            appItems.Add(item);
                        }
                    }
                }

            }
            return appItems.ToArray();
        }

        public static void MenuBuilder(ToolStripItemCollection itemCollection, Image image) {
            if (image.Series.InfoEx == null) {
                return;
            }

            // Local list of menu entries, separate from the static module registry it shadows.
            var items = new List<ToolStripItem>();

            foreach (var item in GetItemsForSeries(image.Series)) {
                ToolStripMenuItem tsi = new ToolStripMenuItem(item.Name);
                tsi.Tag = new ItemData() { expertItem = item, series = image.Series };
                tsi.Click += new EventHandler(tsi_Click);
                // Clearing the Tag on disposal drops the menu item's reference to the module and
                // series.
                tsi.Disposed += new EventHandler(tsi_Disposed);
                items.Add(tsi);
            }

            // When no module matches, no submenu is added at all.
            if (items.Count > 0) {
                var mi = new ToolStripMenuItem(Properties.Resources.String_EVAExpert);
                foreach (var item in items) {
                    mi.DropDownItems.Add(item);
                }
                itemCollection.Add(mi);
            }

        }

        static void tsi_Disposed(object sender, EventArgs e) {
            ((ToolStripMenuItem)sender).Tag = null;
        }

        static void tsi_Click(object sender, EventArgs e) {
            // Tag was set by MenuBuilder, so the cast matches the payload created there.
            var itemData = (ItemData)((ToolStripMenuItem)sender).Tag;
            var item = itemData.expertItem as ISeriesItem;
            if (item != null) {
                item.LoadSeries(itemData.series);
            }
        }

        /// <summary>
        /// Adds the module.
        /// </summary>
        /// <param name="item">The item.</param>
        public static void AddModule(IExpertItem item) {
            items.Add(item);
        }
    }
}
