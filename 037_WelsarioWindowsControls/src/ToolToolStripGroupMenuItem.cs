/*
 * Adapts a ToolStripItemCollection to IToolNewItem, creating menu items on demand and caching
 * their wrappers by Guid. Each Add method first tries the dictionary. A missing key throws, the
 * catch creates a ToolStripMenuItem, wraps it, appends it to the collection and records it. A
 * later call with the same Guid returns the cached wrapper instead of adding a second menu item.
 * The three methods differ only in the interface they return and in whether CheckByClick is set.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
namespace Welsario.Windows.Controls
{
    public class ToolToolStripGroupMenuItem : IToolNewItem
    {
        /// <summary>
        /// Items are appended to the end of this caller-supplied collection.
        /// </summary>
        private ToolStripItemCollection Collection;
        private Dictionary<Guid, IToolItem> mToolItemDict = new Dictionary<Guid, IToolItem>();
        public ToolToolStripGroupMenuItem(ToolStripItemCollection collection)
        {
            Collection = collection;
        }
        #region IToolNewItem 成员

        public IToolNewItem AddGroupItem(string Text, Image icon, Guid guid)
        {
            try
            {
                // The catch-all also catches a failed cast. If the cached object for this Guid
                // does not implement IToolNewItem, the Add call below throws ArgumentException,
                // because the Guid is already a key.
                return (IToolNewItem)mToolItemDict[guid];
            }
            catch
            {
                ToolStripMenuItem item = new ToolStripMenuItem(Text, icon);
                IToolNewItem toolitem = new ToolToolStripMenuItem(item);
                Collection.Add(item);

                mToolItemDict.Add(guid, toolitem);
                return toolitem;
            }
        }

        public IToolCommonCheckedItem AddCheckedItem(string Text, Image icon, Guid guid)
        {
            try
            {
                return (IToolCommonCheckedItem)mToolItemDict[guid];
            }
            catch
            {
                ToolStripMenuItem item = new ToolStripMenuItem(Text, icon);
                ToolToolStripMenuItem toolitem = new ToolToolStripMenuItem(item);
                // This is the only step that differs from AddClickItem.
                toolitem.CheckByClick = true;
                Collection.Add(item);

                mToolItemDict.Add(guid, toolitem);
                return toolitem;
            }
        }
        public IToolCommonClickItem AddClickItem(string Text, Image icon, Guid guid)
        {
            try
            {
                return (IToolCommonClickItem)mToolItemDict[guid];
            }
            catch
            {
                ToolStripMenuItem item = new ToolStripMenuItem(Text, icon);
                ToolToolStripMenuItem toolitem = new ToolToolStripMenuItem(item);
                Collection.Add(item);

                mToolItemDict.Add(guid, toolitem);
                return toolitem;
            }
        }

        #endregion
    }
}
