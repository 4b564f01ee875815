/*
 * Groups several tool items so they behave as one item. Setters write every member that supports
 * the property, getters report the first such member, and change and click events from members are
 * mirrored to the other members and re-raised with the list as sender. Add subscribes to a
 * member's events for each interface it implements, and Remove undoes that. A static lock_op flag
 * keeps the mirroring from recursing when setting a member's property raises that member's own
 * change event. The Add*Item methods ask each member that can create items for a child with the
 * same guid, wrap the children in a new ToolItemList and cache it by guid.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace Welsario.Windows.Controls
{
    public class ToolItemList : IToolNewItem, IToolCommonCheckedItem, IToolCheckedItem, IToolCommonClickItem, IToolClickItem, IToolCommonTextItem, IToolVisibleItem, IToolEnabledItem, IToolTextItem, IToolItem
    {
        /// <summary>
        /// Members in insertion order; getters read the first matching member, so the order decides
        /// what they report.
        /// </summary>
        private List<IToolItem> mList = new List<IToolItem>();

        /// <summary>
        /// Child wrappers created by the Add*Item methods, keyed by guid, so that repeated requests
        /// return the same wrapper.
        /// </summary>
        private Dictionary<System.Guid, IToolItem> mToolItemDict = new Dictionary<System.Guid, IToolItem>();

        /// <summary>
        /// A null array gives an empty list; every item goes through Add so its events are
        /// subscribed.
        /// </summary>
        public ToolItemList(IToolItem[] Items)
        {
            if (Items != null)
            {
                foreach (IToolItem item in Items)
                {
                    Add(item);
                }
            }
        }

        public ToolItemList()
        {
        }

        /// <summary>
        /// Adding the same item twice lists it twice and subscribes its handlers twice, so its
        /// events reach this list twice.
        /// </summary>
        public void Add(IToolItem item)
        {
            mList.Add(item);

            if (item is IToolCheckedItem)
            {
                (item as IToolCheckedItem).CheckedChanged += new System.EventHandler(ToolItemList_CheckedChanged);
            }
            if (item is IToolVisibleItem)
            {
                (item as IToolVisibleItem).VisibleChanged += new System.EventHandler(ToolItemList_VisibleChanged);
            }
            if (item is IToolEnabledItem)
            {
                (item as IToolEnabledItem).EnabledChanged += new System.EventHandler(ToolItemList_EnableChanged);
            }
            if (item is IToolTextItem)
            {
                (item as IToolTextItem).TextChanged += new System.EventHandler(ToolItemList_TextChanged);
            }
            if (item is IToolClickItem)
            {
                (item as IToolClickItem).Click += new System.EventHandler(ToolItemList_Click);
            }
        }

        /// <summary>
        /// A newly created delegate still unsubscribes the handler added earlier, because delegates
        /// compare equal by target and method. List.Remove drops only the first occurrence.
        /// </summary>
        public void Remove(IToolItem item)
        {
            mList.Remove(item);

            if (item is IToolCheckedItem)
            {
                (item as IToolCheckedItem).CheckedChanged -= new System.EventHandler(ToolItemList_CheckedChanged);
            }
            if (item is IToolVisibleItem)
            {
                (item as IToolVisibleItem).VisibleChanged -= new System.EventHandler(ToolItemList_VisibleChanged);
            }
            if (item is IToolEnabledItem)
            {
                (item as IToolEnabledItem).EnabledChanged -= new System.EventHandler(ToolItemList_EnableChanged);
            }
            if (item is IToolTextItem)
            {
                (item as IToolTextItem).TextChanged -= new System.EventHandler(ToolItemList_TextChanged);
            }
            if (item is IToolClickItem)
            {
                (item as IToolClickItem).Click -= new System.EventHandler(ToolItemList_Click);
            }
        }

        /// <summary>
        /// Static, so it is shared by every ToolItemList: while one list is copying a value, the
        /// change handlers of all lists return immediately.
        /// </summary>
        private static bool lock_op = false;


        /// <summary>
        /// Clicks are not guarded by lock_op; a click on any member is re-raised once with the list
        /// as sender.
        /// </summary>
        private void ToolItemList_Click(object sender, System.EventArgs args)
        {
            if (Click != null)
            {
                Click(this, args);
            }
        }

        /// <summary>
        /// Example: with members A, B and C, disabling A runs this handler, which sets Enabled to
        /// false on A, B and C. Their own EnabledChanged events hit the flag and return, and the
        /// list raises EnabledChanged once. The sender is cast to IToolEnabledItem, which holds
        /// because only such items are subscribed to this handler.
        /// </summary>
        private void ToolItemList_EnableChanged(object sender, System.EventArgs args)
        {
            if (lock_op)
            {
                return;
            }

            lock_op = true;


            foreach (IToolItem item in mList)
            {
                if (item is IToolEnabledItem)
                {
                    (item as IToolEnabledItem).Enabled = (sender as IToolEnabledItem).Enabled;
                }
            }

            // Raised before the flag is cleared, so member changes made by subscribers of this
            // event are not mirrored.
            if (EnabledChanged != null)
            {
                EnabledChanged(this, args);
            }

            lock_op = false;
        }

        /// <summary>
        /// Same mirroring as for Enabled, copying the sender's Visible to every member that
        /// supports visibility.
        /// </summary>
        private void ToolItemList_VisibleChanged(object sender, System.EventArgs args)
        {
            if (lock_op)
            {
                return;
            }

            lock_op = true;

            foreach (IToolItem item in mList)
            {
                if (item is IToolVisibleItem)
                {
                    (item as IToolVisibleItem).Visible = (sender as IToolVisibleItem).Visible;
                }
            }
            if (VisibleChanged != null)
            {
                VisibleChanged(this, args);
            }

            lock_op = false;
        }

        /// <summary>
        /// Besides using the flag, this handler detaches itself from every checkable member before
        /// copying and reattaches afterwards, so setting Checked on members cannot reach it at all.
        /// Reattaching after detaching leaves one subscription per listed occurrence.
        /// </summary>
        private void ToolItemList_CheckedChanged(object sender, System.EventArgs args)
        {
            if (lock_op)
            {
                return;
            }

            lock_op = true;

            foreach (IToolItem item in mList)
            {
                if (item is IToolCheckedItem)
                {
                    (item as IToolCheckedItem).CheckedChanged -= new System.EventHandler(ToolItemList_CheckedChanged);
                }
            }


            // Copies the sender's value to all checkable members, the sender included.
            foreach (IToolItem item in mList)
            {
                if (item is IToolCheckedItem)
                {
                    (item as IToolCheckedItem).Checked = (sender as IToolCheckedItem).Checked;
                }
            }

            foreach (IToolItem item in mList)
            {
                if (item is IToolCheckedItem)
                {
                    (item as IToolCheckedItem).CheckedChanged += new System.EventHandler(ToolItemList_CheckedChanged);
                }
            }

            if (CheckedChanged != null)
            {
                CheckedChanged(this, args);
            }

            lock_op = false;
        }

        /// <summary>
        /// Same mirroring for Text; the sender's text is copied to every member that supports text.
        /// </summary>
        private void ToolItemList_TextChanged(object sender, System.EventArgs args)
        {
            if (lock_op)
            {
                return;
            }

            lock_op = true;

            foreach (IToolItem item in mList)
            {
                if (item is IToolTextItem)
                {
                    (item as IToolTextItem).Text = (sender as IToolTextItem).Text;
                }
            }
            if (TextChanged != null)
            {
                TextChanged(this, args);
            }

            lock_op = false;
        }

        /// <summary>
        /// Checked, Enabled, Visible and Text report the first capable member. When no member
        /// supports the property, they fall back to true, or to an empty string for Text.
        /// </summary>
        public bool Checked
        {
            get
            {
                foreach (IToolItem item in mList)
                {
                    if (item is IToolCheckedItem)
                    {
                        return (item as IToolCheckedItem).Checked;
                    }
                }
                return true;
            }
            // Each capable member is set directly. If a member raises CheckedChanged when set, the
            // mirroring handler runs and copies the same value to the rest.
            set
            {
                foreach (IToolItem item in mList)
                {
                    if (item is IToolCheckedItem)
                    {
                        (item as IToolCheckedItem).Checked = value;
                    }
                }
            }
        }

        public bool Enabled
        {
            get
            {
                foreach (IToolItem item in mList)
                {
                    if (item is IToolEnabledItem)
                    {
                        return (item as IToolEnabledItem).Enabled;

                    }
                }
                return true;
            }
            set
            {
                foreach (IToolItem item in mList)
                {
                    if (item is IToolEnabledItem)
                    {
                        (item as IToolEnabledItem).Enabled = value;
                    }
                }
            }
        }

        public string Text
        {
            get
            {
                foreach (IToolItem item in mList)
                {
                    if (item is IToolTextItem)
                    {
                        return (item as IToolTextItem).Text;
                    }
                }
                return "";
            }
            set
            {
                foreach (IToolItem item in mList)
                {
                    if (item is IToolTextItem)
                    {
                        (item as IToolTextItem).Text = value;
                    }
                }
            }
        }

        #region IToolTextItem Members


        public event System.EventHandler TextChanged;

        #endregion

        #region IToolVisibleItem Members

        public bool Visible
        {
            get
            {
                foreach (IToolItem item in mList)
                {
                    if (item is IToolVisibleItem)
                    {
                        return (item as IToolVisibleItem).Visible;
                    }
                }
                return true;
            }
            set
            {
                foreach (IToolItem item in mList)
                {
                    if (item is IToolVisibleItem)
                    {
                        (item as IToolVisibleItem).Visible = value;
                    }
                }
            }
        }

        #endregion

        #region IToolCheckedItem Members


        public event System.EventHandler CheckedChanged;

        #endregion

        #region IToolEnabledItem Members


        public event System.EventHandler EnabledChanged;


        #endregion

        #region IToolVisibleItem Members


        public event System.EventHandler VisibleChanged;

        #endregion

        #region IToolClickItem Members


        public event System.EventHandler Click;

        #endregion

        #region IToolNewItem Members

        /// <summary>
        /// A guid that is already cached returns its wrapper whichever Add method made it, since
        /// every cached value is a ToolItemList and so implements all three interfaces. An unknown
        /// guid makes the lookup throw; that exception is caught, so creation goes ahead.
        /// </summary>
        public IToolNewItem AddGroupItem(string Text, Image icon, System.Guid guid)
        {
            try
            {
                return (IToolNewItem)mToolItemDict[guid];
            }
            catch
            {
            }
            List<IToolNewItem> list = new List<IToolNewItem>();
            foreach (IToolItem item in mList)
            {
                if (item is IToolNewItem)
                {
                    // Each creating member builds a child with the same text, icon and guid, so
                    // the members keep matching child trees.
                    list.Add((item as IToolNewItem).AddGroupItem(Text, icon, guid));
                }
            }

            IToolNewItem o = new ToolItemList((IToolItem[])list.ToArray());

            // Dictionary.Add would throw on a duplicate guid, but a cached guid has already been
            // returned above.
            mToolItemDict.Add(guid, o as IToolItem);

            return o;
        }

        public IToolCommonCheckedItem AddCheckedItem(string Text, Image icon, System.Guid guid)
        {
            try
            {
                return (IToolCommonCheckedItem)mToolItemDict[guid];
            }
            catch
            {
            }
            List<IToolItem> list = new List<IToolItem>();
            foreach (IToolItem item in mList)
            {
                if (item is IToolNewItem)
                {
                    // Members that cannot create items contribute nothing; if there are none, the
                    // wrapper is empty and its getters return their defaults.
                    list.Add((IToolItem)(item as IToolNewItem).AddCheckedItem(Text, icon, guid));
                }
            }

            ToolItemList o = new ToolItemList(list.ToArray());

            mToolItemDict.Add(guid, o);

            return o;
        }

        public IToolCommonClickItem AddClickItem(string Text, Image icon, System.Guid guid)
        {
            try
            {
                return (IToolCommonClickItem)mToolItemDict[guid];
            }
            catch
            {
            }
            List<IToolItem> list = new List<IToolItem>();
            foreach (IToolItem item in mList)
            {
                if (item is IToolNewItem)
                {
                    // Built like the checked and group items; the new wrapper subscribes to each
                    // child's Click through the constructor, so a child click is re-raised by the
                    // wrapper.
                    list.Add((IToolItem)(item as IToolNewItem).AddClickItem(Text, icon, guid));
                }
            }

            ToolItemList o = new ToolItemList(list.ToArray());

            mToolItemDict.Add(guid, o);

            return o;
        }

        #endregion
    }
}
