/*
 * Keeps a group of tool strip items as a contiguous block inside a shared ToolStripItemCollection.
 * The first item goes at a forced index, or at the end; each later one goes right after the last
 * tracked item. CheckSeparators, called separately after changes, adds separators where the block
 * has neighbours. It removes its own separators when the block empties or reaches an edge of the
 * strip.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using Welsario.Imaging;
using Welsario.Framework;
using Welsario.EntLib.Logging;

namespace Welsario.MultiVox.Base.Views
{
    public class StripItemPlacement
    {
        readonly List<ToolStripItem> items = new List<ToolStripItem>();

        readonly ToolStripItemCollection itemCollection;
        /// <summary>
        /// A negative value means the first item is appended; otherwise it must be at most the
        /// collection's count, or Insert throws.
        /// </summary>
        readonly int forceIndex;

        /// <summary>
        /// Only separators created here are tracked and removed. A separator already next to the
        /// block is reused and left alone.
        /// </summary>
        ToolStripItem separatorStart;
        ToolStripItem separatorEnd;

        public ToolStripItemCollection ItemCollection => this.itemCollection;
        public IEnumerable<ToolStripItem> Items => this.items;

        public StripItemPlacement(ToolStripItemCollection itemCollection, int forceIndex)
        {
            this.forceIndex = forceIndex;
            this.itemCollection = itemCollection;
        }

        public StripItemPlacement(ToolStripItemCollection itemCollection) : this(itemCollection, -1)
        {
        }

        public void AddItem(ToolStripItem item)
        {
            if (items.Count > 0)
            {
                // Goes right after the newest tracked item. With tracked items at 3 and 4 the new
                // one lands at 5, and items after it shift down.
                itemCollection.Insert(itemCollection.IndexOf(items.Last()) + 1, item);
            }
            else
            {
                if (forceIndex < 0)
                {
                    itemCollection.Add(item);
                }
                else
                {
                    itemCollection.Insert(forceIndex, item);
                }
            }

            items.Add(item);
        }

        public void RemoveItem(ToolStripItem item)
        {
            itemCollection.Remove(item);
            // The item leaves the strip and the group, but separators are only adjusted by
            // CheckSeparators.
            items.Remove(item);
        }

        public void CheckSeparators()
        {
            // An empty block needs no separators, so any created here are taken out.
            if (items.Count == 0 && separatorStart != null)
            {
                itemCollection.Remove(separatorStart);
                separatorStart = null;
            }

            if (items.Count == 0 && separatorEnd != null)
            {
                itemCollection.Remove(separatorEnd);
                separatorEnd = null;
            }

            if (items.Count > 0)
            {
                if (itemCollection.IndexOf(items.First()) > 0)
                {
                    // A start separator is added only when something precedes the block and that
                    // neighbour is not already a separator.
                    if (separatorStart == null && !(itemCollection[itemCollection.IndexOf(items.First()) - 1] is ToolStripSeparator))
                    {
                        // Assigns the field inside the call, so the new separator is tracked and
                        // can be removed later.
                        itemCollection.Insert(itemCollection.IndexOf(items.First()), separatorStart = new ToolStripSeparator());
                    }
                }
                else
                {
                    // The block starts the strip, so a leading separator would sit alone at the
                    // edge and is removed.
                    if (separatorStart != null)
                    {
                        itemCollection.Remove(separatorStart);
                        separatorStart = null;
                    }
                }

                if (itemCollection.IndexOf(items.Last()) < itemCollection.Count - 1)
                {
                    // Same rule for the end: a separator is added only when something follows the
                    // block and it is not already a separator.
                    if (separatorEnd == null && !(itemCollection[itemCollection.IndexOf(items.Last()) + 1] is ToolStripSeparator))
                    {
                        itemCollection.Insert(itemCollection.IndexOf(items.Last()) + 1, separatorEnd = new ToolStripSeparator());
                    }
                }
                else
                {
                    // The block ends the strip, so a trailing separator is dropped.
                    if (separatorEnd != null)
                    {
                        itemCollection.Remove(separatorEnd);
                        separatorEnd = null;
                    }
                }
            }
        }
    }
}
